/*
 * Immutable copy of the counters, timings and H.264 status that PerformanceDiagnostics.Snapshot
 * builds under its lock, so readers get one consistent set of figures without holding that lock.
 */
#nullable enable

namespace IXVEZA.Remote;

public readonly record struct PerformanceSnapshot(
    long ImageBytes,
    long PreviewBytes,
    long DragCount,
    long LastDragBytes,
    long LastDragPreviewBytes,
    double? LastDragTailMs,
    bool DragActive,
    double? RttMs,
    double? DeliveryAckMs,
    bool? H264Negotiated,
    string? H264State,
    string? H264LastError,
    string? H264Path,
    double? UzscCaptureEncodeMs,
    double? H264CaptureEncodeMs,
    double? ImageWriteMs,
    double? AckWaitMs,
    double? UzscDecodeMs,
    double? H264DecodeMs,
    double? H264CaptureMs,
    double? H264ConvertMs,
    double? H264TransformMs,
    string? H264CaptureFallback);
