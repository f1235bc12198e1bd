/*
 * Holds the per-connection state of a remote-desktop session carried over an already authenticated
 * stream. It keeps the TCP client and stream, a session-wide cancellation token, permission flags,
 * capture and codec settings, request maps keyed by string and the events that hand received data
 * to callers. The constructor ties the system-audio transport to the session token and to
 * SendAsync, so audio requests go out on the session's own send path and stop when the session is
 * cancelled. Encoder resets are split in two: one method only raises flags, and the other drops
 * and disposes the current H.264 encoder.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using IXVEZA.Networking;
using IXVEZA.ScreenCodec;

namespace IXVEZA.Remote;

		public sealed partial class RemoteSession : IAsyncDisposable
		{
		    private readonly TcpClient _client;
		    private readonly Stream _stream;
		    private readonly CancellationTokenSource _cts = new();
		    /// <summary>
		    /// Taken once in the constructor so later reads never touch _cts, because
		    /// CancellationTokenSource.Token throws after the source is disposed.
		    /// </summary>
		    private readonly CancellationToken _sessionToken;
		    private readonly PriorityWriteGate _writeLock = new();
		    private readonly SystemAudioTransport _systemAudio;
		    /// <summary>
		    /// Volatile so that threads reading this flag without a lock see the latest written
		    /// value.
		    /// </summary>
		    private volatile bool _peerSupportsSystemAudio;
		    private int _disposeState;
		    private int _ownerRegistrationInProgress;
		    public event Action? SystemAudioStateChanged;
		    public int SystemAudioState => _systemAudio.State;
		    public string SystemAudioDiagnostics => _systemAudio.Diagnostics;

		    /// <summary>
		    /// The viewer UI changed the system-audio checkbox.
		    /// </summary>
		    public async Task SetSystemAudioAsync(bool enabled)
		    {
		        // If the hello is not sent within five seconds, WaitAsync throws TimeoutException
		        // instead of returning. Cancelling the session throws OperationCanceledException.
		        // The if only skips the request when the hello source completed with false.
		        if (await _controllerHelloSent.Task.WaitAsync(TimeSpan.FromSeconds(5), _sessionToken))
		            await _systemAudio.RequestAsync(enabled);
		    }
		    /// <summary>
		    /// RunContinuationsAsynchronously keeps awaiters such as SetSystemAudioAsync from
		    /// running inline on whichever thread completes the hello.
		    /// </summary>
		    private readonly TaskCompletionSource<bool> _controllerHelloSent =
		        new(TaskCreationOptions.RunContinuationsAsynchronously);
		    private readonly object _inputQueueGate = new();
		    private Task _inputQueueTail = Task.CompletedTask;
		    /// <summary>
		    /// Starts with two free slots and allows at most two, so no more than two holders can
		    /// run at once.
		    /// </summary>
		    private readonly SemaphoreSlim _thumbnailGenerationGate = new(2, 2);
		    private readonly ConcurrentDictionary<string, IncomingTransfer> _incomingTransfers = new();
		    private readonly ConcurrentDictionary<string, IncomingClipboardTransfer> _incomingClipboardTransfers = new();
		    /// <summary>
		    /// Like the other TaskCompletionSource maps here, this pairs a request id string with
		    /// the waiter that its matching response completes.
		    /// </summary>
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<FileTransferDecisionData>> _outgoingTransferDecisions = new();
		    private readonly ConcurrentDictionary<string, PendingDownload> _pendingDownloads = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<FilePropertiesData>> _pendingFileProperties = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<FileCreateResponseData>> _pendingFileCreates = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<FileOperationResponseData>> _pendingFileOperations = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<FileSendTargetsResponseData>> _pendingFileSendTargets = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<DeviceRegistrationResponseData>> _pendingDeviceRegistrations = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<MonitoringSnapshotResponseData>> _pendingMonitoringSnapshots = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<RemoteCommandResponseData>> _pendingRemoteCommands = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<RemotePrinterListData>> _pendingPrinterQueries = new();
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<RemotePrintJobResponseData>> _pendingPrintJobs = new();
		    /// <summary>
		    /// Holds at most one permit, so holders are serialized one at a time.
		    /// </summary>
		    private readonly SemaphoreSlim _commandGate = new(1, 1);
		    /// <summary>
		    /// Each entry's token source is what UpdateOwnerEndpointPermissions cancels when
		    /// commands are turned off.
		    /// </summary>
		    private readonly ConcurrentDictionary<string, CancellationTokenSource> _runningRemoteCommands = new();
		    public volatile bool AllowRemotePrinting;
		    public volatile bool AllowRemoteCommands;
		    private readonly ConcurrentDictionary<string, TaskCompletionSource<ManagementTerminateProcessResponseData>> _pendingProcessActions = new();
		    /// <summary>
		    /// Resolved once to an absolute path from the current user's profile folder.
		    /// </summary>
		    private readonly string _homeRoot = Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
		    public string RecoveryToken { get; internal set; } = "";
		    private int _selectedMonitor = -1;
		    private int _jpegQuality = 55;
		    private int _maxCaptureWidth = 1800;
		    private int _targetFps = 10;
		    private string _resolutionMode = "Auto";
		    private string _displayProfile = "Auto";
		    private volatile string _motionTransferMode = "Auto";
		    private volatile bool _preferLosslessLan = true;
		    private string _lastCursorShapeSent = "";
		    private readonly object _cursorSendGate = new();
		    private bool _changeRemoteResolution = true;
		    private int _captureColorMode;
		    private volatile bool _preferLosslessDesktop;
		    /// <summary>
		    /// Writes both flags first. Only when commands are disallowed does it walk the running
		    /// commands. ConcurrentDictionary.Values returns a snapshot, so commands added or
		    /// removed during the loop do not break enumeration. Each Cancel is wrapped on its own,
		    /// so an exception from one source, such as a disposed one or a throwing callback, does
		    /// not stop the remaining cancellations.
		    /// </summary>
		    public void UpdateOwnerEndpointPermissions(bool allowPrinting, bool allowCommands)
		    {
		        AllowRemotePrinting = allowPrinting;
		        AllowRemoteCommands = allowCommands;
		        if (!allowCommands) {
		            foreach (var command in _runningRemoteCommands.Values) {
		                try { command.Cancel(); } catch { }
		            }
		        }
		    }
		    /// <summary>
		    /// Unlike printing and commands, which start false, file operations are allowed by
		    /// default.
		    /// </summary>
		    public volatile bool AllowRemoteFileOperations = true;
		    private volatile bool _remoteSupportsAdaptiveHybrid;
		    private volatile bool _remoteSupportsDxgiH264;
		    private volatile bool _remoteSupportsUzsc;
		    private volatile bool _uzscFailed;
		    private FrameEngineKind? _lastLoggedFrameEngine;
		    private UzscEncoder? _uzscEncoder;
		    private UzscDecoder? _uzscDecoder;
		    private AdaptiveFrameTransport? _adaptiveFrameTransport;
		    private DxgiH264CaptureEncoder? _dxgiH264Encoder;
		    private int _h264ResetRequested;
		    private int _uzscResetRequested;
		    private int _h264StreamRestartRequested;
		    private string? _pendingCursorShape;
		    private bool _cursorSenderRunning;
		    private int _resolutionWidth;
		    private int _resolutionHeight;
		    private bool _dxgiH264Failed;
		    private bool _dxgiH264RemoteDisabled;
		    private string _dxgiH264FailureReason = "";
		    private string _dxgiH264LastError = "";
		    private string _dxgiH264ActivePath = "";
		    private long _dxgiH264FailureTicks;
		    private bool _dxgiH264Compatibility;
		    private int _h264EmptyOutputCount;
		    private const int DxgiH264RetrySeconds = 10;
		    private long _lastFrameTransportProbeTicks;
		    private int _remoteFrameTransportProtocolVersion;
		    private string _disconnectReason = "";
		    public string DisconnectReason => _disconnectReason;
		    /// <summary>
		    /// Interlocked.Exchange publishes each flag with a full fence, so a reader on another
		    /// thread sees it. With the defaults both flags are set. For example,
		    /// RequestEncoderReset(uzsc: false) sets only _h264ResetRequested to 1.
		    /// </summary>
		    private void RequestEncoderReset(bool h264 = true, bool uzsc = true)
		    {
		        if (h264) Interlocked.Exchange(ref _h264ResetRequested, 1);
		        if (uzsc) Interlocked.Exchange(ref _uzscResetRequested, 1);
		    }
		    /// <summary>
		    /// Clears the field before disposing, so code that reads _dxgiH264Encoder afterwards
		    /// sees null rather than a disposed encoder. It does nothing when no encoder exists,
		    /// and any exception from Dispose is swallowed.
		    /// </summary>
		    private void ResetH264OnFrameWorker()
		    {
		        var old = _dxgiH264Encoder;
		        _dxgiH264Encoder = null;
		        try { old?.Dispose(); } catch { }
		    }
		    /// <summary>
		    /// Only the first reason sticks. After "timeout" and then "closed", the field still
		    /// holds "timeout". CompareExchange compares references, and the field starts as the
		    /// same interned empty literal used as the comparand.
		    /// </summary>
		    private void NoteDisconnectReason(string reason)
		        => Interlocked.CompareExchange(ref _disconnectReason, reason, "");
		    /// <summary>
		    /// Each pending frame acknowledgement is keyed by a long. It holds the bytes sent,
		    /// the waiter to complete, and whether the ack must come after decoding.
		    /// </summary>
		    private readonly ConcurrentDictionary<long, (int FrameBytes, TaskCompletionSource<bool> Source, bool RequiresDecode)> _frameAcks = new();
		    /// <summary>
		    /// Created once with the session and exposed read-only to the rest of the assembly.
		    /// </summary>
		    internal PerformanceDiagnostics Performance { get; } = new();
		    private long _lastAppliedFrameLogTicks;
		    private volatile bool _remoteSupportsAppliedFrameAck;
		    private volatile bool _remoteSupportsWindowDragPreview;
		    private volatile bool _remoteLeftDown;
		    private int _remoteLeftGesture;
		    public event Action<WindowDragPreviewData>? WindowDragPreviewReceived;
		    public event Func<Task>? AppliedFrameBarrier;
		    private volatile bool _remoteSupportsPerformanceDiagnostics;
		    private volatile TimedPerformanceValue _performanceRtt;
		    private volatile TimedPerformanceValue _performanceDelivery;
		    private volatile TimedPerformanceValue _performanceUzscEncode;
		    private volatile TimedPerformanceValue _performanceH264Encode;
		    private volatile TimedPerformanceValue _performanceH264Capture;
		    private volatile TimedPerformanceValue _performanceH264Convert;
		    private volatile TimedPerformanceValue _performanceH264Transform;
		    private volatile string? _performanceH264CaptureFallback;
		    private volatile TimedPerformanceValue _performanceSend;
		    private volatile TimedPerformanceValue _performanceAckWait;
		    private const int ControlledPeerLivenessTimeoutSeconds = 10;
		    private long _lastControllerActivityTicks;

		    public event Action<byte[]>? FrameReceived;
		    public event Action<HybridFrameData>? HybridFrameReceived;
		    public event Action<CursorShapeData>? CursorShapeReceived;
		    public event Action<H264FrameData>? H264FrameReceived;
		    public event Action<DecodedFrame>? UzscFrameReceived;
		    public event Action<MonitorLayoutData>? MonitorLayoutReceived;
		    public event Action? Disconnected;
		    public event Action<FileListResponseData>? FileListReceived;
		    public event Action<FileThumbnailResponseData>? FileThumbnailReceived;
		    public event Action<FileTransferProgressData>? FileTransferProgress;
		    public event Action<string>? FileTransferError;
		    public event Action<string>? FileReceived;
		    public event Action<string>? DirectTelemetrySessionReceived;
		    public event Action<string>? ClipboardTextReceived;
		    public event Action<ClipboardBinaryReceivedData>? ClipboardBinaryReceived;
		    public event Action<ChatTextData>? ChatMessageReceived;
		    /// <summary>
		    /// A Func rather than an Action, so the subscriber produces the response as a task
		    /// instead of only being notified.
		    /// </summary>
		    public event Func<DeviceRegistrationRequestData, Task<DeviceRegistrationResponseData>>? DeviceRegistrationRequested;

		    public string RemoteDeviceId { get; }
		    public string RemoteDeviceName { get; }
		    public int RelayPort { get; internal set; }
		    public string TransportKind { get; internal set; } = "direct";
		    public string RelayId { get; internal set; } = "";
		    public string RelayHost { get; internal set; } = "";
		    public string RelayProtocol { get; internal set; } = "";

		    /// <summary>
		    /// Null device id and name become empty strings, so both properties are never null. The
		    /// audio transport receives the session token and SendAsync. Its StateChanged is
		    /// re-raised through a lambda that reads SystemAudioStateChanged at raise time, so
		    /// handlers attached after construction are still called.
		    /// </summary>
		    public RemoteSession(TcpClient client, Stream authenticatedStream, string remoteDeviceId = "", string remoteDeviceName = "")
		    {
		        _client = client;
		        _stream = authenticatedStream;
		        _sessionToken = _cts.Token;
		        _systemAudio = new SystemAudioTransport(_sessionToken, SendAsync);
		        _systemAudio.StateChanged += () => SystemAudioStateChanged?.Invoke();
		        RemoteDeviceId = remoteDeviceId ?? "";
		        RemoteDeviceName = remoteDeviceName ?? "";
		    }

		    /// <summary>
		    /// Marks the session as relayed and turns null strings into empty ones. The port is
		    /// stored as given, without any range check here.
		    /// </summary>
		    public void SetRelayRouteInfo(string relayId, string relayHost, int relayPort, string relayProtocol)
		    {
		        TransportKind = "relay";
		        RelayId = relayId ?? "";
		        RelayHost = relayHost ?? "";
		        RelayPort = relayPort;
		        RelayProtocol = relayProtocol ?? "";
		    }

		    /// <summary>
		    /// All three conditions must hold. The kind compares case-insensitively, so "Relay"
		    /// counts. A host of only spaces, or a port of 0, yields false even after
		    /// SetRelayRouteInfo has run.
		    /// </summary>
		    public bool UsesRelay =>
		        string.Equals(TransportKind, "relay", StringComparison.OrdinalIgnoreCase) &&
		        !string.IsNullOrWhiteSpace(RelayHost) &&
		        RelayPort > 0;

		    public string TransportRemoteEndPoint
		    {
		        get
		        {
		            // Returns an empty string when there is no socket or endpoint, or when reading
		            // them throws, for example on a disposed socket.
		            try { return _client.Client?.RemoteEndPoint?.ToString() ?? ""; }
		            catch { return ""; }
		        }
		    }
		    /// <summary>
		    /// Only code inside this class can set it.
		    /// </summary>
		    public bool RemoteRequestedDisconnect { get; private set; }
		}
