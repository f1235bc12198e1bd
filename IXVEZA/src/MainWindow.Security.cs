/*
 * Renders connection diagnostics, manages the permanent-password editors and remote-access
 * checkboxes, and sets up the system tray icon for the main window. Each password field is a
 * PasswordBox paired with a reveal TextBox: an eye button swaps which one is visible, and change
 * handlers mirror text between them, with the shared _syncingPermanentPassword flag stopping a
 * mirrored write from echoing back. Changes to password and access settings run inside
 * OwnerOnlyPasswordGuard.ExecuteOwnerOnly followed by SettingsService.Save, and the in-memory
 * settings and checkboxes are rolled back if that throws. Setting _initializingUi around
 * programmatic checkbox changes makes PermanentAccessOption_Changed return early when it fires for
 * them. Tray menu and mouse events are posted to the window's Dispatcher with BeginInvoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using IXVEZA.Services;
using IXVEZA.Remote;
using WinForms = System.Windows.Forms;

namespace IXVEZA;

public partial class MainWindow
{
    /// <summary>
    /// Rebuilds every diagnostics value and colour from the current signaling client, session,
    /// active-relay fields and _settings.Relay. It only reads state and overwrites each displayed
    /// value, so it can be called again after any of these change.
    /// </summary>
    private void RefreshConnectionDiagnosticsUi()
    {
        // Does nothing until WPF marks the window as initialized.
        if (!IsInitialized) return;

        bool hasSignalingClient = _signaling != null;
        bool signalingConnected = _signaling?.IsApiReachable == true;
        // There are three states. The dot is green when the API is reachable, red when a signaling
        // client exists but is not reachable, and grey when there is no client yet.
        string statusColor = signalingConnected ? "#10B981" : hasSignalingClient ? "#EF4444" : "#98A2B3";

        ConnectionTestStatusDot.Fill = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(statusColor));
        ConnectionTestStatusText.Text = signalingConnected ? L("ServersConnected") : hasSignalingClient ? L("ServersUnavailable") : L("ServersConnecting");

        if (ConnectionPresenceBadge is not null)
        {
            // The presence badge does not use whether a client exists. Until the first signaling
            // check has finished it stays grey and reads "Connecting", even if the client is
            // already unreachable.
            bool checking = !_initialSignalingCheckCompleted;
            string presenceColor = checking ? "#98A2B3" : signalingConnected ? "#10B981" : "#EF4444";
            string presenceBackground = checking ? "#F1F5F9" : signalingConnected ? "#DDF9F1" : "#FDEBEC";
            string presenceBorder = checking ? "#CBD5E1" : signalingConnected ? "#82DFC2" : "#F0A8AD";
            string presenceForeground = checking ? "#64748B" : signalingConnected ? "#078E66" : "#C23841";

            ConnectionPresenceDot.Fill = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(presenceColor));
            ConnectionPresenceBadge.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(presenceBackground));
            ConnectionPresenceBadge.BorderBrush = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(presenceBorder));
            ConnectionPresenceText.Foreground = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(presenceForeground));
            ConnectionPresenceText.Text = "  " + L(checking ? "Connecting" : signalingConnected ? "Online" : "Offline");
        }

        RelayClientSettings connection = _settings.Relay;
        ApiEndpointValueText.Text = connection.ApiBaseUrl;
        // The selected relay is shown only when its host is non-blank and its port is positive.
        // Otherwise a dash is shown.
        SelectedRelayValueText.Text = !string.IsNullOrWhiteSpace(_selectedRelayHost) && _selectedRelayPort > 0 ? FormatRelayDisplay(_selectedRelayId, _selectedRelayHost, _selectedRelayPort, _selectedRelayProtocol) : "—";

        // A live session takes precedence over the _active* transport fields. Those fields are
        // only used to fill gaps in the session's values, or when there is no session.
        if (_session is { } connectedSession)
        {
            string remoteEndpoint = connectedSession.TransportRemoteEndPoint;
            // The transport counts as relay if the session says so, or if the active fields
            // describe a complete relay (kind "relay", a non-blank host and a positive port).
            bool isRelayTransport = string.Equals(connectedSession.TransportKind, "relay", StringComparison.OrdinalIgnoreCase)
                                    || (string.Equals(_activeTransportKind, "relay", StringComparison.OrdinalIgnoreCase)
                                        && !string.IsNullOrWhiteSpace(_activeRelayHost)
                                        && _activeRelayPort > 0);

            if (isRelayTransport)
            {
                // Each of id, host and port comes from the session when it is set there, and falls
                // back to the matching _active* field otherwise.
                string relayId = !string.IsNullOrWhiteSpace(connectedSession.RelayId) ? connectedSession.RelayId.Trim() : _activeRelayId;
                string relayHost = !string.IsNullOrWhiteSpace(connectedSession.RelayHost) ? connectedSession.RelayHost.Trim() : _activeRelayHost;
                int relayPort = connectedSession.RelayPort > 0 ? connectedSession.RelayPort : _activeRelayPort;
                // When neither the session nor the active fields name a protocol, "IXVEZA/2" is
                // shown.
                string relayProtocol = !string.IsNullOrWhiteSpace(connectedSession.RelayProtocol) ? connectedSession.RelayProtocol.Trim() : (string.IsNullOrWhiteSpace(_activeRelayProtocol) ? "IXVEZA/2" : _activeRelayProtocol);
                // When no id is known but a host is, an id is derived by passing a RelayAssignment
                // built from the host, port and protocol to ResolveRelayId.
                if (string.IsNullOrWhiteSpace(relayId) && !string.IsNullOrWhiteSpace(relayHost))
                    relayId = ResolveRelayId(new RelayAssignment { Host = relayHost, Port = relayPort, Protocol = relayProtocol });
                // If host or port is incomplete, the transport's remote endpoint reported by the
                // session is shown instead of host:port.
                string relayEndpoint = !string.IsNullOrWhiteSpace(relayHost) && relayPort > 0 ? $"{relayHost}:{relayPort}" : remoteEndpoint;
                // Blank parts are dropped. For example, id "r1", host "h" and port 443 give "r1 •
                // h:443 • IXVEZA/2". With no id and a blank endpoint this gives "RELAY •
                // IXVEZA/2".
                RelayAssignmentValueText.Text = string.Join(" • ", new[]
                {
                    string.IsNullOrWhiteSpace(relayId) ? "RELAY" : relayId,
                    relayEndpoint,
                    relayProtocol,
                }.Where(value => !string.IsNullOrWhiteSpace(value)));
            }
            else
            {
                // A non-relay session shows "DIRECT •" plus the remote endpoint, or plus a
                // "Connected" label when the endpoint is blank.
                RelayAssignmentValueText.Text = string.IsNullOrWhiteSpace(remoteEndpoint)
                    ? "DIRECT • " + L("Connected")
                    : "DIRECT • " + remoteEndpoint;
            }
        }
        else if (string.Equals(_activeTransportKind, "relay", StringComparison.OrdinalIgnoreCase)
                 && !string.IsNullOrWhiteSpace(_activeRelayHost)
                 && _activeRelayPort > 0)
        {
            // There is no session, but the active fields hold a complete relay. The text is
            // formatted the same way as in the session case, using only the active fields, with
            // "RELAY" standing in for a blank id.
            string relayEndpoint = $"{_activeRelayHost}:{_activeRelayPort}";
            string relayProtocol = string.IsNullOrWhiteSpace(_activeRelayProtocol) ? "IXVEZA/2" : _activeRelayProtocol;
            RelayAssignmentValueText.Text = string.Join(" • ", new[]
            {
                string.IsNullOrWhiteSpace(_activeRelayId) ? "RELAY" : _activeRelayId,
                relayEndpoint,
                relayProtocol,
            }.Where(value => !string.IsNullOrWhiteSpace(value)));
        }
        else if (string.Equals(_activeTransportKind, "reconnecting", StringComparison.OrdinalIgnoreCase))
        {
            // Between sessions, the "reconnecting" and "direct" transport kinds get fixed labels.
            // Any other kind shows a dash.
            RelayAssignmentValueText.Text = L("Reconnecting");
        }
        else if (string.Equals(_activeTransportKind, "direct", StringComparison.OrdinalIgnoreCase))
        {
            RelayAssignmentValueText.Text = "DIRECT • " + L("Connected");
        }
        else
        {
            RelayAssignmentValueText.Text = "—";
        }

        // The remaining rows reflect only the saved relay settings, not live state. For example,
        // LAN discovery enabled on port 5000 shows "UDP 5000 • " followed by the Enabled label.
        TlsValueText.Text = connection.RequireTls ? L("TlsRequired443") : L("Disabled");
        PresenceValueText.Text = connection.HeartbeatEnabled ? L("Enabled") : L("Disabled");
        LanDiscoveryValueText.Text = connection.EnableLanDiscovery ? $"UDP {connection.LanDiscoveryPort} • {L("Enabled")}" : L("Disabled");
        DirectConnectionValueText.Text = connection.PreferDirectConnection ? $"TCP {connection.DirectConnectionPort} • {L("Enabled")}" : L("Disabled");
    }

    /// <summary>
    /// All four mirror handlers copy text only while their pair is in revealed mode. Setting the
    /// shared flag before the copy makes the partner handler return at once, so the write does not
    /// bounce back.
    /// </summary>
    private void PermanentPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        if (_syncingPermanentPassword || !_permanentPasswordVisible) return;
        _syncingPermanentPassword = true;
        PermanentPasswordRevealTextBox.Text = PermanentPasswordBox.Password;
        _syncingPermanentPassword = false;
    }

    private void PermanentPasswordRevealTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        if (_syncingPermanentPassword || !_permanentPasswordVisible) return;
        _syncingPermanentPassword = true;
        PermanentPasswordBox.Password = PermanentPasswordRevealTextBox.Text;
        _syncingPermanentPassword = false;
    }

    private void PermanentPasswordConfirmBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        if (_syncingPermanentPassword || !_permanentPasswordConfirmVisible) return;
        _syncingPermanentPassword = true;
        PermanentPasswordConfirmRevealTextBox.Text = PermanentPasswordConfirmBox.Password;
        _syncingPermanentPassword = false;
    }

    private void PermanentPasswordConfirmRevealTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        if (_syncingPermanentPassword || !_permanentPasswordConfirmVisible) return;
        _syncingPermanentPassword = true;
        PermanentPasswordConfirmBox.Password = PermanentPasswordConfirmRevealTextBox.Text;
        _syncingPermanentPassword = false;
    }

    /// <summary>
    /// Copies the current value into the control about to be shown before swapping visibility, so
    /// no typed text is lost. The sync flag is held for the whole swap so that these writes are not
    /// mirrored back by the change handlers.
    /// </summary>
    private void PermanentPasswordEyeButton_Click(object sender, RoutedEventArgs e)
    {
        _permanentPasswordVisible = !_permanentPasswordVisible;
        _syncingPermanentPassword = true;
        if (_permanentPasswordVisible)
        {
            PermanentPasswordRevealTextBox.Text = PermanentPasswordBox.Password;
            PermanentPasswordBox.Visibility = Visibility.Collapsed;
            PermanentPasswordRevealTextBox.Visibility = Visibility.Visible;
            PermanentPasswordRevealTextBox.Focus();
            // Puts the caret at the end of the revealed text so that typing continues where it
            // left off.
            PermanentPasswordRevealTextBox.CaretIndex = PermanentPasswordRevealTextBox.Text.Length;
        }
        else
        {
            PermanentPasswordBox.Password = PermanentPasswordRevealTextBox.Text;
            PermanentPasswordRevealTextBox.Visibility = Visibility.Collapsed;
            PermanentPasswordBox.Visibility = Visibility.Visible;
            PermanentPasswordBox.Focus();
        }
        _syncingPermanentPassword = false;
    }

    /// <summary>
    /// Does the same as the main eye button, for the confirmation pair, using its own visibility
    /// flag.
    /// </summary>
    private void PermanentPasswordConfirmEyeButton_Click(object sender, RoutedEventArgs e)
    {
        _permanentPasswordConfirmVisible = !_permanentPasswordConfirmVisible;
        _syncingPermanentPassword = true;
        if (_permanentPasswordConfirmVisible)
        {
            PermanentPasswordConfirmRevealTextBox.Text = PermanentPasswordConfirmBox.Password;
            PermanentPasswordConfirmBox.Visibility = Visibility.Collapsed;
            PermanentPasswordConfirmRevealTextBox.Visibility = Visibility.Visible;
            PermanentPasswordConfirmRevealTextBox.Focus();
            PermanentPasswordConfirmRevealTextBox.CaretIndex = PermanentPasswordConfirmRevealTextBox.Text.Length;
        }
        else
        {
            PermanentPasswordConfirmBox.Password = PermanentPasswordConfirmRevealTextBox.Text;
            PermanentPasswordConfirmRevealTextBox.Visibility = Visibility.Collapsed;
            PermanentPasswordConfirmBox.Visibility = Visibility.Visible;
            PermanentPasswordConfirmBox.Focus();
        }
        _syncingPermanentPassword = false;
    }

    /// <summary>
    /// Applies the four access checkboxes to settings and to the live session. Turning off approval
    /// requests is refused when no permanent password exists, and every change is refused while
    /// remote control is active. In both cases the checkboxes are put back.
    /// </summary>
    private void PermanentAccessOption_Changed(object sender, RoutedEventArgs e)
    {
        if (_initializingUi || _settings is null) return;

        bool approve = AllowApprovalRequestCheckBox.IsChecked == true;
        bool files = AllowFileTransferAccessCheckBox.IsChecked == true;
        bool printing = AllowRemotePrintingBasicCheckBox.IsChecked == true;
        bool commands = AllowRemoteCommandBasicCheckBox.IsChecked == true;
        if (!approve && !HasPermanentPassword())
        {
            // Re-checks approval requests under _initializingUi, so this handler returns early if
            // the programmatic change raises it again.
            _initializingUi = true;
            AllowApprovalRequestCheckBox.IsChecked = true;
            _initializingUi = false;
            ShowInfoDialog(_currentLanguage == "tr" ? "Bağlantı İsteği kapatılmadan önce kalıcı şifre oluşturulmalıdır." : "Create a permanent password before disabling connection requests.", "IXVEZA", "!");
            return;
        }

        if (OwnerOnlyPasswordGuard.IsRemoteControlActive)
        {
            // While remote control is active, all four checkboxes are reset from the saved
            // settings rather than only the one that changed.
            _initializingUi = true;
            AllowApprovalRequestCheckBox.IsChecked = _settings.AllowApprovalRequests;
            AllowFileTransferAccessCheckBox.IsChecked = _settings.AllowRemoteFileTransfer;
            AllowRemotePrintingBasicCheckBox.IsChecked = _settings.AllowRemotePrinting;
            AllowRemoteCommandBasicCheckBox.IsChecked = _settings.AllowRemoteCommands;
            _initializingUi = false;
            ShowInfoDialog(L("OwnerOnlyPermanentPassword"), "IXVEZA", "!");
            return;
        }

        // Snapshots the current values so that a failed guarded save can restore both the settings
        // object and the checkboxes.
        bool oldApprove = _settings.AllowApprovalRequests;
        bool oldFiles = _settings.AllowRemoteFileTransfer;
        bool oldPrinting = _settings.AllowRemotePrinting;
        bool oldCommands = _settings.AllowRemoteCommands;
        try
        {
            OwnerOnlyPasswordGuard.ExecuteOwnerOnly(() =>
            {
                _settings.AllowApprovalRequests = approve;
                _settings.AllowRemoteFileTransfer = files;
                _settings.AllowRemotePrinting = printing;
                _settings.AllowRemoteCommands = commands;
                SettingsService.Save(_settings);
            });

            // The live session is updated only after the guarded save returns, so a refused or
            // failed save leaves the session's permissions untouched.
            if (_session is not null)
            {
                _session.AllowRemoteFileOperations = files;
                _session.UpdateOwnerEndpointPermissions(printing, commands);
            }
        }
        catch (Exception ex)
        {
            // On failure, settings are restored first and then the checkboxes under
            // _initializingUi, so restoring them does not start another save.
            _settings.AllowApprovalRequests = oldApprove;
            _settings.AllowRemoteFileTransfer = oldFiles;
            _settings.AllowRemotePrinting = oldPrinting;
            _settings.AllowRemoteCommands = oldCommands;
            _initializingUi = true;
            AllowApprovalRequestCheckBox.IsChecked = oldApprove;
            AllowFileTransferAccessCheckBox.IsChecked = oldFiles;
            AllowRemotePrintingBasicCheckBox.IsChecked = oldPrinting;
            AllowRemoteCommandBasicCheckBox.IsChecked = oldCommands;
            _initializingUi = false;
            ShowInfoDialog(ex.Message, "IXVEZA", "!");
        }
    }

    /// <summary>
    /// Clears both pairs and returns them to masked mode. The sync flag is held so the clears are
    /// not mirrored.
    /// </summary>
    private void ResetPermanentPasswordEditors()
    {
        _syncingPermanentPassword = true;
        PermanentPasswordBox.Password = "";
        PermanentPasswordConfirmBox.Password = "";
        PermanentPasswordRevealTextBox.Text = "";
        PermanentPasswordConfirmRevealTextBox.Text = "";
        PermanentPasswordRevealTextBox.Visibility = Visibility.Collapsed;
        PermanentPasswordConfirmRevealTextBox.Visibility = Visibility.Collapsed;
        PermanentPasswordBox.Visibility = Visibility.Visible;
        PermanentPasswordConfirmBox.Visibility = Visibility.Visible;
        _permanentPasswordVisible = false;
        _permanentPasswordConfirmVisible = false;
        _syncingPermanentPassword = false;
    }

    /// <summary>
    /// A password counts as present when PasswordAuthService.FromSettings returns a non-null result
    /// for the current settings. The button states and the approval-request rule all depend on this
    /// check.
    /// </summary>
    private bool HasPermanentPassword()
    {
        return PasswordAuthService.FromSettings(_settings) is not null;
    }

    /// <summary>
    /// Starts an edit only for an existing password and only when remote control is not active.
    /// _editingPermanentPassword makes RefreshPermanentPasswordUi unlock the fields and show Save
    /// instead of Edit.
    /// </summary>
    private void EditPermanentPasswordButton_Click(object sender, RoutedEventArgs e)
    {
        if (DenyRemotePasswordEdit()) return;
        if (!HasPermanentPassword()) return;
        _editingPermanentPassword = true;
        ResetPermanentPasswordEditors();
        _editingPermanentPassword = true;
        RefreshPermanentPasswordUi();
        PermanentPasswordBox.Focus();
    }

    /// <summary>
    /// The editors are unlocked only when there is no password yet or an edit is in progress, and
    /// remote control is not active. Edit is shown only for an existing password outside editing.
    /// Delete is always visible but is enabled only with a password and without remote control.
    /// </summary>
    private void RefreshPermanentPasswordUi()
    {
        bool hasPassword = HasPermanentPassword();
        bool remoteActive = OwnerOnlyPasswordGuard.IsRemoteControlActive;
        bool fieldsEditable = ((!hasPassword || _editingPermanentPassword) && !remoteActive);
        // With a stored password, the save button carries the "ChangePassword" label, because
        // saving then replaces the existing password.
        SaveSecurityButtonText.Text = hasPassword ? L("ChangePassword") : L("SaveSecurity");
        EditPermanentPasswordButtonText.Text = L("ChangePassword");
        DeletePermanentPasswordButtonText.Text = L("Delete");
        SaveSecurityButton.Visibility = (!hasPassword || _editingPermanentPassword) ? Visibility.Visible : Visibility.Collapsed;
        EditPermanentPasswordButton.Visibility = (hasPassword && !_editingPermanentPassword) ? Visibility.Visible : Visibility.Collapsed;
        DeletePermanentPasswordButton.Visibility = Visibility.Visible;
        SaveSecurityButton.IsEnabled = !remoteActive;
        EditPermanentPasswordButton.IsEnabled = !remoteActive;
        DeletePermanentPasswordButton.IsEnabled = hasPassword && !remoteActive;
        // Without a password, the Delete button is dimmed to 45% opacity on top of being disabled.
        DeletePermanentPasswordButton.Opacity = hasPassword ? 1 : 0.45;
        PermanentPasswordBox.IsEnabled = fieldsEditable;
        PermanentPasswordConfirmBox.IsEnabled = fieldsEditable;
        PermanentPasswordRevealTextBox.IsEnabled = fieldsEditable;
        PermanentPasswordConfirmRevealTextBox.IsEnabled = fieldsEditable;
        PermanentPasswordEyeButton.IsEnabled = fieldsEditable;
        PermanentPasswordConfirmEyeButton.IsEnabled = fieldsEditable;
        PermanentPasswordEnabledCheckBox.IsEnabled = (!hasPassword || _editingPermanentPassword) && !remoteActive;
        SaveSecurityButton.ToolTip = remoteActive ? L("OwnerOnlyPermanentPassword") : null;
        EditPermanentPasswordButton.ToolTip = remoteActive ? L("OwnerOnlyPermanentPassword") : null;
        DeletePermanentPasswordButton.ToolTip = remoteActive ? L("OwnerOnlyPermanentPassword") : null;
        // WPF does not show tooltips on disabled elements by default. These calls let the
        // owner-only explanation appear on the disabled buttons.
        System.Windows.Controls.ToolTipService.SetShowOnDisabled(SaveSecurityButton, true);
        System.Windows.Controls.ToolTipService.SetShowOnDisabled(EditPermanentPasswordButton, true);
        System.Windows.Controls.ToolTipService.SetShowOnDisabled(DeletePermanentPasswordButton, true);
    }

    /// <summary>
    /// Wipes the salt and hash, turns the password off, and forces approval requests back on. This
    /// keeps the rule enforced in PermanentAccessOption_Changed that approval requests cannot be
    /// off without a permanent password. It returns false when the guarded save fails, in which
    /// case the UI is left as the rollback set it.
    /// </summary>
    private bool ClearPermanentPassword()
    {
        if (!TrySavePermanentPasswordLocally(() =>
        {
            _settings.PermanentPasswordEnabled = false;
            _settings.AllowApprovalRequests = true;
            _settings.PermanentPasswordSaltBase64 = "";
            _settings.PermanentPasswordHashBase64 = "";
        })) return false;
        _editingPermanentPassword = false;
        PermanentPasswordEnabledCheckBox.IsChecked = false;
        // Updates the approval checkbox under _initializingUi so PermanentAccessOption_Changed
        // does not run a second save.
        _initializingUi = true;
        AllowApprovalRequestCheckBox.IsChecked = true;
        _initializingUi = false;
        ResetPermanentPasswordEditors();
        RefreshPermanentPasswordUi();
        return true;
    }

    /// <summary>
    /// Returns true without asking when there is nothing to delete. Otherwise it returns the user's
    /// choice from the confirm dialog.
    /// </summary>
    private bool ConfirmDeletePermanentPassword()
    {
        if (!HasPermanentPassword()) return true;
        return ModernDialogWindow.ShowConfirm(this,
            L("PermanentPasswordAccess"),
            L("PermanentPasswordDeleteConfirm"),
            L("Delete"),
            L("Cancel"),
            "⚠");
    }

    /// <summary>
    /// Each guard ends the click early: remote control active, no password, dialog cancelled, or
    /// save failed. The success message appears only after all of them pass.
    /// </summary>
    private void DeletePermanentPasswordButton_Click(object sender, RoutedEventArgs e)
    {
        if (DenyRemotePasswordEdit()) return;
        if (!HasPermanentPassword()) return;
        if (!ConfirmDeletePermanentPassword()) return;
        if (!ClearPermanentPassword()) return;
        ShowInfoDialog(L("PermanentDisabled"), "IXVEZA", "✓");
    }

    /// <summary>
    /// Returns true, meaning the caller must stop, when remote control is active. Before that it
    /// refreshes the password UI, which disables the buttons and editors, and explains why.
    /// </summary>
    private bool DenyRemotePasswordEdit()
    {
        if (!OwnerOnlyPasswordGuard.IsRemoteControlActive) return false;
        RefreshPermanentPasswordUiOwnerGuard();
        ShowInfoDialog(L("OwnerOnlyPermanentPassword"), "IXVEZA", "!");
        return true;
    }

    /// <summary>
    /// Runs the mutation and the save together inside the owner-only guard. Any exception from the
    /// guard, the mutation or the save makes this return false.
    /// </summary>
    private bool TrySavePermanentPasswordLocally(Action mutation)
    {
        try
        {
            OwnerOnlyPasswordGuard.ExecuteOwnerOnly(() =>
            {
                mutation();
                SettingsService.Save(_settings);
            });
            return true;
        }
        catch (Exception ex)
        {
            // On failure, the enabled flag, hash, salt and iteration count are reloaded from the
            // saved settings. The checkbox is reset to match before the error is shown.
            AppSettings saved = SettingsService.Load();
            _settings.PermanentPasswordEnabled = saved.PermanentPasswordEnabled;
            _settings.PermanentPasswordHashBase64 = saved.PermanentPasswordHashBase64;
            _settings.PermanentPasswordSaltBase64 = saved.PermanentPasswordSaltBase64;
            _settings.PermanentPasswordIterations = saved.PermanentPasswordIterations;
            PermanentPasswordEnabledCheckBox.IsChecked = saved.PermanentPasswordEnabled;
            RefreshPermanentPasswordUiOwnerGuard();
            ShowInfoDialog(ex.Message, "IXVEZA", "!");
            return false;
        }
    }

    private void RefreshPermanentPasswordUiOwnerGuard()
    {
        RefreshPermanentPasswordUi();
    }

    /// <summary>
    /// An unchecked "enabled" box means remove the password. If one exists, the user must confirm,
    /// and cancelling re-checks the box. A checked box saves a new password after length and match
    /// checks.
    /// </summary>
    private void SaveSecurityButton_Click(object sender, RoutedEventArgs e)
    {
        if (DenyRemotePasswordEdit()) return;
        bool enabled = PermanentPasswordEnabledCheckBox.IsChecked == true;
        bool hasPassword = HasPermanentPassword();

        if (!enabled)
        {
            if (hasPassword && !ConfirmDeletePermanentPassword())
            {
                PermanentPasswordEnabledCheckBox.IsChecked = true;
                return;
            }
            if (!ClearPermanentPassword()) return;
            ShowInfoDialog(L("PermanentDisabled"), "IXVEZA", "✓");
            return;
        }

        string password = PermanentPasswordBox.Password;
        string confirm = PermanentPasswordConfirmBox.Password;
        // Length counts UTF-16 characters. For example, "abc12" (5) is rejected and "abc123" (6)
        // passes.
        if (password.Length < 6)
        {
            ShowInfoDialog(L("PermanentMin6"), "IXVEZA", "!");
            return;
        }
        // The comparison is ordinal, so a difference in case or any other character counts as a
        // mismatch.
        if (!string.Equals(password, confirm, StringComparison.Ordinal))
        {
            ShowInfoDialog(L("PasswordMismatch"), "IXVEZA", "!");
            return;
        }

        // The credential uses the iteration count already in settings, which is not changed here.
        // Its salt and key are stored as Base64 strings inside the guarded save.
        var credential = PasswordAuthService.CreateCredential("permanent", password, _settings.PermanentPasswordIterations);
        if (!TrySavePermanentPasswordLocally(() =>
        {
            _settings.PermanentPasswordEnabled = true;
            _settings.PermanentPasswordSaltBase64 = Convert.ToBase64String(credential.Salt);
            _settings.PermanentPasswordHashBase64 = Convert.ToBase64String(credential.Key);
        })) return;
        _editingPermanentPassword = false;
        ResetPermanentPasswordEditors();
        RefreshPermanentPasswordUi();
        ShowInfoDialog(L("PermanentSaved"), "IXVEZA", "✓");
    }

    /// <summary>
    /// Selects the first ComboBoxItem whose Tag text equals the given tag, ignoring case. Other
    /// item types are skipped. If nothing matches, the first item is selected.
    /// </summary>
    private static void SetComboByTag(System.Windows.Controls.ComboBox combo, string tag)
    {
        foreach (var item in combo.Items)
        {
            if (item is System.Windows.Controls.ComboBoxItem comboItem && string.Equals(comboItem.Tag?.ToString(), tag, StringComparison.OrdinalIgnoreCase))
            {
                combo.SelectedItem = comboItem;
                return;
            }
        }
        combo.SelectedIndex = 0;
    }

    private void CopyPasswordButton_Click(object sender, RoutedEventArgs e)
    {
        Clipboard.SetText(_temporaryPassword);
    }

    private void MinimizeButton_Click(object sender, RoutedEventArgs e) => WindowState = System.Windows.WindowState.Minimized;
    /// <summary>
    /// The maximize button does nothing while the connect page is visible. ToggleMaximize repeats
    /// that check, so the rule holds for any caller.
    /// </summary>
    private void MaximizeButton_Click(object sender, RoutedEventArgs e)
    {
        if (ConnectPage.Visibility == Visibility.Visible) return;
        ToggleMaximize();
    }

    private void ToggleMaximize()
    {
        if (ConnectPage.Visibility == Visibility.Visible) return;
        // Maximize state is tracked by _workspaceWorkAreaMaximized, with restore and maximize done
        // through the work-area helpers rather than by setting WindowState.
        if (_workspaceWorkAreaMaximized)
        {
            RestoreWorkspaceFromWorkArea();
        }
        else
        {
            MaximizeWorkspaceToWorkArea();
        }
    }

    /// <summary>
    /// Closing the window hides it to the tray instead of ending the app. Exit is reached through
    /// the tray menu.
    /// </summary>
    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        HideToSystemTray(true);
    }

    /// <summary>
    /// Creates the tray icon once: a later call returns as soon as _trayIcon is set. Any exception
    /// during setup disposes whatever tray objects were created.
    /// </summary>
    private void InitializeSystemTray()
    {
        if (_trayIcon is not null) return;

        try
        {
            var logoPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "ixveza_tray.ico");
            if (File.Exists(logoPath))
            {
                // The icon size is the larger small-icon dimension times 3, rounded, then clamped
                // to 32–128. For example, 16 gives 48, 24 gives 72, and 48 gives 144, which is
                // clamped to 128.
                int trayIconSize = Math.Clamp((int)Math.Round(Math.Max(WinForms.SystemInformation.SmallIconSize.Width, WinForms.SystemInformation.SmallIconSize.Height) * 3.0, MidpointRounding.AwayFromZero), 32, 128);
                _ownedTrayIcon = new Icon(logoPath, trayIconSize, trayIconSize);
            }

            var menu = new WinForms.ContextMenuStrip();
            _trayOpenMenuItem = new WinForms.ToolStripMenuItem();
            _traySettingsMenuItem = new WinForms.ToolStripMenuItem();
            _trayExitMenuItem = new WinForms.ToolStripMenuItem();
            _trayOpenMenuItem.Font = new Font(_trayOpenMenuItem.Font, System.Drawing.FontStyle.Bold);
            // WinForms menu events are posted to the WPF Dispatcher with BeginInvoke, so restore,
            // settings and exit run as queued work on the window's thread.
            _trayOpenMenuItem.Click += (_, _) => Dispatcher.BeginInvoke(new Action(RestoreFromSystemTray));
            _traySettingsMenuItem.Click += (_, _) => Dispatcher.BeginInvoke(new Action(() => { RestoreFromSystemTray(); ShowPage("settings"); }));
            _trayExitMenuItem.Click += (_, _) => Dispatcher.BeginInvoke(new Action(ConfirmExitFromSystemTray));
            menu.Items.Add(_trayOpenMenuItem);
            menu.Items.Add(_traySettingsMenuItem);
            menu.Items.Add(new WinForms.ToolStripSeparator());
            menu.Items.Add(_trayExitMenuItem);

            // Falls back to the stock application icon when the bundled .ico file is missing.
            _trayIcon = new WinForms.NotifyIcon
            {
                Icon = _ownedTrayIcon ?? SystemIcons.Application,
                Text = "IXVEZA Basic UZSC TEST",
                ContextMenuStrip = menu,
                Visible = true
            };
            // Only a left click restores the window. Other buttons, such as the right button that
            // opens the context menu, are ignored here.
            _trayIcon.MouseClick += (_, args) =>
            {
                if (args.Button == System.Windows.Forms.MouseButtons.Left)
                    Dispatcher.BeginInvoke(new Action(RestoreFromSystemTray));
            };
            _trayIcon.DoubleClick += (_, _) => Dispatcher.BeginInvoke(new Action(RestoreFromSystemTray));
            RefreshSystemTrayText();
        }
        catch
        {
            DisposeSystemTray();
        }
    }

    /// <summary>
    /// Updates each menu item's text only if that item exists, so this can run before or after
    /// InitializeSystemTray. The tray tooltip is always set to the same fixed text.
    /// </summary>
    private void RefreshSystemTrayText()
    {
        if (_trayOpenMenuItem is not null) _trayOpenMenuItem.Text = L("TrayOpenApp");
        if (_traySettingsMenuItem is not null) _traySettingsMenuItem.Text = L("Settings");
        if (_trayExitMenuItem is not null) _trayExitMenuItem.Text = L("TrayExitApp");
        if (_trayIcon is not null) _trayIcon.Text = "IXVEZA Basic UZSC TEST";
    }
}
