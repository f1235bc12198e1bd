/*
 * Switches the window's whole interface to a chosen language and handles the settings page:
 * checkboxes for updates, startup, tray and chat notifications, lossless LAN, connection options,
 * plus the update check and the connection test. ApplyLanguage normalizes the code and applies it
 * through LocalizationService. It then fills each named control, refreshes peers, file lists,
 * child windows and the tray, and finishes with a font-size pass over the visual tree. Each
 * checkbox handler returns early while _initializingUi is set, so programmatic changes never write
 * settings. Otherwise it copies the new state into _settings and saves it straight away through
 * SettingsService.Save.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using IXVEZA.Models;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Runs on every language change, so each assignment below must be repeatable. Text set here
    /// overrides whatever ApplyToVisualTree placed on the same control.
    /// </summary>
    private void ApplyLanguage(string lang)
    {
        // The normalized code is stored once and reused below, so later comparisons against "tr"
        // or "ka" see the normalized form rather than the raw argument.
        _currentLanguage = LocalizationService.Normalize(lang);
        LocalizationService.SetCurrentLanguage(_currentLanguage);
        LocalizationService.ApplyToVisualTree(this, _currentLanguage);
        RefreshLanguageComboLabels();

        SessionNavText.Text = L("Connect");
        // The quick-help texts test with StartsWith, so any code beginning with "tr" gets the
        // Turkish strings; every other language gets the English block.
        QuickHelpNavText.Text = _currentLanguage.StartsWith("tr", StringComparison.OrdinalIgnoreCase) ? "Yardım İste" : "Request Help";
        if (!_currentLanguage.StartsWith("tr", StringComparison.OrdinalIgnoreCase))
        {
            QuickHelpTitleText.Text = "Request Help";
            QuickHelpSubtitleText.Text = "Ask someone you trust to help";
            QuickHelpNowTitleText.Text = "Get help now";
            QuickHelpNowBodyText.Text = "Copy your device ID and send it only to someone you trust. They can enter the ID in IXVEZA to request a connection. Your approval or a valid password is required.";
            QuickHelpCopyIdButton.Content = "Copy My Device ID";
            QuickHelpFutureTitleText.Text = "Coming later";
            QuickHelpLinkTitleText.Text = "One-Click Help";
            QuickHelpLinkBodyText.Text = "Invite with an expiring, single-use link. Planned.";
            QuickHelpFamilyTitleText.Text = "Family and Trusted People";
            QuickHelpFamilyBodyText.Text = "Invite relatives; being listed never grants automatic access. Planned.";
            QuickHelpSafetyTitleText.Text = "Safe Help Shield";
            QuickHelpSafetyBodyText.Text = "Verified identity, separate permissions and emergency disconnect. Planned.";
            QuickHelpWebTitleText.Text = "Browser-Based Help";
            QuickHelpWebBodyText.Text = "Browser screen sharing with permission; full control needs a separately approved helper. Planned.";
        }
        else
        {
            QuickHelpTitleText.Text = "Yardım İste";
            QuickHelpSubtitleText.Text = "Güvendiğiniz kişiden kolayca destek alın";
            QuickHelpNowTitleText.Text = "Hemen yardım alın";
            QuickHelpNowBodyText.Text = "Cihaz ID'nizi kopyalayıp yalnızca güvendiğiniz kişiye gönderin. Karşı taraf IXVEZA'da ID'nizi girerek bağlantı isteği gönderebilir. Bağlantı için sizin onayınız veya geçerli şifre gerekir.";
            QuickHelpCopyIdButton.Content = "Cihaz ID'mi Kopyala";
            QuickHelpFutureTitleText.Text = "Yakında gelecek kolaylıklar";
            QuickHelpLinkTitleText.Text = "Tek Tıkla Yardım";
            QuickHelpLinkBodyText.Text = "Geçici, tek kullanımlık davet bağlantısıyla destek isteyin. Planlandı.";
            QuickHelpFamilyTitleText.Text = "Ailem ve Güvendiğim Kişiler";
            QuickHelpFamilyBodyText.Text = "Yakınlarınızı davet edin. Kayıtlı kişiler otomatik erişim hakkı kazanmaz. Planlandı.";
            QuickHelpSafetyTitleText.Text = "Güvenli Yardım Kalkanı";
            QuickHelpSafetyBodyText.Text = "Bağlanacak kişinin kimliği, ayrı izinler ve oturumu anında kesme. Planlandı.";
            QuickHelpWebTitleText.Text = "Tarayıcıdan Yardım";
            QuickHelpWebBodyText.Text = "Tarayıcıda ekran paylaşımı; tam kontrol için açıkça onaylanmış yardımcı uygulama. Planlandı.";
        }
        FilesNavText.Text = L("FileTransfer");
        SupportNavText.Text = L("SupportUzkon");
        SupportHeaderText.Text = L("SupportUzkon");
        SupportSloganText.Text = L("SupportSlogan");
        SupportCardTitleText.Text = L("SupportCardTitle");
        SupportCardSubtitleText.Text = L("SupportCardSubtitle");
        SupportIntroText.Text = L("SupportIntro");
        SupportOptionalNoteText.Text = L("SupportOptionalNote");
        SupportClosingText.Text = L("SupportClosing");
        SupportAmountTitleText.Text = L("SupportAmountTitle");
        SupportAmountSubtitleText.Text = L("SupportAmountSubtitle");
        SupportCustomAmountButtonText.Text = L("SupportCustomAmount");
        SupportCustomAmountLabelText.Text = L("SupportCustomAmountLabel");
        SupportActionButtonText.Text = L("SupportUzkon");
        SupportPaymentSecurityText.Text = L("SupportPaymentSecurity");
        ConfigureSupportCurrencyForLanguage();
        UpdateSupportAmountSelection();
        FilesHeaderText.Text = L("FileTransfer");
        ReturnToActiveConnectionButtonText.Text = L("ActiveConnectionTitle");
        SettingsHeaderText.Text = L("Settings");
        HelpNavText.Text = L("Help");
        HelpPageTitleText.Text = L("Help");
        HelpPageSubtitleText.Text = "IXVEZA Basic • " + L("Help");
        HelpQuickStartTitleText.Text = L("HeroTitle");
        HelpQuickStartBodyText.Text = L("HelpMessage");
        HelpConnectionTitleText.Text = L("ConnectRemote");
        HelpConnectionBodyText.Text = L("ConnectionInfo") + " " + L("DirectIpSubtitle") + ".";
        HelpPasswordTitleText.Text = L("TemporaryPassword") + " / " + L("PermanentPasswordAccess");
        // The audio sentence is chosen from _settings.Language, not from _currentLanguage, and
        // needs an exact case-insensitive "tr" match.
        HelpPasswordBodyText.Text = L("PasswordHint") + " " + L("SecurityInfo") + (string.Equals(_settings.Language, "tr", StringComparison.OrdinalIgnoreCase) ? " Sistem ve medya sesi, yetkili oturumda istenirse paylaşılabilir; mikrofon paylaşılmaz." : " Authorized desktop sessions may request system/media audio; no microphone access.");
        HelpFilesTitleText.Text = L("FileTransfer");
        HelpFilesBodyText.Text = L("FileTransferSubtitle", System.Array.Empty<object>()) + " " + L("Folders", System.Array.Empty<object>()) + " • " + L("Clipboard", System.Array.Empty<object>());
        HelpDisplayTitleText.Text = L("ScreenControl", System.Array.Empty<object>()) + " • " + L("Resolution", System.Array.Empty<object>());
        HelpDisplayBodyText.Text = L("MultiMonitorHint") + " • " + L("Profile") + ": " + L("Automatic") + ", " + L("Performance") + ", " + L("Balanced") + ", " + L("Quality") + ".";
        HelpSecurityTitleText.Text = L("SecureConnection");
        HelpSecurityBodyText.Text = L("SecurityInfo");
        HelpDiagnosticsTitleText.Text = L("DiagnosticPackageTitle");
        HelpDiagnosticsBodyText.Text = L("DiagnosticPackageBody");
        CreateDiagnosticsPackageButton.Content = L("CreateDiagnosticPackage");
        LanguageLabelText.Text = L("Language");
        ThemeLabelText.Text = L("Theme");
        BasicActiveSessionOpenText.Text = L("OpenSession");
        BasicActiveSessionEndText.Text = L("EndConnection");
        CenterBrandTaglineText.Text = L("SecureRemoteAccessShort");
        // These two use LocalizationService.T with the language passed explicitly instead of going
        // through L.
        HeroTitleText.Text = LocalizationService.T(_currentLanguage, "HeroTitle");
        HeroSubtitleText.Text = LocalizationService.T(_currentLanguage, "HeroSubtitle");
        // The subtitle follows the current connect mode, so it must be re-derived here rather than
        // fixed once.
        RemoteConnectSubtitleText.Text = _useDirectIpConnection ? L("DirectIpSubtitle") : L("EnterDeviceIdentity");
        UpdateDirectIpLabel();
        DirectIpPortButton.Content = L("Port");
        RemoteIpv6AddressTextBox.ToolTip = "IPv6: 2001:db8::25   •   Link-local: fe80::1%12";
        RemotePasswordEyeButton.ToolTip = L("ShowHidePassword");
        PermanentPasswordEyeButton.ToolTip = L("ShowHidePassword");
        PermanentPasswordConfirmEyeButton.ToolTip = L("ShowHidePassword");
        SetComboContentByTag(ThemeComboBox, "Light", L("Light"));
        SetComboContentByTag(ThemeComboBox, "Dark", L("Dark"));
        SetComboContentByTag(ThemeComboBox, "System", L("System"));
        FilesSubtitleText.Text = L("ExplorerFilesSubtitle");
        LocalComputerText.Text = L("ThisComputer");
        LocalFilesCaptionText.Text = L("LocalFilesCaption");
        RemoteComputerText.Text = L("RemoteComputer");
        RemoteFilesCaptionText.Text = L("RemoteFilesCaption");
        // The two leading spaces are part of the text and give spacing before the caption.
        SecureFileSessionText.Text = "  " + L("SecureSession");
        UploadButtonText.Text = L("Upload");
        DownloadButtonText.Text = L("Download");
        LocalUpButton.ToolTip = L("ParentFolder");
        RemoteUpButton.ToolTip = L("ParentFolder");
        // File view modes are reapplied because the column headers carry localized text;
        // UpdateFileListHeaders further down applies the same two modes again.
        ApplyFileViewMode(LocalFilesList, _settings.LocalFileViewMode);
        ApplyFileViewMode(RemoteFilesList, _settings.RemoteFileViewMode);
        BuildFileViewContextMenus();
        UpdateTitleText.Text = L("Update");
        UpdateSubtitleText.Text = L("UpdateSubtitle");
        AutomaticUpdatesCheckBox.Content = L("AutomaticUpdates");
        StartWithWindowsCheckBoxText.Text = L("StartWithWindows");
        TrayMinimizeNotificationCheckBoxText.Text = L("TrayMinimizeNotificationSetting");
        ChatNotificationSoundCheckBoxText.Text = L("ChatNotificationSound");
        RefreshPermanentPasswordUi();
        PermanentAccessTitleText.Text = L("PermanentPasswordAccess");
        // The "IXVEZA - " prefix used in the window title is stripped so the label reads as a
        // plain option name.
        AllowApprovalRequestText.Text = L("ConnectionRequestTitle").Replace("IXVEZA - ", "");
        PermanentAllowRelayText.Text = L("UseRelayWhenNeeded");
        AllowFileTransferAccessText.Text = L("FileTransfer");

        // Unlike the quick-help check above, this needs the whole code to equal "tr", so the
        // permission texts fall back to English for any other value.
        bool isTurkish = string.Equals(_currentLanguage, "tr", StringComparison.OrdinalIgnoreCase);
        PermanentAccessOptionsHeading.Text = isTurkish ? "Erişim izinleri" : "Access permissions";
        AllowRemotePrintingBasicText.Text = isTurkish ? "Uzak Yazdırma" : "Remote Printing";
        AllowRemoteCommandBasicText.Text = isTurkish ? "CMD / PowerShell uzaktan komutlarına izin ver" : "Allow remote CMD / PowerShell";
        AllowRemotePrintingBasicCheckBox.ToolTip = isTurkish ? "Yalnız sahibinin izin verdiği aktif uzak oturumda yazdırma yapılabilir." : "Printing is allowed only in an active owner-authorized session.";
        AllowRemoteCommandBasicCheckBox.ToolTip = isTurkish ? "Güçlü yetki: Yalnız güvenilir Advanced teknisyenlerine izin verin." : "Powerful permission: allow trusted Advanced technicians only.";
        CurrentVersionLabelText.Text = L("CurrentVersion");
        CurrentVersionValueText.Text = _updateService.CurrentVersion;
        UpdateCheckButtonText.Text = L("CheckForUpdates");
        // The status is only overwritten when no update repository is configured; otherwise the
        // last check result stays visible.
        if (string.IsNullOrWhiteSpace(IxvezaBuildInfo.UpdateRepository))
        {
            UpdateStatusText.Text = L("UpdateNotConfigured");
        }

        NetworkConnectionTitleText.Text = L("ConnectionPage");
        NetworkConnectionSubtitleText.Text = L("AutoConnectionManaged");
        ConnectionMethodLabelText.Text = L("ConnectionMethod");
        AutomaticRecommendedText.Text = L("AutomaticRecommended");
        PreferDirectConnectionCheckBox.Content = L("UseDirectConnection");
        AllowRelayFallbackCheckBox.Content = L("UseRelayWhenNeeded");
        LanDiscoveryEnabledCheckBox.Content = L("DiscoverLanDevices");
        LosslessLanCheckBox.Content = L("LosslessLan");
        LosslessLanCheckBox.ToolTip = L("LosslessLanHint");
        ServerRegionSectionTitleText.Text = L("ServerRegion");
        ServerRegionSectionSubtitleText.Text = L("AutomaticRecommended");
        ServerRegionLabelText.Text = L("ServerRegion");
        ServerRegionValueText.Text = L("Automatic");
        ConnectionTestButtonText.Text = L("TestConnection");
        DiagnosticsTitleText.Text = "IXVEZA • " + L("Status");
        DiagnosticsSubtitleText.Text = L("ServerDetailsManagedAutomatically");
        SelectedRelayLabelText.Text = L("SelectedRelay");
        AssignedRelayLabelText.Text = L("ActiveRelay");
        PresenceLabelText.Text = L("PresenceHeartbeat");
        LanDiscoveryDiagLabelText.Text = "LAN";
        DirectConnectionDiagLabelText.Text = L("ConnectionMethod");
        ConnectionStatusLabelText.Text = L("Status") + ":";
        RefreshConnectionDiagnosticsUi();
        UpdateFileListHeaders();
        // Each peer rebuilds its own localized strings, and Items.Refresh then re-renders the file
        // list rows so any language-dependent cell text is produced again.
        foreach (var peer in _peers)
        {
            peer.RefreshLocalization();
        }
        LocalFilesList.Items.Refresh();
        RemoteFilesList.Items.Refresh();
        UpdateActiveSessionsUi();
        // The secondary windows exist only while open, hence the null-conditional calls.
        _remoteSessionWindow?.ApplyLanguage(_currentLanguage);
        _sessionChatWindow?.ApplyLanguage(_currentLanguage);
        _activeSessionIndicatorWindow?.ApplyLanguage(_currentLanguage);
        RefreshSystemTrayText();
        // Runs last so the scaling pass sees every control the steps above have touched.
        ApplyLanguageTypographyAdjustments();
    }
    /// <summary>
    /// Only the "ka" language is shrunk, to 96%; every other language uses the base sizes
    /// unchanged.
    /// </summary>
    private void ApplyLanguageTypographyAdjustments()
    {
        double scale = string.Equals(_currentLanguage, "ka", StringComparison.OrdinalIgnoreCase)
            ? 0.96
            : 1.0;

        ApplyLanguageTypographyRecursive(this, scale);
    }

    /// <summary>
    /// Walks the visual tree depth-first, passing the scale down to every child. Reaching the
    /// identity card or remote-connect card content resets the scale to 1.0 for that whole subtree.
    /// Base sizes are cached per element on first visit, so repeated calls never compound. A 14 pt
    /// text becomes 13.44 under "ka" and returns to 14 after switching back. Only elements present
    /// in the visual tree at call time are reached.
    /// </summary>
    private void ApplyLanguageTypographyRecursive(DependencyObject element, double scale)
    {
        if (ReferenceEquals(element, IdentityCardContent) || ReferenceEquals(element, RemoteConnectCardContent))
        {
            scale = 1.0;
        }

        if (element is TextBlock text)
        {
            // The first size seen is treated as the base, so the first pass has to happen while
            // the element still has its unscaled size.
            if (!_languageFontBaseSizes.TryGetValue(text, out double baseSize))
            {
                baseSize = text.FontSize;
                _languageFontBaseSizes[text] = baseSize;
            }

            // The 9.0 floor means a base of 9 stays at 9 instead of shrinking to 8.64.
            text.FontSize = Math.Max(9.0, baseSize * scale);

            // Only allow wrapping when the language is scaled down and the
            // text has a constrained width.
            if (scale < 1.0 &&
                (!double.IsNaN(text.Width) || !double.IsInfinity(text.MaxWidth)))
            {
                text.TextWrapping = TextWrapping.Wrap;
            }
        }
        else if (element is Control control)
        {
            // Controls get the same cached-base scaling as text blocks; elements that are neither
            // are left alone but still traversed.
            if (!_languageFontBaseSizes.TryGetValue(control, out double baseSize))
            {
                baseSize = control.FontSize;
                _languageFontBaseSizes[control] = baseSize;
            }

            control.FontSize = Math.Max(9.0, baseSize * scale);
        }

        int childrenCount = VisualTreeHelper.GetChildrenCount(element);
        for (int i = 0; i < childrenCount; i++)
        {
            ApplyLanguageTypographyRecursive(
                VisualTreeHelper.GetChild(element, i),
                scale);
        }
    }
    /// <summary>
    /// Sets the content of the first item whose Tag matches, ignoring case. Items that are not
    /// ComboBoxItem are skipped, and with no match nothing changes.
    /// </summary>
    private static void SetComboContentByTag(ComboBox combo, string tag, string text)
    {
        foreach (object item in combo.Items)
        {
            if (item is ComboBoxItem comboItem && string.Equals(comboItem.Tag?.ToString(), tag, StringComparison.OrdinalIgnoreCase))
            {
                comboItem.Content = text;
                break;
            }
        }
    }
    /// <summary>
    /// Header text comes from ApplyFileViewMode, so refreshing headers means reapplying each list's
    /// saved view mode.
    /// </summary>
    private void UpdateFileListHeaders()
    {
        ApplyFileViewMode(LocalFilesList, _settings.LocalFileViewMode);
        ApplyFileViewMode(RemoteFilesList, _settings.RemoteFileViewMode);
    }
    private void AutomaticUpdatesCheckBox_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi) return;

        _settings.AutomaticUpdatesEnabled = AutomaticUpdatesCheckBox.IsChecked == true;
        SettingsService.Save(_settings);
    }

    private void StartWithWindowsCheckBox_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi) return;

        bool desired = StartWithWindowsCheckBox.IsChecked == true;
        // If the system startup entry cannot be applied, the checkbox is put back to the saved
        // value and nothing is saved. _initializingUi is raised around the revert so this
        // handler's re-entry returns at once.
        if (!StartupService.TryApply(desired))
        {
            _initializingUi = true;
            StartWithWindowsCheckBox.IsChecked = _settings.StartWithWindows;
            _initializingUi = false;
            return;
        }

        _settings.StartWithWindows = desired;
        SettingsService.Save(_settings);
    }

    private void TrayMinimizeNotificationCheckBox_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi) return;

        bool enabled = TrayMinimizeNotificationCheckBox.IsChecked == true;
        // Turning the option back on after it was off clears the "already shown" flag, so the
        // minimize notice can appear once more.
        if (enabled && !_settings.ShowTrayMinimizeNotification)
        {
            _settings.TrayMinimizeNotificationShown = false;
        }

        _settings.ShowTrayMinimizeNotification = enabled;
        SettingsService.Save(_settings);
    }

    private void ChatNotificationSoundCheckBox_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi) return;

        _settings.ChatNotificationSoundEnabled = ChatNotificationSoundCheckBox.IsChecked == true;
        SettingsService.Save(_settings);
        // An open chat window gets the new sound setting at once instead of on its next creation.
        _sessionChatWindow?.SetNotificationSoundEnabled(_settings.ChatNotificationSoundEnabled);
    }

    private void LosslessLanCheckBox_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi) return;

        _settings.PreferLosslessLan = LosslessLanCheckBox.IsChecked == true;
        SettingsService.Save(_settings);

        // If the session is already open, resend the display settings immediately.
        if (_remoteSessionWindow is not null && _session is not null && _isController)
        {
            _remoteSessionWindow.ResendDisplaySettings();
        }
    }
    private async void UpdateCheckButton_Click(object sender, RoutedEventArgs e)
    {
        await CheckForUpdatesAsync(isManual: true);
    }

    /// <summary>
    /// Manual checks lock the button, show progress and report every outcome in a dialog. Automatic
    /// checks only update the status text, apart from the install prompt. The finally block
    /// re-enables the button only for manual checks. There is no catch here, so an exception from
    /// CheckAsync reaches the caller after that block runs.
    /// </summary>
    private async System.Threading.Tasks.Task CheckForUpdatesAsync(bool isManual)
    {
        if (isManual)
        {
            UpdateCheckButton.IsEnabled = false;
            UpdateStatusText.Text = L("CheckingForUpdates");
        }

        try
        {
            UpdateCheckResult result = await _updateService.CheckAsync();
            switch (result.State)
            {
                case UpdateCheckState.Disabled:
                    UpdateStatusText.Text = L("UpdateNotConfigured");
                    if (isManual)
                    {
                        ModernDialogWindow.ShowInfo(this, L("Update"), L("UpdateNotConfigured"), L("Ok"), "↻", false);
                    }
                    break;

                case UpdateCheckState.UpToDate:
                    UpdateStatusText.Text = L("UpToDate");
                    if (isManual)
                    {
                        ModernDialogWindow.ShowInfo(this, L("Update"), L("UpToDate"), L("Ok"), "✓", false);
                    }
                    break;

                // The install prompt appears for automatic checks too. An Available result
                // with no manifest falls through to the failure branch.
                case UpdateCheckState.Available when result.Manifest is not null:
                    UpdateStatusText.Text = L("UpdateAvailable", result.Manifest.Version);
                    bool shouldInstall = ModernDialogWindow.ShowConfirm(
                        this,
                        L("Update"),
                        L("UpdateAvailableBody", result.Manifest.Version),
                        L("DownloadAndInstall"),
                        L("Later"),
                        "↻",
                        false);

                    if (shouldInstall)
                    {
                        await DownloadAndLaunchUpdateAsync(result.Manifest);
                    }
                    break;

                default:
                    UpdateStatusText.Text = L("UpdateCheckFailed");
                    if (isManual)
                    {
                        ModernDialogWindow.ShowInfo(this, L("Update"), L("UpdateCheckFailed"), L("Ok"), "!", false);
                    }
                    break;
            }
        }
        finally
        {
            if (isManual)
            {
                UpdateCheckButton.IsEnabled = true;
            }
        }
    }

    /// <summary>
    /// The button stays disabled on success because the application shuts down once the installer
    /// starts. Any failure in download or launch lands in the catch, which reports it and
    /// re-enables the button.
    /// </summary>
    private async System.Threading.Tasks.Task DownloadAndLaunchUpdateAsync(UpdateManifest manifest)
    {
        UpdateCheckButton.IsEnabled = false;
        try
        {
            // Progress<int> is created on the UI thread, so each reported percentage is posted
            // back there and can update the status text directly.
            var progress = new Progress<int>(value =>
            {
                UpdateStatusText.Text = L("DownloadingUpdate", value);
            });

            string installerPath = await _updateService.DownloadInstallerAsync(manifest, progress);
            UpdateStatusText.Text = L("UpdateReadyInstall");
            UpdateService.LaunchInstaller(installerPath);
            // _exitRequested is set before Shutdown is called.
            _exitRequested = true;
            Application.Current.Shutdown();
        }
        catch
        {
            UpdateStatusText.Text = L("UpdateCheckFailed");
            ModernDialogWindow.ShowInfo(this, L("Update"), L("UpdateCheckFailed"), L("Ok"), "!", false);
            UpdateCheckButton.IsEnabled = true;
        }
    }

    private async void ConnectionOption_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi) return;

        // The previous LAN value is captured before _settings is overwritten so the code can tell
        // whether discovery actually changed.
        bool previousLanDiscovery = _settings.Relay.EnableLanDiscovery;
        bool requestedLanDiscovery = LanDiscoveryEnabledCheckBox.IsChecked == true;

        _settings.Relay.PreferDirectConnection = PreferDirectConnectionCheckBox.IsChecked == true;
        _settings.Relay.AllowRelayFallback = AllowRelayFallbackCheckBox.IsChecked == true;
        _settings.Relay.EnableLanDiscovery = requestedLanDiscovery;
        // All three connection flags are saved together, whichever checkbox raised the event.
        SettingsService.Save(_settings);
        RefreshConnectionDiagnosticsUi();

        // Discovery is only started or stopped when its flag changed and the window is loaded;
        // other toggles just save.
        if (previousLanDiscovery == requestedLanDiscovery || !IsLoaded)
        {
            return;
        }

        try
        {
            if (requestedLanDiscovery)
            {
                await StartLanDiscoveryAsync();
            }
            else
            {
                await StopLanDiscoveryAsync();
            }
        }
        catch (Exception ex)
        {
            // On failure discovery is forced off and saved. If unchecking the box raises this
            // handler again, previous and requested both read false, so that call only saves and
            // returns.
            _settings.Relay.EnableLanDiscovery = false;
            LanDiscoveryEnabledCheckBox.IsChecked = false;
            SettingsService.Save(_settings);
            RefreshConnectionDiagnosticsUi();
            ShowInfoDialog(L("NetworkErrorBody", "LAN", ex.Message), L("NetworkErrorTitle"), "!");
        }
    }
    /// <summary>
    /// Runs three stages, each of which can end the test early with a status text. The API check
    /// failing gives "ServersUnavailable". A missing relay endpoint or a failed relay TCP probe
    /// gives "ServersWeak". Any exception also gives "ServersUnavailable", and the finally block
    /// re-enables the button and refreshes diagnostics.
    /// </summary>
    private async void ConnectionTestButton_Click(object sender, RoutedEventArgs e)
    {
        ConnectionTestButton.IsEnabled = false;
        ConnectionTestResultText.Visibility = Visibility.Visible;
        ConnectionTestResultText.Text = L("ServersConnecting");
        try
        {
            IXVEZA.Services.RelayHealthResult api = await RelayDiagnosticsService.TestApiAsync(_settings.Relay);
            if (!api.Success)
            {
                ConnectionTestResultText.Text = L("ServersUnavailable");
                return;
            }

            // The relay selection is refreshed first, so it is up to date even when the active
            // relay is used below.
            IXVEZA.Services.RelaySelectionResult? selection = await RefreshSelectedRelayAsync();
            string host = string.Empty;
            int port = 0;
            // A live relay transport with a host and a positive port takes priority. Otherwise the
            // selected relay fields are used only when the refreshed selection is valid.
            if (string.Equals(_activeTransportKind, "relay", StringComparison.OrdinalIgnoreCase) &&
                !string.IsNullOrWhiteSpace(_activeRelayHost) &&
                _activeRelayPort > 0)
            {
                host = _activeRelayHost;
                port = _activeRelayPort;
            }
            else if (selection?.IsValid == true)
            {
                host = _selectedRelayHost;
                port = _selectedRelayPort;
            }

            if (string.IsNullOrWhiteSpace(host) || port <= 0)
            {
                ConnectionTestResultText.Text = L("ServersWeak");
                return;
            }

            IXVEZA.Services.RelayHealthResult relay = await RelayDiagnosticsService.TestRelayTcpAsync(host, port);
            if (!relay.Success)
            {
                ConnectionTestResultText.Text = L("ServersWeak");
                return;
            }

            // Elapsed milliseconds are rounded and floored at 1, so 0.4 ms reports 1 ms. Up to 70
            // ms rates as very good, 71 to 150 as good, and above that as weak; 120.6 ms becomes
            // 121 and rates good.
            int latency = Math.Max(1, (int)Math.Round(relay.Elapsed.TotalMilliseconds));
            string quality = latency <= 70 ? L("VeryGood") : latency <= 150 ? L("Good") : L("Weak");
            ConnectionTestResultText.Text = $"{L("ServerAccessGood")} • {L("Latency")}: {latency} ms • {L("ConnectionQuality")}: {quality}";
        }
        catch
        {
            ConnectionTestResultText.Text = L("ServersUnavailable");
        }
        finally
        {
            ConnectionTestButton.IsEnabled = true;
            RefreshConnectionDiagnosticsUi();
        }
    }
}
