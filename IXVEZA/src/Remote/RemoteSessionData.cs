using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.Json.Serialization;
using IXVEZA.Services;

namespace IXVEZA.Remote;

// Wire payloads of a remote session. Each one travels as JSON through Protocol.Json/FromJson
// (System.Text.Json defaults), so they are plain classes with public settable properties.

public enum FrameEngineKind
{
    LegacyJpeg,
    BaselineJpeg,
    AdaptiveHybrid,
    DxgiH264,
    Uzsc
}

public enum CaptureColorMode
{
    Auto,
    Color,
    Grayscale,
    LowColor
}

/// <summary>
/// Anything other than Skipped counts as a completed transfer.
/// </summary>
public enum FileTransferOutcome
{
    Completed,
    Skipped
}

public enum FileConflictChoice
{
    Cancel,
    Overwrite,
    Skip,
    Rename
}

/// <summary>
/// One timing sample and the moment it was taken.
/// </summary>
public sealed class TimedPerformanceValue(double ms)
{
    private readonly long _timestamp = Stopwatch.GetTimestamp();
    public double Value { get; } = ms;

    public double? FreshValue(int maxAgeSeconds)
        => Stopwatch.GetElapsedTime(_timestamp).TotalSeconds <= maxAgeSeconds ? Value : null;
}

/// <summary>
/// The controlled side's timings, carried inside a frame-transport probe.
/// </summary>
public sealed class PerformancePeerSample
{
    [Obsolete]
    public double? RttMs { get; set; }
    [Obsolete]
    public double? DeliveryAckMs { get; set; }
    public double? UzscCaptureEncodeMs { get; set; }
    public double? H264CaptureEncodeMs { get; set; }
    public double? H264CaptureMs { get; set; }
    public double? H264ConvertMs { get; set; }
    public double? H264TransformMs { get; set; }
    public double? ImageWriteMs { get; set; }
    public double? AckWaitMs { get; set; }
    public string? H264CaptureFallback { get; set; }
    public string? H264LastError { get; set; }
    public string? H264Path { get; set; }
    public string? H264State { get; set; }
    public bool? H264Negotiated { get; set; }
}

public sealed class FrameTransportHelloData
{
    public int ProtocolVersion { get; set; }
    public bool SupportsAppliedFrameAck { get; set; }
    public bool SupportsWindowDragPreview { get; set; }
    public bool SupportsPerformanceDiagnostics { get; set; }
    public bool SupportsLegacyJpeg { get; set; }
    public bool SupportsAdaptiveHybrid { get; set; }
    public bool SupportsDxgiH264 { get; set; }
    public bool SupportsUzsc { get; set; }
    public bool SupportsSystemAudio { get; set; }
    public string PreferredMode { get; set; } = "Auto";
}

public sealed class FrameTransportProbeData
{
    public int ProtocolVersion { get; set; }
    public long SenderTimestamp { get; set; }
    public int AppliedFrameBytes { get; set; }
    public PerformancePeerSample? Performance { get; set; }
}

/// <summary>
/// Viewer feedback about the frame stream: Kind is "hybrid-keyframe", "uzsc-keyframe",
/// "h264-restart" or "h264-decode-failure".
/// </summary>
public sealed class FrameTransportFeedbackData
{
    public string Kind { get; set; } = "";
    public string? Reason { get; set; }
}

public sealed class HybridFrameData
{
    public bool IsKeyFrame { get; set; }
    public int X { get; set; }
    public int Y { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public int CanvasWidth { get; set; }
    public int CanvasHeight { get; set; }
    /// <summary>
    /// The patch as a JPEG or PNG image.
    /// </summary>
    public byte[] JpegPayload { get; set; } = Array.Empty<byte>();
}

public sealed class MouseMoveData
{
    public double X { get; set; }
    public double Y { get; set; }
}

public sealed class MouseButtonData
{
    public string Button { get; set; } = "Left";
    public bool Down { get; set; }
}

public sealed class MouseWheelData
{
    public int Delta { get; set; }
}

public sealed class KeyEventData
{
    public int VirtualKey { get; set; }
    public bool Down { get; set; }
}

public sealed class CursorShapeData
{
    public string Shape { get; set; } = "";
}

public sealed class DisplaySettingsData
{
    public int JpegQuality { get; set; } = 55;
    public int MaxCaptureWidth { get; set; } = 1800;
    public int TargetFps { get; set; } = 10;
    public int Width { get; set; }
    public int Height { get; set; }
    public string ColorMode { get; set; } = "Auto";
    public string Profile { get; set; } = "Auto";
    public string ResolutionMode { get; set; } = "Auto";
    public string MotionTransferMode { get; set; } = "Auto";
    public bool ChangeRemoteResolution { get; set; } = true;
    public bool PreferLosslessLan { get; set; } = true;
    public bool PreferLosslessDesktop { get; set; }
}

public sealed class SelectMonitorData
{
    public int MonitorIndex { get; set; } = -1;
}

public sealed class MonitorInfoData
{
    public int Index { get; set; }
    public string DeviceName { get; set; } = "";
    public int Left { get; set; }
    public int Top { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public bool IsPrimary { get; set; }
}

public sealed class MonitorLayoutData
{
    public List<MonitorInfoData> Monitors { get; set; } = new();
    public int SelectedMonitor { get; set; } = -1;
}

/// <summary>
/// The outline of a window being dragged, as fractions of the captured image. An inactive preview
/// clears the viewer's outline.
/// </summary>
public sealed class WindowDragPreviewData
{
    public bool Active { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }

    [JsonIgnore]
    public bool IsValid => Active
        && double.IsFinite(X) && double.IsFinite(Y) && double.IsFinite(Width) && double.IsFinite(Height)
        && Width > 0 && Height > 0;
}

public sealed class FileEntryData : INotifyPropertyChanged
{
    private byte[]? _thumbnailPng;

    public string Name { get; set; } = "";
    public string FullPath { get; set; } = "";
    public bool IsDirectory { get; set; }
    public long Size { get; set; }
    public DateTime CreationTimeUtc { get; set; }
    public DateTime LastWriteTimeUtc { get; set; }
    public DateTime LastAccessTimeUtc { get; set; }
    public int AttributesValue { get; set; }
    public bool IsLocalEntry { get; set; }

    public byte[]? ThumbnailPng
    {
        get => _thumbnailPng;
        set
        {
            _thumbnailPng = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ThumbnailPng)));
        }
    }

    [JsonIgnore]
    public string DisplayType => IsDirectory
        ? LocalizationService.Translate("Folder")
        : Path.GetExtension(Name).TrimStart('.').ToUpperInvariant();

    [JsonIgnore]
    public string DisplaySize => IsDirectory ? "" : Size switch
    {
        < 1024 => $"{Size} B",
        < 1024 * 1024 => $"{Size / 1024.0:0.#} KB",
        < 1024L * 1024 * 1024 => $"{Size / 1024.0 / 1024.0:0.#} MB",
        _ => $"{Size / 1024.0 / 1024.0 / 1024.0:0.##} GB"
    };

    [JsonIgnore]
    public string DisplayModified => LastWriteTimeUtc == default ? "" : LastWriteTimeUtc.ToLocalTime().ToString("g");

    public event PropertyChangedEventHandler? PropertyChanged;
}

public sealed class FileListRequestData
{
    public string? Path { get; set; }
}

public sealed class FileListResponseData
{
    public string CurrentPath { get; set; } = "";
    public string? ParentPath { get; set; }
    public List<FileEntryData> Entries { get; set; } = new();
}

public sealed class FileThumbnailRequestData
{
    public string RequestId { get; set; } = "";
    public string Path { get; set; } = "";
    public int MaxPixels { get; set; }
}

public sealed class FileThumbnailResponseData
{
    public string RequestId { get; set; } = "";
    public string Path { get; set; } = "";
    public byte[]? Png { get; set; }
    public string? Error { get; set; }
}

public sealed class FilePropertiesRequestData
{
    public string RequestId { get; set; } = "";
    public string Path { get; set; } = "";
}

public sealed class FilePropertiesData
{
    public string RequestId { get; set; } = "";
    public string FullPath { get; set; } = "";
    public string Name { get; set; } = "";
    public bool IsDirectory { get; set; }
    public long Size { get; set; }
    public DateTime CreationTimeUtc { get; set; }
    public DateTime LastWriteTimeUtc { get; set; }
    public DateTime LastAccessTimeUtc { get; set; }
    public int AttributesValue { get; set; }
    public string? Error { get; set; }
}

public sealed class FileCreateRequestData
{
    public string RequestId { get; set; } = "";
    public string ParentPath { get; set; } = "";
    public string Name { get; set; } = "";
    public bool IsDirectory { get; set; }
}

public sealed class FileCreateResponseData
{
    public string RequestId { get; set; } = "";
    public bool Success { get; set; }
    public string? FullPath { get; set; }
    public string? Error { get; set; }
}

public sealed class FileOperationRequestData
{
    public string RequestId { get; set; } = "";
    public string Path { get; set; } = "";
    /// <summary>
    /// "delete", "rename" or "copy".
    /// </summary>
    public string Operation { get; set; } = "";
    public string? NewName { get; set; }
    /// <summary>
    /// The send-to token of a copy: special:documents|desktop|downloads, drive:&lt;root&gt; or
    /// relative:&lt;path&gt;.
    /// </summary>
    public string? DestinationPath { get; set; }
}

public sealed class FileOperationResponseData
{
    public string RequestId { get; set; } = "";
    public bool Success { get; set; }
    public string? FullPath { get; set; }
    public string? Error { get; set; }
}

public sealed class FileSendTargetsRequestData
{
    public string RequestId { get; set; } = "";
}

public sealed class FileSendTargetData
{
    public string Token { get; set; } = "";
    public string Kind { get; set; } = "";
    public string RootName { get; set; } = "";
    public string VolumeLabel { get; set; } = "";
}

public sealed class FileSendTargetsResponseData
{
    public string RequestId { get; set; } = "";
    public List<FileSendTargetData> Targets { get; set; } = new();
    public string? Error { get; set; }
}

public sealed class FileDownloadRequestData
{
    public string RequestId { get; set; } = "";
    public string Path { get; set; } = "";
    public bool IsDirectory { get; set; }
}

public sealed class FileTransferStartData
{
    public string TransferId { get; set; } = "";
    public string RequestId { get; set; } = "";
    public string FileName { get; set; } = "";
    public long Length { get; set; }
    public bool IsDirectory { get; set; }
    /// <summary>
    /// "upload" (viewer to host) or "download" (host to viewer).
    /// </summary>
    public string Direction { get; set; } = "";
    public string TargetDirectory { get; set; } = "";
    public string ConflictBehavior { get; set; } = "rename";
}

/// <summary>
/// One block of a file or clipboard transfer.
/// </summary>
public sealed class FileTransferChunkData
{
    public string TransferId { get; set; } = "";
    public byte[] Data { get; set; } = Array.Empty<byte>();
}

public sealed class FileTransferCompleteData
{
    public string TransferId { get; set; } = "";
}

public sealed class FileTransferDecisionData
{
    public string? TransferId { get; set; }
    /// <summary>
    /// "proceed" or "skip".
    /// </summary>
    public string Action { get; set; } = "";
}

public sealed class FileTransferErrorData
{
    public string? TransferId { get; set; }
    public string? RequestId { get; set; }
    public string Message { get; set; } = "";
}

public sealed class FileTransferProgressData
{
    public string FileName { get; set; } = "";
    public long Transferred { get; set; }
    public long Total { get; set; }
}

public sealed class ClipboardTextData
{
    public string Text { get; set; } = "";
}

/// <summary>
/// Opens a clipboard transfer: Kind "image" (PNG bytes) or "files" (a zip whose top-level entries
/// are TopLevelNames). Chunks and the end travel as FileTransferChunkData/FileTransferCompleteData
/// under the clipboard message types.
/// </summary>
public sealed class ClipboardBinaryStartData
{
    public string TransferId { get; set; } = "";
    public string Kind { get; set; } = "";
    public long Length { get; set; }
    public List<string> TopLevelNames { get; set; } = new();
}

public sealed class ClipboardBinaryReceivedData
{
    public string Kind { get; set; } = "";
    public string TempPath { get; set; } = "";
    public List<string> TopLevelNames { get; set; } = new();
}

public sealed class ChatTextData
{
    public string Text { get; set; } = "";
}

public sealed class DeviceRegistrationRequestData
{
    public string RequestId { get; set; } = "";
    public string RequesterDeviceId { get; set; } = "";
    public string RequesterDeviceName { get; set; } = "";
    public string ManagementClientSha256 { get; set; } = "";
}

public sealed class DeviceRegistrationResponseData
{
    public string RequestId { get; set; } = "";
    public bool Approved { get; set; }
    public string Message { get; set; } = "";
    public string ManagementServerSha256 { get; set; } = "";
    public string[] ManagementIpCandidates { get; set; } = Array.Empty<string>();
}

public sealed class RemotePrinterData
{
    public string Name { get; set; } = "";
    public bool IsDefault { get; set; }
}

public sealed class RemotePrinterQueryData
{
    public string RequestId { get; set; } = "";
}

public sealed class RemotePrinterListData
{
    public string RequestId { get; set; } = "";
    public List<RemotePrinterData> Printers { get; set; } = new();
    public string? Error { get; set; }
}

public sealed class RemotePrintJobRequestData
{
    public string RequestId { get; set; } = "";
    public string DocumentName { get; set; } = "";
    public byte[] Document { get; set; } = Array.Empty<byte>();
    public string PrinterName { get; set; } = "";
    public int Copies { get; set; } = 1;
    public bool Color { get; set; } = true;
    public bool Duplex { get; set; }
}

public sealed class RemotePrintJobResponseData
{
    public string RequestId { get; set; } = "";
    public bool Success { get; set; }
    public string? JobId { get; set; }
    public string? Error { get; set; }
}

public sealed class RemoteCommandResponseData
{
    public string RequestId { get; set; } = "";
}

public sealed class MonitoringSnapshotResponseData
{
    public string RequestId { get; set; } = "";
}

public sealed class ManagementTerminateProcessResponseData
{
    public string RequestId { get; set; } = "";
}
