/*
 * Keeps the main window alive in the notification area. A close that was not requested as an exit
 * is cancelled and the window is hidden to the tray instead. Restoring shows the window again in
 * its earlier state, centred on the screen under the cursor. Exit goes through a confirmation
 * dialog that sets _exitRequested before calling Close, so the Closing handler lets that close
 * proceed. That close shuts the session windows, disconnects the session, disposes the networking
 * objects and then the tray icon, and _shutdownCleanupStarted keeps this cleanup from running
 * twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using IXVEZA.Networking;
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow
{
    private void ShowTrayMinimizeNotificationIfNeeded()
    {
        // The balloon is shown at most once, because the shown flag is saved to settings and so
        // persists across runs. A missing tray icon also skips it.
        if (!_settings.ShowTrayMinimizeNotification || _settings.TrayMinimizeNotificationShown || _trayIcon is null)
        {
            return;
        }

        try
        {
            _trayIcon.BalloonTipTitle = L("TrayMinimizeNotificationTitle");
            _trayIcon.BalloonTipText  = L("TrayMinimizeNotificationBody");
            _trayIcon.BalloonTipIcon  = System.Windows.Forms.ToolTipIcon.Info;
            _trayIcon.ShowBalloonTip(5000);
            // The flag is set only after ShowBalloonTip returns, so if that call throws, the next
            // hide tries again.
            _settings.TrayMinimizeNotificationShown = true;
            SettingsService.Save(_settings);
        }
        catch
        {
            // The notification is informative; hiding the window must not depend on it.
        }
    }


    private void HideToSystemTray(bool showNotification = false)
    {
        // Makes sure the tray icon exists before the window is hidden, so the user still has a way
        // back.
        InitializeSystemTray();

        // Records the state to restore later. When hiding while minimized, the earlier record is
        // kept unless it is itself Minimized, in which case Normal is stored.
        if (WindowState != WindowState.Minimized)
        {
            _windowStateBeforeTray = WindowState;
        }
        else if (_windowStateBeforeTray == WindowState.Minimized)
        {
            _windowStateBeforeTray = WindowState.Normal;
        }

        ShowInTaskbar = false;
        Hide();
        if (showNotification)
        {
            ShowTrayMinimizeNotificationIfNeeded();
        }
    }

    private void CenterMainWindowOnCurrentScreen()
    {
        if (WindowState != WindowState.Normal)
        {
            return;
        }

        try
        {
            // The working area is in device pixels and is divided by the DPI scale to get WPF
            // units. For example, a 2880-pixel-wide area at 1.5 scale gives 1920.
            var screen = System.Windows.Forms.Screen.FromPoint(System.Windows.Forms.Cursor.Position);
            var dpi = VisualTreeHelper.GetDpi(this);
            var left = screen.WorkingArea.Left / dpi.DpiScaleX;
            var top = screen.WorkingArea.Top / dpi.DpiScaleY;
            var workWidth = screen.WorkingArea.Width / dpi.DpiScaleX;
            var workHeight = screen.WorkingArea.Height / dpi.DpiScaleY;
            // Forces a layout pass so ActualWidth and ActualHeight are current. Before the first
            // layout they are 0, so Width and Height are used instead.
            UpdateLayout();
            var actualWidth = ActualWidth > 0 ? ActualWidth : Width;
            var actualHeight = ActualHeight > 0 ? ActualHeight : Height;
            // Math.Max keeps the top-left corner inside the working area when the window is larger
            // than it.
            Left = left + Math.Max(0, (workWidth - actualWidth) / 2);
            Top = top + Math.Max(0, (workHeight - actualHeight) / 2);
        }
        catch
        {
            // Centering is only a UX refinement; initial startup placement remains valid.
        }
    }

    private void RestoreFromSystemTray()
    {
        // Once exit has begun, the window is never shown again.
        if (_exitRequested)
        {
            return;
        }

        if (!IsVisible)
        {
            Show();
        }

        ShowInTaskbar = true;
        // Minimized is mapped to Normal so a restore never leaves the window minimized.
        WindowState = _windowStateBeforeTray == WindowState.Minimized ? WindowState.Normal : _windowStateBeforeTray;
        if (WindowState == WindowState.Normal)
        {
            CenterMainWindowOnCurrentScreen();
        }
        Activate();
        Focus();
    }

    private void ConfirmExitFromSystemTray()
    {
        if (_exitRequested)
        {
            return;
        }

        // Turkish text is used only for "tr"; every other language gets English.
        var isTurkish = string.Equals(LocalizationService.CurrentLanguage, "tr", StringComparison.OrdinalIgnoreCase);
        var confirmed = ModernDialogWindow.ShowConfirm(
            this,
            isTurkish ? "IXVEZA Basic'ten Çık" : "Exit IXVEZA Basic",
            isTurkish
                ? "IXVEZA Basic uygulaması kapatılsın mı?\n\nAktif uzak bağlantılar sonlandırılır. Daha önce izin verdiğiniz Management Agent izleme hizmeti bağımsız olarak çalışmaya devam edebilir."
                : "Close IXVEZA Basic?\n\nActive remote sessions will end. The separately installed Management Agent may continue previously approved monitoring.",
            isTurkish ? "Çıkış Yap" : "Exit",
            isTurkish ? "Vazgeç" : "Cancel",
            "⏻");

        if (confirmed)
        {
            RequestApplicationExit();
        }
    }

    private void RequestApplicationExit()
    {
        if (_exitRequested)
        {
            return;
        }

        // The flag is set before Close so MainWindow_Closing lets this close go ahead instead of
        // hiding to the tray.
        _exitRequested = true;
        Close();
    }

    private void DisposeSystemTray()
    {
        try
        {
            if (_trayIcon is not null)
            {
                // The icon is hidden before disposal so it leaves the notification area.
                _trayIcon.Visible = false;
                _trayIcon.ContextMenuStrip?.Dispose();
                _trayIcon.Dispose();
            }
        }
        catch
        {
            // Tray cleanup must never prevent remote-session shutdown.
        }

        // The fields are cleared even if disposal threw, so later code sees no tray.
        _trayIcon = null;
        _trayOpenMenuItem = null;
        _trayExitMenuItem = null;

        try
        {
            _ownedTrayIcon?.Dispose();
        }
        catch
        {
            // Icon handles are process-owned UI resources; cleanup is best effort.
        }

        _ownedTrayIcon = null;
    }

    private async void MainWindow_Closing(object? sender, CancelEventArgs e)
    {
        // Any close not started by RequestApplicationExit, such as the title-bar button, is
        // cancelled and turned into a hide to the tray with the one-time notification.
        if (!_exitRequested)
        {
            e.Cancel = true;
            HideToSystemTray(showNotification: true);
            return;
        }

        if (_shutdownCleanupStarted)
        {
            return;
        }

        _shutdownCleanupStarted = true;

        try
        {
            if (_remoteSessionWindow is not null)
            {
                // Each window is closed in its own try, so one failure doesn't stop the rest.
                try { _remoteSessionWindow.CloseFromSessionEnd(); } catch { }
                _remoteSessionWindow = null;
            }
            if (_activeSessionIndicatorWindow is not null)
            {
                try { _activeSessionIndicatorWindow.CloseFromSessionEnd(); } catch { }
                _activeSessionIndicatorWindow = null;
            }
            if (_sessionChatWindow is not null)
            {
                try { _sessionChatWindow.CloseFromSessionEnd(); } catch { }
                _sessionChatWindow = null;
            }

            // If any of these awaited steps throws, the remaining steps are skipped, but the
            // finally block still removes the tray icon.
            if (_session is not null)
            {
                await _session.DisconnectAsync();
            }

            if (_signaling is not null)
            {
                await _signaling.DisposeAsync();
            }

            if (_discovery is not null)
            {
                await _discovery.DisposeAsync();
            }

            if (_host is not null)
            {
                await _host.DisposeAsync();
            }
        }
        catch
        {
            // Application shutdown must not leave a tray or UI process lingering.
        }
        finally
        {
            DisposeSystemTray();
        }
    }
}
