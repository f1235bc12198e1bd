/*
 * Switches the main window between its pages and two window layouts. ShowPage is the central step:
 * it picks the compact layout for the connect page or the workspace layout for every other page,
 * toggles page visibility, marks the nav button and refreshes settings data. The compact layout
 * pins a fixed size scaled to fit the work area, then clips the window to a rounded region once
 * layout has run. The workspace layout removes that region and fills the work area, saving the
 * earlier bounds so RestoreWorkspaceFromWorkArea can return to them. Session buttons read _session
 * and _isController, and _filesOpenedFromActiveConnection decides whether the files page offers a
 * way back to the remote session window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FormsComboBoxStyle = System.Windows.Forms.ComboBoxStyle;
using FormsDockStyle = System.Windows.Forms.DockStyle;
using FormsFolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using FormsFormBorderStyle = System.Windows.Forms.FormBorderStyle;
using FormsFormStartPosition = System.Windows.Forms.FormStartPosition;
using IXVEZA.Remote;

namespace IXVEZA;

public partial class MainWindow
{
    private void SessionNavButton_Click(object sender, RoutedEventArgs e) => ShowPage("connect");

        private void ActiveSessionOpenButton_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when a session exists and this side is the controller.
            if (_session is null || !_isController)
                return;

            OpenRemoteSessionWindow(_session, string.IsNullOrWhiteSpace(_activeRemoteDeviceName) ? "IXVEZA" : _activeRemoteDeviceName);
        }

        private async void ActiveSessionEndButton_Click(object sender, RoutedEventArgs e)
        {
            // Takes a local copy so the disconnect runs on the same session even if the field
            // changes during the await. Disconnect errors are swallowed, so the UI is always reset
            // afterwards.
            var session = _session;
            if (session is not null)
            {
                try
                {
                    await session.DisconnectAsync();
                }
                catch
                {
                }
            }

            EndSessionUi();
            UpdateActiveSessionsUi();
        }

    private void QuickHelpNavButton_Click(object sender, RoutedEventArgs e) => ShowPage("quickhelp");

    private void SupportNavButton_Click(object sender, RoutedEventArgs e) => ShowPage("support");

    private void SettingsNavButton_Click(object sender, RoutedEventArgs e) => ShowPage("settings");

    private void FilesNavButton_Click(object sender, RoutedEventArgs e)
    {
        // Opening files from the nav clears the flag, so the return button stays hidden. When a
        // session exists but no remote path is known yet, a root listing with an empty path is
        // requested and its task is not awaited.
        _filesOpenedFromActiveConnection = false;
        ReturnToActiveConnectionButton.Visibility = Visibility.Collapsed;
        ShowPage("files");
        if (_session is not null && string.IsNullOrWhiteSpace(_remotePath))
            _ = _session.RequestRemoteListAsync("");
    }

    private void ReturnToActiveConnectionButton_Click(object sender, RoutedEventArgs e)
    {
        // The flag and button are cleared before the session check, so they reset even when no
        // session remains.
        _filesOpenedFromActiveConnection = false;
        ReturnToActiveConnectionButton.Visibility = Visibility.Collapsed;

        if (_session is null || !_isController)
            return;

        RestoreFileTransferAsBackgroundWindow();
        OpenRemoteSessionWindow(_session, string.IsNullOrWhiteSpace(_activeRemoteDeviceName) ? "IXVEZA" : _activeRemoteDeviceName);
    }

    /// <summary>
    /// Brings the window back as a normal-sized window. The size is the work area minus 80, at
    /// least 980×560 and at most 1280×720, centred with a margin of at least 20. For example, a
    /// 1920×1040 work area gives 1280×720 at left 320 and top 160.
    /// </summary>
    private void RestoreFileTransferAsBackgroundWindow()
    {
        Show();
        _workspaceWorkAreaMaximized = false;
        if (WindowState != WindowState.Normal)
            WindowState = WindowState.Normal;

        var width = Math.Max(980, SystemParameters.WorkArea.Width - 80);
        var height = Math.Max(560, SystemParameters.WorkArea.Height - 80);
        Width = Math.Min(1280, width);
        Height = Math.Min(720, height);
        Left = SystemParameters.WorkArea.Left + Math.Max(20, (SystemParameters.WorkArea.Width - Width) / 2);
        Top = SystemParameters.WorkArea.Top + Math.Max(20, (SystemParameters.WorkArea.Height - Height) / 2);
        Topmost = false;
    }

    private void UpdateActiveSessionsUi()
    {
        // Returns before initialization, when the named controls may not be ready.
        if (!IsInitialized)
            return;

        var hasSession = _session is not null && _isController;
        // The bar is collapsed in every case; when a session exists, its texts are still filled in
        // below.
        BasicActiveSessionBar.Visibility = Visibility.Collapsed;
        if (!hasSession)
        {
            _filesOpenedFromActiveConnection = false;
            ReturnToActiveConnectionButton.Visibility = Visibility.Collapsed;
            return;
        }

        var compactId = DigitsOnly(_activeRemoteDeviceId);
        // The grouped form is used only when the id has exactly 9 digits; otherwise the raw id is
        // shown.
        var prettyId = compactId.Length == 9 ? IXVEZA.Services.DeviceIdentity.Pretty(_activeRemoteDeviceId) : _activeRemoteDeviceId;
        var name = string.IsNullOrWhiteSpace(_activeRemoteDeviceName) ? "IXVEZA" : _activeRemoteDeviceName;
        // Shows the name alone when there is no id, otherwise the name and id joined by a bullet.
        BasicActiveSessionDeviceText.Text = string.IsNullOrWhiteSpace(prettyId) ? name : name + "  •  " + prettyId;
        BasicActiveSessionOpenText.Text = L("OpenSession");
        BasicActiveSessionEndText.Text = L("EndConnection");
    }

    private void ShowPage(string page)
    {
        // Settings data is refreshed before the layout changes, and diagnostics after the page is
        // shown.
        if (page == "settings")
        {
            RefreshPermanentPasswordUiOwnerGuard();
            RefreshAdvancedEnrollmentList();
        }

        if (page == "connect")
        {
            ApplyCompactWindowMode();
            // Centring is queued at Loaded priority, so it runs after the new compact size has
            // gone through layout.
            Dispatcher.BeginInvoke(new Action(CenterMainWindowOnCurrentScreen), System.Windows.Threading.DispatcherPriority.Loaded);
        }
        else
        {
            // Every page other than connect, including an unknown name, gets the workspace layout.
            // An unknown name hides every page here and marks the session button.
            ApplyWorkspaceWindowMode();
        }

        ConnectPage.Visibility = page == "connect" ? Visibility.Visible : Visibility.Collapsed;
        FilesPage.Visibility = page == "files" ? Visibility.Visible : Visibility.Collapsed;
        // The return button appears only on the files page when files were opened from an active
        // connection this side controls.
        ReturnToActiveConnectionButton.Visibility = page == "files" && _filesOpenedFromActiveConnection && _session is not null && _isController
            ? Visibility.Visible
            : Visibility.Collapsed;
        SettingsPage.Visibility = page == "settings" ? Visibility.Visible : Visibility.Collapsed;
        QuickHelpPage.Visibility = page == "quickhelp" ? Visibility.Visible : Visibility.Collapsed;
        SupportPage.Visibility = page == "support" ? Visibility.Visible : Visibility.Collapsed;
        HelpPage.Visibility = page == "help" ? Visibility.Visible : Visibility.Collapsed;

        var activeNav = page switch
        {
            "files" => FilesNavButton,
            "quickhelp" => QuickHelpNavButton,
            "settings" => SettingsNavButton,
            "support" => SupportNavButton,
            "help" => HelpNavButton,
            _ => SessionNavButton
        };
        SetNavState(activeNav);

        if (page == "settings")
        {
            TraceRouteState("settings-page-opened");
            RefreshConnectionDiagnosticsUi();
            // The relay refresh task is not awaited.
            _ = RefreshSelectedRelayAsync();
        }
    }


    private void ApplyCompactWindowRegion(nint existingHandle = default)
    {
        // Workspace mode has no rounded region, so this returns there. It also returns when the
        // window has no handle yet or its rectangle cannot be read.
        if (_customWorkspaceResizeEnabled)
            return;

        var handle = existingHandle != IntPtr.Zero ? existingHandle : new System.Windows.Interop.WindowInteropHelper(this).Handle;
        if (handle == IntPtr.Zero || !GetWindowRect(handle, out var rect))
            return;

        // GetWindowRect returns physical pixels, so the corner radius is scaled from 96-DPI units.
        // For example, a radius of 16 at 144 DPI becomes 24 px, a diameter of 48. The radius never
        // goes below 12.
        var physicalWidth = Math.Max(1, rect.Right - rect.Left);
        var physicalHeight = Math.Max(1, rect.Bottom - rect.Top);
        var dpi = GetDpiForWindow(handle);
        // A DPI of 0 from GetDpiForWindow is treated as 96.
        if (dpi == 0)
            dpi = 96;

        var physicalDiameter = Math.Max(12, (int)Math.Round(CompactOuterCornerRadius * dpi / 96.0)) * 2;
        // The extra pixel on width and height covers the last column and row, since a GDI region
        // excludes its right and bottom edge.
        var region = CreateRoundRectRgn(0, 0, physicalWidth + 1, physicalHeight + 1, physicalDiameter, physicalDiameter);
        // After SetWindowRgn succeeds, the system owns the region handle. If no region was
        // created, the window keeps its current shape.
        if (region != IntPtr.Zero)
            SetWindowRgn(handle, region, true);
    }

    private void ClearCompactWindowRegion()
    {
        var handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
        // Passing a null region removes the clipping and restores the full rectangle.
        if (handle != IntPtr.Zero)
            SetWindowRgn(handle, IntPtr.Zero, true);
    }

    /// <summary>
    /// Sets up the fixed-size connect layout: canvas and sidebar geometry, normal window state,
    /// then a size pinned through equal min and max values.
    /// </summary>
    private void ApplyCompactWindowMode()
    {
        WorkspaceSidebarBackdrop.Visibility = Visibility.Collapsed;
        MainShellBorder.SetResourceReference(Border.BackgroundProperty, "PatternSurfaceBrush");
        ShellViewbox.Stretch = Stretch.Uniform;
        ShellCanvas.Width = CompactShellWidth;
        ShellCanvas.Height = CompactShellHeight;
        Canvas.SetLeft(SidebarSurface, 24);
        Canvas.SetTop(SidebarSurface, 48);
        SidebarSurface.Width = 272;
        SidebarSurface.Height = 524;
        SidebarSurface.BorderThickness = new Thickness(1.2);
        SidebarSurface.CornerRadius = new CornerRadius(12);
        Canvas.SetLeft(SidebarContentCanvas, -24);
        Canvas.SetTop(SidebarContentCanvas, 0);

        _workspaceWorkAreaMaximized = false;
        if (WindowState != WindowState.Normal)
            WindowState = WindowState.Normal;

        // Turning this off lets ApplyCompactWindowRegion run. The old min and max limits are
        // cleared first, so WPF does not clamp the new Width and Height against the workspace
        // limits.
        _customWorkspaceResizeEnabled = false;
        ResizeMode = ResizeMode.NoResize;
        MinWidth = 0;
        MinHeight = 0;
        MaxWidth = double.PositiveInfinity;
        MaxHeight = double.PositiveInfinity;

        var workAreaWidth = Math.Max(640, SystemParameters.WorkArea.Width - 24);
        var workAreaHeight = Math.Max(260, SystemParameters.WorkArea.Height - 24);
        // Fits the compact size into the work area minus 24 on each axis, never below 640×260. The
        // scale is capped at 1, so the window shrinks on small screens but never grows. For
        // example, 976 of available width and a larger compact width scale both sides by 976
        // divided by that width.
        var fitScale = Math.Min(1.0, Math.Min(workAreaWidth / CompactWindowWidth, workAreaHeight / CompactWindowHeight));
        var displayWidth = Math.Round(CompactWindowWidth * fitScale, 2);
        var displayHeight = Math.Round(CompactWindowHeight * fitScale, 2);
        Width = displayWidth;
        Height = displayHeight;
        // Equal min and max values pin the window to this size.
        MinWidth = displayWidth;
        MaxWidth = displayWidth;
        MinHeight = displayHeight;
        MaxHeight = displayHeight;

        MainShellBorder.CornerRadius = new CornerRadius(CompactOuterCornerRadius);
        MaximizeButton.Visibility = Visibility.Collapsed;
        MaximizeCaptionColumn.Width = new GridLength(0);
        MinimizeCaptionColumn.Width = new GridLength(38);
        CloseCaptionColumn.Width = new GridLength(42);
        CaptionButtonsGrid.Width = 80;
        CaptionButtonsGrid.Height = 34;
        CaptionButtonsGrid.Margin = new Thickness(0, 3, 14, 0);
        MinimizeButton.Width = 38;
        MinimizeButton.Height = 32;
        CloseButton.Width = 42;
        CloseButton.Height = 32;

        // Apply the window region once layout has been completed.
        Dispatcher.BeginInvoke(new Action(() => ApplyCompactWindowRegion(IntPtr.Zero)), System.Windows.Threading.DispatcherPriority.Loaded);
    }

    /// <summary>
    /// Removes the rounded region first so the full-screen layout is not clipped. Setting
    /// _customWorkspaceResizeEnabled makes ApplyCompactWindowRegion return early while this layout
    /// is active. The window is then filled to the work area and the backdrop resized.
    /// </summary>
    private void ApplyWorkspaceWindowMode()
    {
        ClearCompactWindowRegion();
        WorkspaceSidebarBackdrop.Visibility = Visibility.Visible;
        MainShellBorder.Background = Brushes.Transparent;
        ShellViewbox.Stretch = Stretch.Uniform;
        MaxWidth = double.PositiveInfinity;
        MaxHeight = double.PositiveInfinity;
        MinWidth = 1100;
        MinHeight = 520;
        _customWorkspaceResizeEnabled = true;
        ResizeMode = ResizeMode.NoResize;
        MaximizeButton.Visibility = Visibility.Visible;
        MaximizeCaptionColumn.Width = new GridLength(42);
        MinimizeCaptionColumn.Width = new GridLength(42);
        CloseCaptionColumn.Width = new GridLength(48);
        CaptionButtonsGrid.Width = 132;
        CaptionButtonsGrid.Height = 38;
        CaptionButtonsGrid.Margin = new Thickness(0, 8, 8, 0);
        MinimizeButton.Width = 42;
        MinimizeButton.Height = 38;
        MaximizeButton.Width = 42;
        MaximizeButton.Height = 38;
        CloseButton.Width = 48;
        CloseButton.Height = 38;
        ShellCanvas.Width = WorkspaceShellWidth;
        ShellCanvas.Height = WorkspaceShellHeight;
        MainShellBorder.CornerRadius = new CornerRadius(0);
        Canvas.SetLeft(SidebarSurface, 0);
        Canvas.SetTop(SidebarSurface, 0);
        SidebarSurface.Width = 300;
        SidebarSurface.Height = WorkspaceShellHeight;
        SidebarSurface.BorderThickness = new Thickness(0, 0, 2, 0);
        SidebarSurface.CornerRadius = new CornerRadius(0);
        Canvas.SetLeft(SidebarContentCanvas, -40);
        Canvas.SetTop(SidebarContentCanvas, -26);
        MaximizeWorkspaceToWorkArea();
        UpdateWorkspaceSidebarBackdropGeometry();
    }

    private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        UpdateWorkspaceSidebarBackdropGeometry();
    }

    /// <summary>
    /// Matches the sidebar backdrop to the Viewbox's uniform scale by scaling 300 shell units by
    /// the smaller of the two window ratios and rounding up; a scale of 1.5 gives 450. Before
    /// layout, ActualWidth is 0 and Width is used instead; a NaN or non-positive size returns.
    /// </summary>
    private void UpdateWorkspaceSidebarBackdropGeometry()
    {
        if (WorkspaceSidebarBackdrop.Visibility != Visibility.Visible)
            return;

        var width = ActualWidth > 0 ? ActualWidth : Width;
        var height = ActualHeight > 0 ? ActualHeight : Height;
        if (!double.IsFinite(width) || !double.IsFinite(height) || width <= 0 || height <= 0)
            return;

        var scale = Math.Min(width / WorkspaceShellWidth, height / WorkspaceShellHeight);
        if (!double.IsFinite(scale) || scale <= 0)
            return;

        WorkspaceSidebarBackdrop.Width = Math.Ceiling(300 * scale);
    }


    private void MaximizeWorkspaceToWorkArea()
    {
        if (WindowState != WindowState.Normal)
            WindowState = WindowState.Normal;

        // Restore bounds are saved only when the window is not already filling the work area, so
        // repeated calls do not overwrite them with the work area itself.
        if (!_workspaceWorkAreaMaximized)
        {
            var currentWidth = ActualWidth > 0 ? ActualWidth : Width;
            var currentHeight = ActualHeight > 0 ? ActualHeight : Height;
            if (double.IsFinite(currentWidth) && double.IsFinite(currentHeight) && currentWidth > 0 && currentHeight > 0)
            {
                _workspaceRestoreBounds = new Rect(Left, Top, currentWidth, currentHeight);
                _workspaceRestoreBoundsValid = true;
            }
        }

        var workArea = SystemParameters.WorkArea;
        // The minimums shrink to fit small work areas but not below 640×400. For example, a
        // 1024×700 work area gives MinWidth 1024 and MinHeight 520.
        MinWidth = Math.Min(1100, Math.Max(640, workArea.Width));
        MinHeight = Math.Min(520, Math.Max(400, workArea.Height));
        MaxWidth = double.PositiveInfinity;
        MaxHeight = double.PositiveInfinity;
        Left = workArea.Left;
        Top = workArea.Top;
        Width = workArea.Width;
        Height = workArea.Height;
        _workspaceWorkAreaMaximized = true;
        UpdateWorkspaceSidebarBackdropGeometry();
    }

    /// <summary>
    /// Uses the saved bounds when valid, otherwise the same default size as
    /// RestoreFileTransferAsBackgroundWindow, centred. Size is then capped to the work area and
    /// position clamped so the window stays inside it.
    /// </summary>
    private void RestoreWorkspaceFromWorkArea()
    {
        _workspaceWorkAreaMaximized = false;
        if (WindowState != WindowState.Normal)
            WindowState = WindowState.Normal;

        var workArea = SystemParameters.WorkArea;
        var width = _workspaceRestoreBoundsValid ? _workspaceRestoreBounds.Width : Math.Min(1280, Math.Max(980, workArea.Width - 80));
        var height = _workspaceRestoreBoundsValid ? _workspaceRestoreBounds.Height : Math.Min(720, Math.Max(560, workArea.Height - 80));
        width = Math.Min(width, workArea.Width);
        height = Math.Min(height, workArea.Height);
        var left = _workspaceRestoreBoundsValid ? _workspaceRestoreBounds.Left : workArea.Left + ((workArea.Width - width) / 2);
        var top = _workspaceRestoreBoundsValid ? _workspaceRestoreBounds.Top : workArea.Top + ((workArea.Height - height) / 2);
        // Math.Max keeps the clamp's upper bound at or above the lower one, which Math.Clamp
        // needs. For example, a saved left of 1800 with width 400 on a work area ending at 1920
        // becomes 1520.
        left = Math.Clamp(left, workArea.Left, Math.Max(workArea.Left, workArea.Right - width));
        top = Math.Clamp(top, workArea.Top, Math.Max(workArea.Top, workArea.Bottom - height));

        Width = width;
        Height = height;
        Left = left;
        Top = top;
        UpdateWorkspaceSidebarBackdropGeometry();
    }

    /// <summary>
    /// Gives the chosen button the selected brushes through resource references, so they follow
    /// theme changes, and resets the others. HelpNavButton is not in this list, so the help page
    /// leaves all five buttons unselected.
    /// </summary>
    private void SetNavState(Button selected)
    {
        foreach (var button in new[] { SessionNavButton, FilesNavButton, QuickHelpNavButton, SettingsNavButton, SupportNavButton })
        {
            if (ReferenceEquals(button, selected))
            {
                button.SetResourceReference(Control.BackgroundProperty, "NavSelectedBackgroundBrush");
                button.SetResourceReference(Control.ForegroundProperty, "NavSelectedForegroundBrush");
            }
            else
            {
                button.Background = Brushes.Transparent;
                button.SetResourceReference(Control.ForegroundProperty, "TextPrimaryBrush");
            }
        }
    }
}
