/*
 * Manages the life of a remote session in the main window. Incoming connection, resume and
 * device-registration requests are checked and shown to the user for consent on the dispatcher.
 * Accepted sessions are attached, their relay or direct route is kept in step with the window's
 * active-route fields, and their file, clipboard, chat and telemetry events are wired to the UI.
 * For a controlled session, a floating indicator and a chat window are shown, and both are closed
 * and replaced each time a new session attaches. Route state is appended to a trace log. A
 * network-path signature is built from live interfaces so that address changes can trigger a
 * re-evaluation.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Linq;
using System.Net.NetworkInformation;
using IXVEZA.Networking;
using IXVEZA.Models;
using IXVEZA.Remote;
using IXVEZA.Services;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Threading;
using System.Text.Json;
using System.Collections.Generic;

namespace IXVEZA;

public partial class MainWindow : Window
{
/// <summary>
/// Syncs route state between the session and the window fields. A non-relay session resets the
/// active route to direct. A relay session that carries its own endpoint overwrites the active
/// relay fields. A relay session without an endpoint instead receives the window's current relay
/// route, so the two sides end up agreeing.
/// </summary>
private void SyncActiveRouteFromSession(RemoteSession session)
{
    // The comparison ignores case, so "Relay" also counts as relay. A null or any other transport
    // kind takes the direct branch.
    if (!string.Equals(session.TransportKind, "relay", StringComparison.OrdinalIgnoreCase))
    {
        SetActiveDirectAssignment();
        TraceRouteState("session-attached-direct", session);
        return;
    }

    // Set before the endpoint checks, so the kind stays "relay" even when neither the session nor
    // the window knows a relay endpoint.
    _activeTransportKind = "relay";

    // When the session carries its own relay endpoint, that endpoint becomes the active route. A
    // missing relay id is derived from host, port and protocol, and an empty protocol defaults to
    // "IXVEZA/2".
    if (!string.IsNullOrWhiteSpace(session.RelayHost) && session.RelayPort > 0)
    {
        _activeRelayId = !string.IsNullOrWhiteSpace(session.RelayId)
            ? session.RelayId.Trim()
            : ResolveRelayId(new RelayAssignment
            {
                Host = session.RelayHost,
                Port = session.RelayPort,
                Protocol = session.RelayProtocol
            });
        _activeRelayHost = session.RelayHost?.Trim() ?? "";
        _activeRelayPort = session.RelayPort;
        _activeRelayProtocol = string.IsNullOrWhiteSpace(session.RelayProtocol) ? "IXVEZA/2" : session.RelayProtocol.Trim();
    }
    else if (!string.IsNullOrWhiteSpace(_activeRelayHost) && _activeRelayPort > 0)
    {
        // Used when the session has no endpoint of its own but an earlier assignment already
        // filled the active relay fields. The same "IXVEZA/2" protocol default is applied when
        // writing back into the session.
        session.SetRelayRouteInfo(
            _activeRelayId,
            _activeRelayHost,
            _activeRelayPort,
            string.IsNullOrWhiteSpace(_activeRelayProtocol) ? "IXVEZA/2" : _activeRelayProtocol);
    }

    TraceRouteState("session-attached-relay", session);
    // The diagnostics refresh is queued on the dispatcher rather than run inline, so this method
    // returns without waiting for the UI update.
    Dispatcher.BeginInvoke(new Action(RefreshConnectionDiagnosticsUi));
}

    /// <summary>
    /// Writes one pipe-separated record of the active, selected and session route fields to the
    /// trace file. Every exception inside is swallowed, so a failed write or a failed directory
    /// creation never interrupts session handling.
    /// </summary>
    private void TraceRouteState(string eventName, RemoteSession? session = null)
    {
        try
        {
            // The folder is recreated on each call, so tracing resumes even if the directory was
            // removed while the app runs.
            var folder = Path.GetDirectoryName(_routeTracePath);
            if (!string.IsNullOrWhiteSpace(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // With no session argument, the trace describes the current session field, which may
            // itself be null and is then logged as "null".
            var routeSession = session ?? _session;
            var line =
                $"{DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss.fff zzz} | {eventName} | " +
                $"activeKind={SafeTrace(_activeTransportKind)} | activeRelayId={SafeTrace(_activeRelayId)} | " +
                $"activeHost={SafeTrace(_activeRelayHost)} | activePort={_activeRelayPort} | activeProtocol={SafeTrace(_activeRelayProtocol)} | " +
                $"selectedRelayId={SafeTrace(_selectedRelayId)} | selectedHost={SafeTrace(_selectedRelayHost)} | selectedPort={_selectedRelayPort} | selectedProtocol={SafeTrace(_selectedRelayProtocol)} | " +
                $"session={(routeSession == null ? "null" : "present")} | sessionKind={SafeTrace(routeSession?.TransportKind)} | " +
                $"sessionRelayId={SafeTrace(routeSession?.RelayId)} | sessionHost={SafeTrace(routeSession?.RelayHost)} | sessionPort={routeSession?.RelayPort ?? 0} | " +
                $"sessionProtocol={SafeTrace(routeSession?.RelayProtocol)} | socketPeer={SafeTrace(routeSession?.TransportRemoteEndPoint)}";

            // The size cap passed here is 2 × 1024 × 1024 = 2,097,152 bytes.
            LogFileService.AppendLine(_routeTracePath, line, maxBytes: 2L * 1024L * 1024L);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Keeps each value on one log line. CR and LF become spaces, the result is trimmed and cut to
    /// 160 characters, and null becomes "". For example, "a\r\nb " becomes "a  b".
    /// </summary>
    private static string SafeTrace(string? value)
    {
        var normalized = value?.Replace("\r", " ")?.Replace("\n", " ")?.Trim() ?? "";
        return normalized.Length <= 160 ? normalized : normalized.Substring(0, 160);
    }

/// <summary>
/// Can be called repeatedly: once a discovery service is running, it returns immediately. The field
/// is assigned only after StartAsync succeeds. On failure the new instance is disposed and the
/// exception rethrown, leaving _discovery null so a later call can try again.
/// </summary>
private async Task StartLanDiscoveryAsync()
{
    if (_discovery != null)
    {
        return;
    }

    var discovery = new LanDiscoveryService(_deviceId, _deviceName, TcpPort, "Basic");

    discovery.PeerSeen += peer =>
    {
        // PeerSeen can be raised away from the UI thread. Dispatcher.Invoke runs UpsertPeer on the
        // UI thread and blocks the raising thread until it finishes.
        Dispatcher.Invoke(() => UpsertPeer(peer));
    };

    try
    {
        await discovery.StartAsync();
        _discovery = discovery;
        // The presence timer starts only once discovery is actually running.
        _peerPresenceTimer.Start();
    }
    catch
    {
        await discovery.DisposeAsync();
        throw;
    }
}
    /// <summary>
    /// Stops the presence timer first. The field is cleared before the await, so nothing else picks
    /// up the instance being disposed. Disposal errors are ignored, and the peer list is cleared in
    /// every case.
    /// </summary>
    private async Task StopLanDiscoveryAsync()
    {
        _peerPresenceTimer.Stop();
        var discovery = _discovery;
        _discovery = null;

        if (discovery != null)
        {
            try
            {
                await discovery.DisposeAsync();
            }
            catch
            {
            }
        }

        _peers.Clear();
    }

    /// <summary>
    /// Runs on the dispatcher and returns true when a resume is accepted. With a live session, the
    /// request must come to the controlled side, the remote must not have asked to disconnect, and
    /// the credential must match that session's remote id and recovery token. With no session, it
    /// must match a pending reconnect expectation. On success, a new reconnect window is armed.
    /// </summary>
    private Task<bool> TryResumeControlledSessionAsync(string sourceId, string token)
    {
        return Dispatcher.InvokeAsync(() =>
        {
            // This flag is set when the user presses disconnect on the indicator, so a deliberate
            // disconnect is never resumed automatically.
            if (_suppressAutomaticRecovery || !_settings.AllowApprovalRequests)
            {
                return false;
            }

            var session = _session;
            if (session != null)
            {
                var authenticated = !_isController &&
                                    !session.RemoteRequestedDisconnect &&
                                    RecoveryCredential.Matches(session.RemoteDeviceId, session.RecoveryToken, sourceId, token);
                if (!authenticated)
                {
                    return false;
                }

                // The session field is cleared before the old session is aborted, so the window no
                // longer treats it as current while it is torn down. The chat window and the
                // reconnecting indicator are updated first.
                _session = null;
                SetRecoveringRouteState();
                _activeSessionIndicatorWindow?.SetReconnecting(true);
                var recoveredChat = _sessionChatWindow;
                _sessionChatWindow = null;
                try { recoveredChat?.CloseFromSessionEnd(); } catch { }
                session.AbortForNetworkPathChange("authenticated-session-resume");
            }
            else
            {
                var fallbackAuthenticated = IsExpectedControlledReconnect(sourceId) &&
                                            RecoveryCredential.Matches(_reconnectExpectedSourceId, _reconnectExpectedToken, sourceId, token);
                if (!fallbackAuthenticated)
                {
                    return false;
                }
            }

            // The stored token is cleared while the source id is kept, and a new deadline of now
            // plus SessionRecoveryWindowSeconds is set.
            _reconnectExpectedToken = "";
            _reconnectExpectedSourceId = sourceId;
            // While this deadline has not passed, AskForConnectionAsync refuses new connection
            // requests without showing a prompt.
            _reconnectExpectedUntilUtc = DateTime.UtcNow.AddSeconds(SessionRecoveryWindowSeconds);

            // Each accepted resume gets its own cancellation source. The previous one is
            // cancelled, and the new one is passed to the expiry task, which is started without
            // being awaited.
            var cts = new CancellationTokenSource();
            var previous = _controlledRecoveryCts;
            _controlledRecoveryCts = cts;
            try { previous?.Cancel(); } catch { }
            _ = ExpireControlledReconnectAsync(sourceId, cts);
            return true;
        }).Task;
    }

    /// <summary>
    /// Returns false at once when approval requests are disabled. Otherwise it shows a modal prompt
    /// on the dispatcher. The settings, session and reconnect conditions are checked again after
    /// the dialog closes, because they can change while the dialog is open.
    /// </summary>
    private Task<bool> AskForConnectionAsync(ConnectRequestData request)
    {
        if (!_settings.AllowApprovalRequests)
        {
            return Task.FromResult(false);
        }

        return Dispatcher.InvokeAsync(() =>
        {
            // A request is refused without prompting if a prompt is already open, a session
            // exists, or the reconnect window is still running.
            if (_localApprovalPending || !_settings.AllowApprovalRequests || _session != null || DateTime.UtcNow <= _reconnectExpectedUntilUtc)
            {
                return false;
            }

            var title = L("ConnectionRequestTitle");
            var body = L(
                "ConnectionRequestBody",
                request.DeviceName,
                DeviceIdentity.Pretty(request.DeviceId));

            // The notice about system and media sound is Turkish when the language setting is "tr"
            // and English otherwise.
            body += string.Equals(_settings.Language, "tr", StringComparison.OrdinalIgnoreCase)
                ? "\n\nBağlantı izni, istenirse sistem ve medya seslerini de kapsar. Mikrofon paylaşılmaz."
                : "\n\nDesktop permission includes system and media sounds on request. No microphone access.";

            // Blocks a second prompt while this modal dialog is open. The finally clause resets
            // the flag even if the dialog throws.
            _localApprovalPending = true;

            try
            {
                return ModernDialogWindow.ShowConfirm(
                    this,
                    title,
                    body,
                    L("Allow"),
                    L("Reject"),
                    "?",
                    alwaysOnTop: true) && _settings.AllowApprovalRequests && _session == null && DateTime.UtcNow > _reconnectExpectedUntilUtc;
            }
            finally
            {
                _localApprovalPending = false;
            }
        }).Task;
    }


    /// <summary>
    /// Non-digit characters are stripped from both the claimed and the authenticated ids. The
    /// request goes on only if the claim has exactly 9 digits and equals the authenticated id. For
    /// example, "123 456 789" and "123456789" both reduce to "123456789" and match.
    /// </summary>
    private async Task<DeviceRegistrationResponseData> AskForDeviceRegistrationAsync(DeviceRegistrationRequestData request, string authenticatedRemoteId)
    {
        var claimed = new string((request.RequesterDeviceId ?? "").Where(char.IsDigit).ToArray());
        var authenticated = new string((authenticatedRemoteId ?? "").Where(char.IsDigit).ToArray());
        if (claimed.Length != 9 || claimed != authenticated)
        {
            return new DeviceRegistrationResponseData { Approved = false, Message = "identity_mismatch" };
        }

        // The consent dialog runs on the UI thread. Unlike the connection prompt, it is not forced
        // to stay on top.
        var approved = await Dispatcher.InvokeAsync(() =>
        {
            var name = string.IsNullOrWhiteSpace(request.RequesterDeviceName) ? "IXVEZA Advanced" : request.RequesterDeviceName.Trim();
            var id = DeviceIdentity.Pretty(request.RequesterDeviceId);
            var isTurkish = LocalizationService.CurrentLanguage.Equals("tr", StringComparison.OrdinalIgnoreCase);
            var title = isTurkish
                ? "Cihaz Kaydı ve İzleme İzni"
                : "Device registration and monitoring permission";
            var body = isTurkish
                ? $"{name} ({id}) bu bilgisayarı kaydetmek istiyor.\n\nİzin verirseniz yetkili kişi, aktif ekran bağlantısı olmadan sistem sağlığı, çalışan işlemler, temel ağ bilgilerini, donanım ve işletim sistemi envanterini (işlemci, RAM, disk, anakart, ağ kartları) ve Windows hata/uyarı olay kayıtlarını görüntüleyebilir.\n\nBu izin ekran kontrolü, işlem sonlandırma, dosya erişimi veya komut çalıştırma yetkisi VERMEZ. İzleme iznini daha sonra iptal edebilirsiniz.\n\nKaydı onaylıyor musunuz?"
                : $"{name} ({id}) requests device registration.\n\nAllowing this request enables the approved technician to read system health, running processes, hardware and operating system inventory (CPU, memory, disks, motherboard, network adapters), basic network information and Windows warning/error event logs without an active desktop session.\n\nIt does NOT grant screen control, process termination, file access or command execution. Monitoring access can be revoked later.\n\nApprove registration?";
            return ModernDialogWindow.ShowConfirm(
                this,
                title,
                body,
                isTurkish ? "İzin Ver" : "Allow",
                isTurkish ? "Reddet" : "Reject",
                "▣",
                alwaysOnTop: false);
        });

        // Enrollment runs only after the user approves. A refusal returns the message "rejected"
        // without contacting the enrollment service.
        return approved
            ? await EnrollAdvancedAndRefreshAsync(request)
            : new DeviceRegistrationResponseData { Approved = false, Message = "rejected" };
    }

    /// <summary>
    /// Passes this device's id together with the requester's client SHA-256, id and name to the
    /// enrollment service. The visible list is rebuilt on the UI thread only when enrollment is
    /// approved. The service result is returned either way.
    /// </summary>
    private async Task<DeviceRegistrationResponseData> EnrollAdvancedAndRefreshAsync(DeviceRegistrationRequestData request)
    {
        var result = await ManagementOwnerEnrollmentService.EnrollAsync(_deviceId, request.ManagementClientSha256, request.RequesterDeviceId, request.RequesterDeviceName);
        if (result.Approved)
        {
            await Dispatcher.InvokeAsync(RefreshAdvancedEnrollmentList);
        }
        return result;
    }

    /// <summary>
    /// Rebuilds the enrollment card list from a fresh snapshot. It does nothing if the panel has
    /// not been created.
    /// </summary>
    private void RefreshAdvancedEnrollmentList()
    {
        if (AdvancedEnrollmentListPanel == null)
        {
            return;
        }

        var isTurkish = string.Equals(LocalizationService.CurrentLanguage, "tr", StringComparison.OrdinalIgnoreCase);
        // The old cards are cleared before the snapshot is read, so on a read error the list is
        // empty and only the "unavailable" summary is shown.
        AdvancedEnrollmentListPanel.Children.Clear();
        AdvancedEnrollmentCardTitleText.Text = isTurkish
            ? "Kayıtlı Advanced Bilgisayarlar"
            : "Registered Advanced computers";
        AdvancedEnrollmentPrivacyText.Text = isTurkish
            ? "Onay verdiğiniz Advanced bilgisayarlar; donanım/envanter, sistem sağlığı, çalışan işlemler, temel ağ durumu ve Windows uyarı/hata kayıtlarını salt okunur olarak görüntüleyebilir. Bu kayıt ekranınızı görme veya kontrol etme, dosya erişimi ya da komut çalıştırma izni vermez. Uzak masaüstü bağlantısı ayrıca bağlantı onayınıza veya etkinleştirdiğiniz kalıcı şifreye bağlıdır."
            : "Approved Advanced computers can read hardware inventory, system health, running processes, basic network status and Windows warning/error logs. Registration does NOT permit screen viewing/control, file access or commands. Desktop access still requires your approval or permanent-password access you enabled.";

        var snapshot = AdvancedEnrollmentReader.Read();
        // A read error is reported as "unavailable" rather than "none enrolled", because an
        // unreadable store does not show that no access was approved.
        if (!string.IsNullOrEmpty(snapshot.Error))
        {
            AdvancedEnrollmentSummaryText.Text = isTurkish
                ? "Kayıt bilgileri şu anda okunamıyor. Bu, izin bulunmadığı anlamına gelmez."
                : "Registration details are unavailable. This does not mean access is unapproved.";
            return;
        }

        AdvancedEnrollmentSummaryText.Text = snapshot.Items.Count == 0
            ? (isTurkish ? "Henüz kayıtlı Advanced bilgisayar bulunamadı." : "No Advanced computers are enrolled yet.")
            : (isTurkish ? $"Kayıtlı Advanced bilgisayar: {snapshot.Items.Count}" : $"Enrolled Advanced computers: {snapshot.Items.Count}");

        foreach (var item in snapshot.Items)
        {
            // One card is built per enrolled item. FindResource throws if any of these brush keys
            // is missing from the resources.
            var card = new Border
            {
                Background = (Brush)FindResource("InputSurfaceBrush"),
                BorderBrush = (Brush)FindResource("BorderBrushApp"),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(12, 9, 12, 9),
                Margin = new Thickness(0, 0, 0, 7)
            };

            var content = new StackPanel();
            content.Children.Add(new TextBlock
            {
                Text = item.IsLegacy
                    ? (isTurkish ? "Önceki Advanced kaydı — bilgisayar adı bilinmiyor" : "Legacy Advanced enrollment — device name unavailable")
                    : item.DeviceName,
                FontWeight = FontWeights.SemiBold,
                Foreground = (Brush)FindResource("TextPrimaryBrush"),
                TextWrapping = TextWrapping.Wrap
            });
            content.Children.Add(new TextBlock
            {
                Text = item.DeviceId != null && item.DeviceId.Length == 9
                    ? "IXVEZA ID: " + DeviceIdentity.Pretty(item.DeviceId)
                    : (isTurkish ? "Sertifika: " + item.FingerprintShort + " (eski kayıt)" : "Certificate: " + item.FingerprintShort + " (legacy)"),
                Foreground = (Brush)FindResource("TextSecondaryBrush"),
                FontSize = 11,
                Margin = new Thickness(0, 3, 0, 0),
                TextWrapping = TextWrapping.Wrap
            });

            card.Child = content;
            AdvancedEnrollmentListPanel.Children.Add(card);
        }
    }

    /// <summary>
    /// The owner-security lease is held for the whole method and released when the controlled loop
    /// ends or throws. On the UI thread, the session is attached as controlled, the indicator is
    /// shown and the window is minimized. After a 180 ms pause, the disconnect handler is wired and
    /// the loop runs.
    /// </summary>
    private async Task AcceptControlledSessionAsync(RemoteSession session)
{
    using var ownerSecurityLease = OwnerOnlyPasswordGuard.MarkControlledSession();
    await Dispatcher.InvokeAsync(() =>
    {
        _isController = false;
        ClearControlledReconnectExpectation(session.RemoteDeviceId);
        AttachSession(session);

        RefreshPermanentPasswordUiOwnerGuard();

        ShowControlledSessionIndicator(session);

        _minimizedForControlledSession = true;
        WindowState = WindowState.Minimized;
    });

    await Task.Delay(180);

    // Subscribed after attachment and before the loop starts. The handler is queued on the
    // dispatcher, so it runs on the UI thread.
    session.Disconnected += () => Dispatcher.BeginInvoke(new Action(() => HandleControlledSessionDisconnected(session)));

    await session.RunControlledLoopAsync();
    }

    /// <summary>
    /// Makes the given session current. The previous direct telemetry recorder is ended with
    /// "route_change", the owner's file, printing and command permissions are applied, the route is
    /// synced with a trace before and after, a chat window is created, and session events are wired
    /// to UI updates.
    /// </summary>
    private void AttachSession(RemoteSession session)
    {
        try { _directTelemetryRecorder?.End("route_change"); } catch { }
        _directTelemetryRecorder = null;
        _session = session;
        session.AllowRemoteFileOperations = _settings.AllowRemoteFileTransfer;
        session.UpdateOwnerEndpointPermissions(_settings.AllowRemotePrinting, _settings.AllowRemoteCommands);
        if (_isController && !string.Equals(session.TransportKind, "relay", StringComparison.OrdinalIgnoreCase))
        {
            // Telemetry recording starts only on the controller side of a non-relay session. A
            // failure leaves the recorder null.
            try { _directTelemetryRecorder = DirectTelemetryRecorder.TryStart(_deviceId, session.RemoteDeviceId, session.TransportRemoteEndPoint); } catch { }
        }
        if (_directTelemetryRecorder != null)
        {
            _directTelemetryRecorder.NotifyCoreOpenAndPeerAsync(session);
        }
        else if (!_isController && !string.Equals(session.TransportKind, "relay", StringComparison.OrdinalIgnoreCase))
        {
            session.DirectTelemetrySessionReceived += sid => _ = DirectTelemetryCoreBridge.ConfirmAsync(sid, _deviceId);
        }
        TraceRouteState("attach-session-before-sync", session);
        SyncActiveRouteFromSession(session);
        TraceRouteState("attach-session-after-sync", session);
        InitializeSessionCommunication(session);

        // The session's remote device id is captured as the authenticated identity that the
        // requester's claimed id is compared against.
        session.DeviceRegistrationRequested += request => AskForDeviceRegistrationAsync(request, session.RemoteDeviceId);

        // File and clipboard events are queued with BeginInvoke, so the session's thread does not
        // wait for the UI to apply them.
        session.FileListReceived += data =>
        {
            Dispatcher.BeginInvoke(new Action(() => ApplyRemoteList(data)));
        };

        session.FileThumbnailReceived += data =>
        {
            Dispatcher.BeginInvoke(new Action(() => ApplyRemoteThumbnail(data)));
        };

        session.FileTransferProgress += data =>
        {
            Dispatcher.BeginInvoke(new Action(() => UpdateTransferProgress(data)));
        };

        session.FileTransferError += message =>
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                TransferStatusText.Text = message;
                ShowInfoDialog(message, "IXVEZA", "!");
            }));
        };

        session.FileReceived += path =>
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                TransferStatusText.Text = L("FileReceived", path);
                TransferProgressBar.Value = 100;
                TransferPercentText.Text = "100%";
            }));
        };

        session.ClipboardTextReceived += text =>
        {
            Dispatcher.BeginInvoke(new Func<Task>(async () =>
            {
                await ApplyRemoteClipboardTextAsync(text);
            }));
        };

        session.ClipboardBinaryReceived += data =>
        {
            Dispatcher.BeginInvoke(new Func<Task>(async () =>
            {
                await ApplyRemoteClipboardBinaryAsync(data);
            }));
        };
    }


    /// <summary>
    /// Closes any earlier chat window, ignoring errors, and creates a new one bound to this
    /// session. A blank remote name is shown as "IXVEZA". The unread handler keeps the counters on
    /// the indicator and the remote window in step.
    /// </summary>
    private void InitializeSessionCommunication(RemoteSession session)
    {
        var oldChat = _sessionChatWindow;
        _sessionChatWindow = null;
        if (oldChat != null)
        {
            try { oldChat.CloseFromSessionEnd(); } catch { }
        }

        var remoteName = string.IsNullOrWhiteSpace(session.RemoteDeviceName)
            ? "IXVEZA"
            : session.RemoteDeviceName;
        var chat = new SessionChatWindow(session, remoteName, _currentLanguage, _settings.ChatNotificationSoundEnabled);
        chat.UnreadCountChanged += SessionChatWindow_UnreadCountChanged;
        _sessionChatWindow = chat;
    }

    private void SessionChatWindow_UnreadCountChanged(int count)
    {
        Dispatcher.BeginInvoke(new Action(() =>
        {
            _activeSessionIndicatorWindow?.SetUnreadCount(count);
            _remoteSessionWindow?.SetChatUnreadCount(count);
        }));
    }

    /// <summary>
    /// Opening the chat resets the unread badge on both the indicator and the remote session window
    /// to 0.
    /// </summary>
    private void OpenSessionChat()
    {
        var chat = _sessionChatWindow;
        if (chat == null)
        {
            return;
        }

        chat.ShowChat();
        _activeSessionIndicatorWindow?.SetUnreadCount(0);
        _remoteSessionWindow?.SetChatUnreadCount(0);
    }
/// <summary>
/// Replaces any existing indicator. The field is cleared before the old window is closed. The new
/// indicator is seeded with the chat window's current unread count, so messages that arrived
/// earlier still show.
/// </summary>
private void ShowControlledSessionIndicator(RemoteSession session)
    {
        var oldIndicator = _activeSessionIndicatorWindow;
        _activeSessionIndicatorWindow = null;
        if (oldIndicator != null)
        {
            try { oldIndicator.CloseFromSessionEnd(); } catch { }
        }

        var remoteName = string.IsNullOrWhiteSpace(session.RemoteDeviceName) ? "IXVEZA" : session.RemoteDeviceName;
        var remoteId = string.IsNullOrWhiteSpace(session.RemoteDeviceId)
            ? ""
            : DeviceIdentity.Pretty(session.RemoteDeviceId);

        var indicator = new ActiveSessionIndicatorWindow(remoteName, remoteId, _currentLanguage);
        indicator.ChatRequested += ActiveSessionIndicator_ChatRequested;
        indicator.DisconnectRequested += ActiveSessionIndicator_DisconnectRequested;
        indicator.SetUnreadCount(_sessionChatWindow?.UnreadCount ?? 0);
        _activeSessionIndicatorWindow = indicator;
        indicator.Show();
    }

    private void ActiveSessionIndicator_ChatRequested(object? sender, EventArgs e)
    {
        OpenSessionChat();
    }

    /// <summary>
    /// Sets the suppression flag first, so TryResumeControlledSessionAsync refuses any resume
    /// afterwards. It then cancels recovery work, ignores disconnect errors and always ends the
    /// session UI.
    /// </summary>
    private async void ActiveSessionIndicator_DisconnectRequested(object? sender, EventArgs e)
    {
        _suppressAutomaticRecovery = true;
        CancelRecoveryOperations();
        var session = _session;
        if (session != null)
        {
            try { await session.DisconnectAsync(); } catch { }
        }
        EndSessionUi();
    }

    /// <summary>
    /// The window handle exists once SourceInitialized fires. Two message hooks are added, and
    /// AddClipboardFormatListener registers the window for clipboard-update messages.
    /// </summary>
    private void MainWindow_SourceInitialized(object? sender, EventArgs e)
    {
        var hwnd = new WindowInteropHelper(this).Handle;
        ApplyCompactWindowRegion(hwnd);
        _clipboardHwndSource = HwndSource.FromHwnd(hwnd);
        _clipboardHwndSource?.AddHook(ClipboardWindowProc);
        _clipboardHwndSource?.AddHook(MainWindowHitTestProc);

        AddClipboardFormatListener(hwnd);
    }

    /// <summary>
    /// Builds a string that identifies the current network path. For each interface that is up, not
    /// loopback or tunnel, and has a usable gateway, it adds an entry of the form
    /// "id|gateways|ipv4". Every list and the final entry set are sorted ordinally, so an unchanged
    /// network gives the same string. Any failure returns an empty string.
    /// </summary>
    private static string BuildActiveNetworkPathSignature()
    {
        try
        {
            var items = new List<string>();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up)
                    continue;
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                    nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                    continue;

                // An interface whose IP properties cannot be read is skipped rather than failing
                // the whole signature.
                System.Net.NetworkInformation.IPInterfaceProperties props;
                try { props = nic.GetIPProperties(); }
                catch { continue; }

                var gateways = props.GatewayAddresses
                    .Select(g => g.Address)
                    .Where(a => a != null && !System.Net.IPAddress.IsLoopback(a) && !a.Equals(System.Net.IPAddress.Any) && !a.Equals(System.Net.IPAddress.IPv6Any))
                    .Select(a => a!.ToString())
                    .Where(v => !string.IsNullOrWhiteSpace(v))
                    .OrderBy(v => v, StringComparer.Ordinal)
                    .ToArray();

                // Adapters with no usable gateway are left out, so adapters without a route out do
                // not change the signature.
                if (gateways.Length == 0)
                    continue;

                var ipv4 = props.UnicastAddresses
                    .Select(u => u.Address)
                    .Where(a => a != null && a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    .Where(a => !System.Net.IPAddress.IsLoopback(a))
                    .Select(a => a!.ToString())
                    .Where(v => !string.IsNullOrWhiteSpace(v))
                    .OrderBy(v => v, StringComparer.Ordinal)
                    .ToArray();

                items.Add($"{nic.Id}|{string.Join(",", gateways)}|{string.Join(",", ipv4)}");
            }

            items.Sort(StringComparer.Ordinal);
            return string.Join(";", items);
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Both network change events only queue a re-evaluation and do no other work in the handler
    /// itself.
    /// </summary>
    private void NetworkChange_NetworkAddressChanged(object? sender, EventArgs e)
    {
        QueueNetworkPathReevaluation();
    }

    private void NetworkChange_NetworkAvailabilityChanged(object? sender, NetworkAvailabilityEventArgs e)
    {
        QueueNetworkPathReevaluation();
    }
}
