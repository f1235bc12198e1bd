/*
 * Handles window startup, the device identity and the signaling path that accepts incoming
 * connections through a relay. The constructor loads the identity, password, settings and control
 * states. The Loaded handler then starts signaling, creates and starts the ConnectionHost, and
 * only after that attaches the signaling events and starts its background loops. Each incoming
 * signaling request goes to a background worker that allows one relay accept at a time and either
 * rejects it, accepts it as an automatic recovery, or accepts it normally. The Set/Clear route
 * methods keep the shared active-route fields, trace each change and queue a diagnostics refresh
 * on the dispatcher.
 */
using Microsoft.Win32;
using System.IO;
using System.IO.Pipes;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Forms;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;
using ComboBox = System.Windows.Controls.ComboBox;
using Cursors = System.Windows.Input.Cursors;
using DataFormats = System.Windows.DataFormats;
using DataObject = System.Windows.DataObject;
using Forms = System.Windows.Forms;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MessageBox = System.Windows.MessageBox;
using Size = System.Windows.Size;
using StringComparison = System.StringComparison;
using TextBox = System.Windows.Controls.TextBox;
using IXVEZA.Models;
using IXVEZA.Networking;
using IXVEZA.Services;
using IXVEZA.Remote;

namespace IXVEZA;

public partial class MainWindow
{
    private readonly System.Collections.ObjectModel.ObservableCollection<PeerDevice> _peers = new();
    private readonly System.Collections.ObjectModel.ObservableCollection<FileEntryData> _localFiles = new();
    private readonly System.Collections.ObjectModel.ObservableCollection<FileEntryData> _remoteFiles = new();
    private readonly UpdateService _updateService = new();
    /// <summary>
    /// Set together with the token and the deadline below when a controlled session is handed over.
    /// A reconnect from this source counts as expected only while DateTime.UtcNow is at or before
    /// _reconnectExpectedUntilUtc, so MinValue means no reconnect is expected.
    /// </summary>
    private string _reconnectExpectedSourceId = "";
    private string _reconnectExpectedToken = "";
    private DateTime _reconnectExpectedUntilUtc = DateTime.MinValue;
    private string _recoveryTargetId = "";
    private string _recoveryTargetName = "";
    private string _recoveryAuthMode = "approval";
    private string _recoveryDirectIp = "";
    /// <summary>
    /// Baseline path signature. It is captured in the constructor before the NetworkChange handlers
    /// are attached, so the first change event has something to compare against.
    /// </summary>
    private string _networkPathSignature = "";
    private DateTime _lastNetworkPathRecoveryUtc = DateTime.MinValue;

    // Persistent transport summary shown in the main window and used by indicator refreshes.
    private string _activeRemoteDeviceName = "";
    private string _activeRemoteDeviceId = "";
    /// <summary>
    /// In this file it is "relay", "direct", "reconnecting", or empty when no route is active.
    /// </summary>
    private string _activeTransportKind = "";
    private string _activeRelayId = "";
    private string _activeRelayHost = "";
    private string _activeRelayProtocol = "";
    /// <summary>
    /// The relay that diagnostics report as the current choice. SetSelectedRelayAssignment writes
    /// these fields, and RefreshSelectedRelayAsync blanks them when relay use is off or the lookup
    /// fails.
    /// </summary>
    private string _selectedRelayId = "";
    private string _selectedRelayHost = "";
    private string _selectedRelayProtocol = "";
    private string _selectedRelayRegion = "";
    /// <summary>
    /// Route transitions are traced here under the per-user local application data folder.
    /// </summary>
    private readonly string _routeTracePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA",
        "diagnostics",
        "route-state.log");
    /// <summary>
    /// Stays true for the whole constructor and is cleared as its last step, while the controls are
    /// filled from settings.
    /// </summary>
    private bool _initializingUi = true;
    private int _selectedSupportAmount = 100;
    private readonly Dictionary<DependencyObject, double> _languageFontBaseSizes = new();
    private string _currentLanguage = "tr";
    private string _localPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
    private string _remotePath = "";
    private DateTime _suppressClipboardUntilUtc = DateTime.MinValue;
    /// <summary>
    /// Configured in the constructor with a one-second interval and a tick handler, but not started
    /// there.
    /// </summary>
    private readonly System.Windows.Threading.DispatcherTimer _peerPresenceTimer = new();
    /// <summary>
    /// Read once at construction. It decides both the hidden start in the constructor and the tray
    /// hiding in Loaded.
    /// </summary>
    private readonly bool _startedByWindows = App.StartedByWindows;

    public MainWindow()
    {
        InitializeComponent();
        InitializeLayoutEvents();
        // Every IPv4 octet box gets the same paste handler, so a full address can be pasted into
        // any one of them.
        foreach (var box in GetIpv4AddressBoxes())
        {
            DataObject.AddPastingHandler(box, DirectAddress_Pasting);
        }
        // An autostarted window is created invisible: not activated, not in the taskbar, minimized
        // and fully transparent. MainWindow_Loaded later hides it to the tray and restores its
        // opacity.
        if (_startedByWindows)
        {
            ShowActivated = false;
            ShowInTaskbar = false;
            WindowState = WindowState.Minimized;
            Opacity = 0;
        }
        ApplyCompactWindowMode();
        // A stored signaling identity takes priority over the local generated id.
        _deviceId = SignalingIdentityStore.TryLoad()?.DeviceId ?? DeviceIdentity.GetOrCreateId();
        // The id is persisted only when it holds exactly nine digits, the same length check used
        // everywhere in this file.
        if (DigitsOnly(_deviceId).Length == 9)
        {
            DeviceIdentity.SaveId(_deviceId);
        }
        _deviceName = Environment.MachineName;
        // A new temporary password and credential are made for each window, so the temporary
        // password changes on every launch.
        _temporaryPassword = CreateTemporaryPassword();
        _temporaryCredential = PasswordAuthService.CreateCredential("temporary", _temporaryPassword, 180000);
        _settings = SettingsService.Load();
        StartupService.TryApply(_settings.StartWithWindows);
        PopulateLanguageComboBox();
        ApplyEditionLayout();

        MyDeviceIdText.Text = DeviceIdentity.Pretty(_deviceId);
        MyDeviceNameText.Text = _deviceName;
        TemporaryPasswordText.Text = _temporaryPassword;
        UpdateDeviceIdParts();

        LocalFilesList.ItemsSource = _localFiles;
        RemoteFilesList.ItemsSource = _remoteFiles;
        UpdateActiveSessionsUi();

        LoadLocalDirectory(_localPath);
        // These controls are set while _initializingUi is still true. Language and theme are
        // applied after the values are in place.
        SetComboByTag(LanguageComboBox, _settings.Language);
        SetComboByTag(ThemeComboBox, _settings.Theme);
        ApplyFileViewMode(LocalFilesList, _settings.LocalFileViewMode);
        ApplyFileViewMode(RemoteFilesList, _settings.RemoteFileViewMode);
        AutomaticUpdatesCheckBox.IsChecked = _settings.AutomaticUpdatesEnabled;
        StartWithWindowsCheckBox.IsChecked = _settings.StartWithWindows;
        TrayMinimizeNotificationCheckBox.IsChecked = _settings.ShowTrayMinimizeNotification;
        ChatNotificationSoundCheckBox.IsChecked = _settings.ChatNotificationSoundEnabled;
        LosslessLanCheckBox.IsChecked = _settings.PreferLosslessLan;
        CurrentVersionValueText.Text = _updateService.CurrentVersion;
        UpdateStatusText.Text = string.IsNullOrWhiteSpace(IxvezaBuildInfo.UpdateRepository)
            ? L("UpdateNotConfigured")
            : L("UpdateReadyToCheck");
        PermanentPasswordEnabledCheckBox.IsChecked = _settings.PermanentPasswordEnabled;
        AllowApprovalRequestCheckBox.IsChecked = _settings.AllowApprovalRequests;
        AllowFileTransferAccessCheckBox.IsChecked = _settings.AllowRemoteFileTransfer;
        AllowRemotePrintingBasicCheckBox.IsChecked = _settings.AllowRemotePrinting;
        AllowRemoteCommandBasicCheckBox.IsChecked = _settings.AllowRemoteCommands;
        RefreshPermanentPasswordUi();
        PreferDirectConnectionCheckBox.IsChecked = _settings.Relay.PreferDirectConnection;
        AllowRelayFallbackCheckBox.IsChecked = _settings.Relay.AllowRelayFallback;
        LanDiscoveryEnabledCheckBox.IsChecked = _settings.Relay.EnableLanDiscovery;
        RefreshConnectionDiagnosticsUi();
        ApplyLanguage(_settings.Language);
        ApplyTheme(_settings.Theme);
        InitializeSystemTray();
        SetConnectionInputMode(false);

        // Direct mode starts in IPv4.
        SetDirectIpVersion(false);
        UpdateSupportAmountSelection();

        _peerPresenceTimer.Interval = TimeSpan.FromSeconds(1);
        _peerPresenceTimer.Tick += PeerPresenceTimer_Tick;

        SourceInitialized += MainWindow_SourceInitialized;
        Loaded += MainWindow_Loaded;
        SizeChanged += MainWindow_SizeChanged;
        Closing += MainWindow_Closing;
        Closed += MainWindow_Closed;
        // Taken before subscribing, so network events always have a previous signature to compare
        // with.
        _networkPathSignature = BuildActiveNetworkPathSignature();
        NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
        NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
        _initializingUi = false;
    }

    /// <summary>
    /// Six random bytes become six characters from a 32-symbol alphabet that leaves out I, O, 0 and
    /// 1. Since 256 divides evenly by 32, b % 32 gives every symbol the same chance. For example,
    /// byte 200 gives 200 % 32 = 8, which is 'J'.
    /// </summary>
    private static string CreateTemporaryPassword()
    {
        Span<byte> bytes = stackalloc byte[6];
        RandomNumberGenerator.Fill(bytes);
        const string alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        return new string(bytes.ToArray().Select(b => alphabet[b % alphabet.Length]).ToArray());
    }

    /// <summary>
    /// The temporary credential is always first, and the permanent one is added only when the
    /// settings produce one. ConnectionHost receives this method as a delegate, so each call reads
    /// the current settings.
    /// </summary>
    private IReadOnlyList<PasswordCredential> GetCurrentCredentials()
    {
        var credentials = new List<PasswordCredential> { _temporaryCredential };
        var permanent = PasswordAuthService.FromSettings(_settings);
        if (permanent != null)
        {
            credentials.Add(permanent);
        }

        return credentials;
    }

    /// <summary>
    /// The order matters. Signaling is initialized first, so _signaling exists before the host's
    /// ticket validator and the event hookups use it. The host is assigned and started before the
    /// signaling background loops begin, so a pending request finds a host. A SocketException from
    /// discovery or host startup shows an error and exits the application.
    /// </summary>
    private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
        if (_startedByWindows)
        {
            HideToSystemTray(showNotification: false);
            Opacity = 1;
        }
        else
        {
            // Centering is deferred to Loaded priority so it runs after layout has sized the
            // window.
            Dispatcher.BeginInvoke(new Action(CenterMainWindowOnCurrentScreen), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        await InitializeSignalingAsync();
        if (_settings.AutomaticUpdatesEnabled)
        {
            // The update check is fire-and-forget, so it does not delay host startup.
            _ = CheckForUpdatesAsync(false);
        }

        try
        {
            if (_settings.Relay.EnableLanDiscovery)
            {
                await StartLanDiscoveryAsync();
            }
            var activeHost = new ConnectionHost(
                TcpPort,
                _deviceId,
                _deviceName,
                GetCurrentCredentials);
            _host = activeHost;
            activeHost.ConnectionRequested += AskForConnectionAsync;
            activeHost.RecoveryRequested += TryResumeControlledSessionAsync;
            activeHost.SessionAccepted += AcceptControlledSessionAsync;
            // Without a signaling client, every IPv6 peer-to-peer ticket is refused.
            activeHost.Ipv6P2pTicketValidator = (ticket, source, target, sourcePin, targetPin, ct) =>
                _signaling?.ValidateIpv6P2pTicketAsync(ticket, source, target, sourcePin, targetPin, ct) ?? Task.FromResult(false);
            activeHost.Start();
            if (_signaling != null)
            {
                // The provider reads _host each time it is called, so it follows a host swapped in
                // by a rebind and returns null while none is set.
                _signaling.Ipv6P2pAdvertisementProvider = () => _host?.GetIpv6P2pAdvertisement();
                _signaling.PendingConnectionReceived += HandleSignalingPendingRequestAsync;
                _signaling.ConnectivityChanged += Signaling_ConnectivityChanged;
                _signaling.IdentityChanged += Signaling_IdentityChanged;
                // Loops start only after all three handlers are attached, so no early event is
                // missed.
                _signaling.StartBackgroundLoops();
            }
        }
        catch (SocketException ex)
        {
            ShowInfoDialog(L("NetworkErrorBody", ex.SocketErrorCode, ex.Message), L("NetworkErrorTitle"), "!");
            RequestApplicationExit();
        }
    }

    private async Task InitializeSignalingAsync()
    {
        // Relay visibility is part of diagnostics. Ensure the feature flag is on
        // even against settings files created by older pre-production builds.
        if (!_settings.Relay.Enabled)
        {
            _settings.Relay.Enabled = true;
            SettingsService.Save(_settings);
        }

        try
        {
            // InitializeAsync yields a null identity on failure, and LastError then carries the
            // reason.
            _signaling = new SignalingClient(_settings.Relay, _deviceName);
            var identity = await _signaling.InitializeAsync();
            try
            {
                // A failed initialization leaves its error text in a file. A success deletes any
                // stale one. File errors here are ignored so diagnostics cannot break startup.
                var diagnosticFile = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "IXVEZA",
                    "signaling.last-error.txt");
                if (identity == null && !string.IsNullOrWhiteSpace(_signaling.LastError))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(diagnosticFile)!);
                    File.WriteAllText(diagnosticFile, _signaling.LastError);
                }
                else if (File.Exists(diagnosticFile))
                {
                    File.Delete(diagnosticFile);
                }
            }
            catch
            {
            }

            // The server-issued id replaces the local one only when it has nine digits and is
            // different. It is then stored and shown in the UI.
            if (identity != null &&
                DigitsOnly(identity.DeviceId).Length == 9 &&
                !string.Equals(_deviceId, identity.DeviceId, StringComparison.Ordinal))
            {
                _deviceId = DigitsOnly(identity.DeviceId);
                DeviceIdentity.SaveId(_deviceId);
                MyDeviceIdText.Text = DeviceIdentity.Pretty(_deviceId);
                UpdateDeviceIdParts();
            }
        }
        catch
        {
            // Any failure disposes and drops the client, so later code sees signaling as absent
            // through its null checks.
            try
            {
                if (_signaling != null)
                {
                    await _signaling.DisposeAsync();
                }
            }
            catch
            {
            }
            _signaling = null;
        }
        // Set on both the success and the failure path, so diagnostics can tell "not checked yet"
        // apart from "unavailable".
        _initialSignalingCheckCompleted = true;
        RefreshConnectionDiagnosticsUi();
    }

    private void Signaling_ConnectivityChanged(bool connected)
    {
        // Only queues a diagnostics refresh on the UI dispatcher; the refresh reads the current
        // state itself.
        Dispatcher.BeginInvoke(new Action(() =>
        {
            RefreshConnectionDiagnosticsUi();
        }));
    }

    private void Signaling_IdentityChanged(IXVEZA.Services.SignalingIdentity identity)
    {
        // The async lambda runs on the dispatcher, so the identity is applied on the UI thread.
        Dispatcher.BeginInvoke(new Action(async () =>
        {
            await ApplyRecoveredSignalingIdentityAsync(identity);
        }));
    }

    /// <summary>
    /// Ids that do not reduce to nine digits are ignored. The id is saved and displayed even when
    /// it has not changed, but the host and discovery are rebuilt only when it has changed.
    /// </summary>
    private async Task ApplyRecoveredSignalingIdentityAsync(SignalingIdentity identity)
    {
        var recoveredId = DigitsOnly(identity.DeviceId);
        if (recoveredId.Length != 9)
        {
            return;
        }

        var idChanged = !string.Equals(_deviceId, recoveredId, StringComparison.Ordinal);
        _deviceId = recoveredId;

        // Update UI and local identity immediately; the connection is already
        // registered on the new identifier by SignalingClient.
        DeviceIdentity.SaveId(_deviceId);
        MyDeviceIdText.Text = DeviceIdentity.Pretty(_deviceId);
        UpdateDeviceIdParts();
        RefreshConnectionDiagnosticsUi();

        if (!idChanged)
        {
            return;
        }

        // The rebind is deferred while a session exists by setting the pending flag.
        if (_session != null)
        {
            // Never touch active TCP/TLS sockets while a remote session exists.
            // Rebind listener/discovery after the session or control transition ends.
            _identityInfrastructureRebindPending = true;
            return;
        }

        await RebindLocalIdentityInfrastructureAsync();
    }

    /// <summary>
    /// Stops LAN discovery, disposes the old host, then builds, hooks up and starts a new host for
    /// the current _deviceId and restarts discovery if it is enabled. _relayInbound is not
    /// involved. Only one rebind runs at a time: a call that finds the busy flag set just marks the
    /// work as pending.
    /// </summary>
    private async Task RebindLocalIdentityInfrastructureAsync()
    {
        if (Interlocked.Exchange(ref _identityInfrastructureRebindBusy, 1) != 0)
        {
            _identityInfrastructureRebindPending = true;
            return;
        }

        try
        {
            // Pending is cleared before the work starts, so a request that arrives during this
            // rebind sets it again and triggers one more pass in finally.
            _identityInfrastructureRebindPending = false;
            if (_session != null)
            {
                _identityInfrastructureRebindPending = true;
                return;
            }

            // Read before stopping, so discovery comes back only if the settings still enable it.
            var restartDiscovery = _settings.Relay.EnableLanDiscovery;
            if (_discovery != null)
            {
                await StopLanDiscoveryAsync();
            }

            var oldHost = _host;
            // _host is null during the swap, so the IPv6 advertisement provider and incoming
            // request handling see no host instead of a disposed one.
            _host = null;
            if (oldHost != null)
            {
                try
                {
                    await oldHost.DisposeAsync();
                }
                catch
                {
                }
            }

            var nextHost = new ConnectionHost(
                TcpPort,
                _deviceId,
                _deviceName,
                GetCurrentCredentials);
            nextHost.ConnectionRequested += AskForConnectionAsync;
            nextHost.RecoveryRequested += TryResumeControlledSessionAsync;
            nextHost.SessionAccepted += AcceptControlledSessionAsync;
            nextHost.Ipv6P2pTicketValidator = (ticket, source, target, sourcePin, targetPin, ct) =>
                _signaling?.ValidateIpv6P2pTicketAsync(ticket, source, target, sourcePin, targetPin, ct) ?? Task.FromResult(false);
            nextHost.Start();
            // The new host becomes visible only after Start has succeeded.
            _host = nextHost;

            if (restartDiscovery)
            {
                await StartLanDiscoveryAsync();
            }
        }
        catch (Exception ex)
        {
            // A failed rebind is written to a file and not rethrown, because this can run
            // fire-and-forget from an identity event.
            try
            {
                var rebindErrorFile = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "IXVEZA",
                    "identity-rebind.last-error.txt");
                Directory.CreateDirectory(Path.GetDirectoryName(rebindErrorFile)!);
                File.WriteAllText(rebindErrorFile, ex.ToString());
            }
            catch
            {
            }
        }
        finally
        {
            // The busy flag is released before the re-run check, so the follow-up call can acquire
            // it. For example, if the id changes twice while a rebind is running, the second
            // change only marks pending, and the follow-up pass binds to the latest id.
            Interlocked.Exchange(ref _identityInfrastructureRebindBusy, 0);
            if (_identityInfrastructureRebindPending && _session == null)
            {
                _identityInfrastructureRebindPending = false;
                _ = RebindLocalIdentityInfrastructureAsync();
            }
        }
    }

    private Task HandleSignalingPendingRequestAsync(PendingConnectionRequest request)
    {
        // Never await relay media work from the signaling poll loop. The loop must
        // continue processing ACTIVE/CONNECT_REJECTED events while the receiver UI is open.
        _ = Task.Run(async () =>
        {
            try
            {
                await ProcessSignalingPendingRequestAsync(request);
            }
            catch (Exception ex)
            {
                try { TlsSecurityService.WriteTlsDiagnostic("relay-incoming-worker", ex); } catch { }
            }
        });
        // Returns at once so the signaling loop keeps going. Worker failures are only written to
        // the TLS diagnostics log.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Decides between reject, automatic recovery and normal accept for one relay request, then
    /// hands the relay endpoint to the host. Snapshotting _signaling and _host keeps a concurrent
    /// rebind from swapping them in the middle of the work.
    /// </summary>
    private async Task ProcessSignalingPendingRequestAsync(PendingConnectionRequest request)
    {
        var signaling = _signaling;
        var host = _host;
        if (signaling == null || host == null)
        {
            return;
        }

        // With relay fallback off, every relay request is rejected before the busy flag is taken.
        if (!_settings.Relay.AllowRelayFallback)
        {
            try { await signaling.RespondToConnectionAsync(request.RequestId, false); } catch { }
            return;
        }

        // Relay media handling is intentionally serialized. A second concurrent
        // TCP/TLS handshake can interfere with the VPN/relay path and make the
        // first session unreliable.
        if (Interlocked.CompareExchange(ref _relayInboundBusy, 1, 0) != 0)
        {
            try { await signaling.RespondToConnectionAsync(request.RequestId, false); } catch { }
            return;
        }

        var automaticRecovery = false;
        try
        {
            // A session already open with the same nine-digit peer is a duplicate and is rejected,
            // unless that peer asked to disconnect. For example, "123 456 789" and "123456789"
            // both reduce to the same digits and count as the same peer.
            var existingSession = _session;
            if (existingSession != null)
            {
                var incomingId = DigitsOnly(request.SourceDeviceId);
                var existingId = DigitsOnly(existingSession.RemoteDeviceId);
                if (incomingId.Length == 9 &&
                    existingId.Length == 9 &&
                    string.Equals(incomingId, existingId, StringComparison.Ordinal) &&
                    !existingSession.RemoteRequestedDisconnect)
                {
                    try { await signaling.RespondToConnectionAsync(request.RequestId, false); } catch { }
                    return;
                }

                // Only the controlled side recovers automatically. Without a recovery token, it
                // first tries to hand the stale session over to the incoming connection.
                automaticRecovery = !_isController;
                if (automaticRecovery && string.IsNullOrEmpty(existingSession.RecoveryToken))
                {
                    automaticRecovery = await PrepareControlledSamePeerHandoverAsync(existingSession, incomingId);
                }
                if (!automaticRecovery)
                {
                    try { await signaling.RespondToConnectionAsync(request.RequestId, false); } catch { }
                    return;
                }
            }
            else
            {
                // With no session open, the request counts as a recovery only if it matches an
                // unexpired expected reconnect.
                automaticRecovery = IsExpectedControlledReconnect(request.SourceDeviceId);
            }

            // A non-recovery request is refused when neither approval requests nor a permanent
            // password could admit it.
            if (!automaticRecovery &&
                !_settings.AllowApprovalRequests &&
                PasswordAuthService.FromSettings(_settings) == null)
            {
                await signaling.RespondToConnectionAsync(request.RequestId, false);
                return;
            }

            var response = await signaling.RespondToConnectionAsync(request.RequestId, true);
            var relay = response.Relay;
            // If the accept response carries no valid relay, the code waits up to 12 seconds for
            // the assignment to arrive separately.
            if (relay?.IsValid != true)
            {
                var fallback = await signaling.WaitForRelayAssignmentAsync(
                    request.RequestId,
                    TimeSpan.FromSeconds(12));
                relay = fallback.Relay;
            }

            if (relay?.IsValid != true)
            {
                throw new InvalidOperationException("Signaling accepted the request, but no valid relay assignment was received.");
            }

            SetActiveRelayAssignment(relay);
            await host.AcceptRelaySessionAsync(
                relay.Host, relay.Port, relay.Token, relay.Protocol, ResolveRelayId(relay),
                fastRecovery: automaticRecovery);
        }
        catch (Exception ex)
        {
            ClearActiveRelayAssignment();
            if (!automaticRecovery)
            {
                await Dispatcher.InvokeAsync(() => ShowInfoDialog(
                    ex is SignalingApiException api ? GetSignalingUserMessage(api) : L("ConnectionFailed"), "IXVEZA", "!"));
            }
        }
        finally
        {
            // Every return inside the try, including the rejections, goes through here, so the
            // busy flag cannot stay set.
            Interlocked.Exchange(ref _relayInboundBusy, 0);
        }
    }

    /// <summary>
    /// Detaches a controlled session whose peer is reconnecting over a new path and records that
    /// peer as an expected reconnect. Returns true only when recovery should go ahead.
    /// </summary>
    private async Task<bool> PrepareControlledSamePeerHandoverAsync(RemoteSession staleSession, string sourceId)
    {
        sourceId = DigitsOnly(sourceId);
        if (sourceId.Length != 9)
        {
            return false;
        }

        var prepared = false;
        await Dispatcher.InvokeAsync(() =>
        {
            // If another step has already replaced or cleared the session, recovery goes ahead
            // only if no session is open and an expected reconnect for this source is still within
            // its window.
            if (!ReferenceEquals(_session, staleSession))
            {
                prepared = _session == null &&
                    string.Equals(_reconnectExpectedSourceId, sourceId, StringComparison.Ordinal) &&
                    DateTime.UtcNow <= _reconnectExpectedUntilUtc;
                return;
            }

            // Runs on the dispatcher: the route state, _session, the reconnect expectation, the
            // indicator and the chat window are all changed there together.
            SetRecoveringRouteState();
            _session = null;
            _reconnectExpectedSourceId = sourceId;
            _reconnectExpectedToken = staleSession.RecoveryToken;
            _reconnectExpectedUntilUtc = DateTime.UtcNow.AddSeconds(SessionRecoveryWindowSeconds);
            _activeSessionIndicatorWindow?.SetReconnecting(true);
            var chat = _sessionChatWindow;
            _sessionChatWindow = null;
            try { chat?.CloseFromSessionEnd(); } catch { }
            prepared = true;
        });

        if (!prepared)
        {
            return false;
        }

        // The stale session is aborted only after it has been detached on the UI thread.
        staleSession.AbortForNetworkPathChange("network-path-changed");
        var cts = new CancellationTokenSource();
        // A new recovery token source replaces the previous one, and the old one is cancelled so
        // its expiry task stops. The new expiry task then watches this reconnect.
        var previousCts = _controlledRecoveryCts;
        _controlledRecoveryCts = cts;
        try { previousCts?.Cancel(); } catch { }
        _ = ExpireControlledReconnectAsync(sourceId, cts);
        return true;
    }

    /// <summary>
    /// Nulls become empty strings and values are trimmed. A blank id is derived from the host, so
    /// host "relay-eu1.example.net" with no id gives "relay-eu1".
    /// </summary>
    private void SetSelectedRelayAssignment(
        string relayId,
        string host,
        int port,
        string protocol,
        string region = "")
    {
        _selectedRelayId = relayId?.Trim() ?? "";
        _selectedRelayHost = host?.Trim() ?? "";
        _selectedRelayPort = port;
        _selectedRelayProtocol = protocol?.Trim() ?? "";
        _selectedRelayRegion = region?.Trim() ?? "";
        if (string.IsNullOrWhiteSpace(_selectedRelayId) && !string.IsNullOrWhiteSpace(_selectedRelayHost))
        {
            _selectedRelayId = ResolveRelayId(new RelayAssignment
            {
                Host = _selectedRelayHost,
                Port = _selectedRelayPort,
                Protocol = _selectedRelayProtocol
            });
        }
        _ = Dispatcher.InvokeAsync(RefreshConnectionDiagnosticsUi);
    }

    /// <summary>
    /// Uses an empty region.
    /// </summary>
    private void SetSelectedRelayAssignment(RelayAssignment relay)
    {
        SetSelectedRelayAssignment(ResolveRelayId(relay), relay.Host ?? "", relay.Port, relay.Protocol ?? "");
    }

    /// <summary>
    /// Reads _settings and SelectedRelayValueText directly, so it has to run on the UI thread. Each
    /// call cancels the previous lookup, and a cancelled lookup returns null without touching the
    /// fields, so only the newest result is written.
    /// </summary>
    private async Task<RelaySelectionResult?> RefreshSelectedRelayAsync()
    {
        if (!_settings.Relay.Enabled || !_settings.Relay.AllowRelayFallback)
        {
            _selectedRelayId = "";
            _selectedRelayHost = "";
            _selectedRelayPort = 0;
            _selectedRelayProtocol = "";
            _selectedRelayRegion = "";
            RefreshConnectionDiagnosticsUi();
            return null;
        }

        _selectedRelayRefreshCts?.Cancel();
        _selectedRelayRefreshCts?.Dispose();
        _selectedRelayRefreshCts = new CancellationTokenSource();
        var token = _selectedRelayRefreshCts.Token;
        try
        {
            SelectedRelayValueText.Text = "…";
            var selected = await RelayDiagnosticsService.GetSelectedRelayAsync(_settings.Relay, token);
            if (token.IsCancellationRequested)
            {
                return null;
            }

            if (selected.IsValid)
            {
                SetSelectedRelayAssignment(selected.RelayId, selected.Host, selected.Port, selected.Protocol, selected.Region);
            }
            else
            {
                _selectedRelayId = "";
                _selectedRelayHost = "";
                _selectedRelayPort = 0;
                _selectedRelayProtocol = "";
                _selectedRelayRegion = "";
                RefreshConnectionDiagnosticsUi();
            }

            return selected;
        }
        catch (OperationCanceledException)
        {
            return null;
        }
        catch
        {
            _selectedRelayId = "";
            _selectedRelayHost = "";
            _selectedRelayPort = 0;
            _selectedRelayProtocol = "";
            _selectedRelayRegion = "";
            RefreshConnectionDiagnosticsUi();
            return null;
        }
    }

    private static string FormatRelayDisplay(string relayId, string host, int port, string protocol)
    {
        var endpoint = !string.IsNullOrWhiteSpace(host) && port > 0 ? $"{host}:{port}" : "";
        return string.Join(" • ", new[]
        {
            string.IsNullOrWhiteSpace(relayId) ? "RELAY" : relayId,
            endpoint,
            protocol
        }.Where(value => !string.IsNullOrWhiteSpace(value)));
    }

    /// <summary>
    /// The active relay also becomes the selected one, so diagnostics show it as the current
    /// choice.
    /// </summary>
    private void SetActiveRelayAssignment(RelayAssignment relay)
    {
        SetSelectedRelayAssignment(relay);
        _activeTransportKind = "relay";
        _activeRelayId = ResolveRelayId(relay);
        _activeRelayHost = relay.Host?.Trim() ?? "";
        _activeRelayPort = relay.Port;
        // A blank protocol is shown as "IXVEZA/2". StampSessionRelayRoute uses the same default.
        _activeRelayProtocol = string.IsNullOrWhiteSpace(relay.Protocol) ? "IXVEZA/2" : relay.Protocol.Trim();
        TraceRouteState("relay-assigned");
        _ = Dispatcher.InvokeAsync(RefreshConnectionDiagnosticsUi);
    }

    /// <summary>
    /// The three methods below reset the same relay fields. They differ only in the transport kind
    /// and the trace label. Each queues its UI refresh through the dispatcher.
    /// </summary>
    private void SetActiveDirectAssignment()
    {
        _activeTransportKind = "direct";
        _activeRelayId = "";
        _activeRelayHost = "";
        _activeRelayPort = 0;
        _activeRelayProtocol = "";
        TraceRouteState("direct-active");
        _ = Dispatcher.InvokeAsync(RefreshConnectionDiagnosticsUi);
    }

    private void SetRecoveringRouteState()
    {
        _activeTransportKind = "reconnecting";
        _activeRelayId = "";
        _activeRelayHost = "";
        _activeRelayPort = 0;
        _activeRelayProtocol = "";
        TraceRouteState("reconnecting");
        _ = Dispatcher.InvokeAsync(RefreshConnectionDiagnosticsUi);
    }

    private void ClearActiveRelayAssignment()
    {
        _activeTransportKind = "";
        _activeRelayId = "";
        _activeRelayHost = "";
        _activeRelayPort = 0;
        _activeRelayProtocol = "";
        TraceRouteState("route-cleared");
        _ = Dispatcher.InvokeAsync(RefreshConnectionDiagnosticsUi);
    }

    private static string ResolveRelayId(RelayAssignment relay)
    {
        if (!string.IsNullOrWhiteSpace(relay.RelayId))
        {
            return relay.RelayId.Trim();
        }

        var host = relay.Host?.Trim() ?? "";
        if (host.Length == 0)
        {
            return "";
        }

        if (Uri.CheckHostName(host) == UriHostNameType.Dns)
        {
            var label = host.Split('.', StringSplitOptions.RemoveEmptyEntries)[0];
            if (label.StartsWith("relay", StringComparison.OrdinalIgnoreCase))
            {
                return label;
            }
        }

        return "";
    }

    /// <summary>
    /// Stores the route on the session using the same id rule and "IXVEZA/2" default as the active
    /// assignment, so the session and the window report matching values.
    /// </summary>
    private void StampSessionRelayRoute(RemoteSession session, RelayAssignment relay)
    {
        session.SetRelayRouteInfo(
            ResolveRelayId(relay),
            relay.Host?.Trim() ?? "",
            relay.Port,
            string.IsNullOrWhiteSpace(relay.Protocol) ? "IXVEZA/2" : relay.Protocol.Trim());
        TraceRouteState("session-relay-stamped", session);
    }
}
