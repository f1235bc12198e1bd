/*
 * Numbers each frame kind in blocks of ten: session setup, screen and display, frame transport
 * timing, input, files, then chat, audio, clipboard and management requests. The byte values
 * themselves travel in frames, so an existing value must not be renumbered. A new value must stay
 * below 256 and be unused.
 */
namespace IXVEZA.Networking;

/// <summary>
/// The type byte of a protocol frame (see <see cref="Protocol"/>). Both ends are this program, so the
/// values only have to be distinct and stay within a byte; a request sits one below its response.
/// </summary>
public enum MessageType : byte
{
    ConnectRequest = 1,
    ConnectAccept = 2,
    ConnectReject = 3,
    AuthChallenge = 4,
    AuthResponse = 5,
    Disconnect = 6,

    ScreenFrame = 10,
    ScreenFrameHybrid = 11,
    ScreenFrameH264 = 12,
    ScreenFrameUzsc = 13,
    CursorShape = 14,
    MonitorLayout = 15,
    WindowDragPreview = 16,
    DisplaySettings = 17,
    SelectMonitor = 18,

    FrameTransportHello = 20,
    FrameTransportProbe = 21,
    FrameTransportProbeAck = 22,
    FrameTransportFeedback = 23,

    MouseMove = 30,
    MouseButton = 31,
    MouseButtonAt = 32,
    MouseWheel = 33,
    KeyEvent = 34,

    FileListRequest = 40,
    FileListResponse = 41,
    FileThumbnailRequest = 42,
    FileThumbnailResponse = 43,
    FilePropertiesRequest = 44,
    FilePropertiesResponse = 45,
    FileCreateRequest = 46,
    FileCreateResponse = 47,
    FileOperationRequest = 48,
    FileOperationResponse = 49,
    FileSendTargetsRequest = 50,
    FileSendTargetsResponse = 51,
    FileTransferStart = 52,
    FileTransferChunk = 53,
    FileTransferComplete = 54,
    FileTransferError = 55,
    FileTransferDecision = 56,
    FileDownloadRequest = 57,

    ChatText = 60,
    SystemAudioRequest = 61,
    SystemAudioState = 62,
    SystemAudioPcm = 63,
    DirectTelemetrySession = 64,

    /// <summary>
    /// Clipboard starts at 65 because 60 to 64 are already taken by chat, audio and telemetry.
    /// </summary>
    ClipboardText = 65,
    ClipboardBinaryStart = 66,
    ClipboardBinaryChunk = 67,
    ClipboardBinaryComplete = 68,

    /// <summary>
    /// The controlled side answers the registration and printing requests here under the RequestId
    /// they carry, so several can be outstanding at once.
    /// </summary>
    DeviceRegistrationRequest = 70,
    DeviceRegistrationResponse = 71,
    MonitoringSnapshotRequest = 72,
    MonitoringSnapshotResponse = 73,
    ManagementTerminateProcessRequest = 74,
    ManagementTerminateProcessResponse = 75,
    RemoteCommandRequest = 76,
    RemoteCommandResponse = 77,
    RemotePrinterQueryRequest = 78,
    RemotePrinterQueryResponse = 79,
    RemotePrintJobRequest = 80,
    RemotePrintJobResponse = 81,
}
