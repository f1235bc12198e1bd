/*
 * Tracks byte counts and timings for a remote session. Local callers add received image and
 * preview bytes and local decode times, ReceivePeer replaces the peer-reported timings and H.264
 * status, and Snapshot copies everything into a PerformanceSnapshot. One lock guards every read
 * and write, so counters and drag bookkeeping stay consistent across threads.
 */
#nullable enable
using System.Diagnostics;

namespace IXVEZA.Remote;

public sealed class PerformanceDiagnostics
{
    private readonly object _gate = new();
    private long _imageBytes, _previewBytes, _dragCount, _lastDragBytes, _lastDragPreviewBytes, _dragStartImage, _dragStartPreview;
    private long _lastActivePreview; private double? _lastDragTailMs;
    private bool _dragActive; private string? _h264CaptureFallback; private bool? _h264Negotiated;
    private string? _h264State, _h264LastError, _h264Path;
    private TimedPerformanceValue? _rtt, _delivery, _uzscEncode, _h264Encode, _imageWrite, _ackWait, _uzscDecode, _h264Decode, _h264Capture, _h264Convert, _h264Transform;

    public void RecordUzscDecode(double ms) { lock (_gate) _uzscDecode = Sample(ms); }

    public void RecordH264Decode(double ms) { lock (_gate) _h264Decode = Sample(ms); }

    /// <summary>
    /// Values that fail Valid become null rather than keeping the old sample, so Sample(-1) or
    /// Sample(150000) clears the stored timing.
    /// </summary>
    private static TimedPerformanceValue? Sample(double? ms) => Valid(ms) ? new(ms!.Value) : null;

    public void ReceiveImage(long bytes) { if (bytes > 0) lock (_gate) _imageBytes += bytes; }

    public void ReceivePreview(bool active, long bytes)
    {
        // Empty payloads return before any state changes, so they neither count bytes nor start or
        // end a drag.
        if (bytes <= 0)
            return;

        lock (_gate)
        {
            // The first active preview records both running totals as the drag start, before its
            // own bytes are added, so it counts toward the drag.
            if (active && !_dragActive) { _dragActive = true; _dragStartImage = _imageBytes; _dragStartPreview = _previewBytes; }
            _previewBytes += bytes;
            if (active) _lastActivePreview = Stopwatch.GetTimestamp();
            else if (_dragActive)
            {
                _dragActive = false; _dragCount++;
                // Example: a drag starting at 1000 image and 200 preview bytes and ending at 1500
                // and 500 gives 300 preview and 800 total bytes, including the closing inactive
                // preview.
                _lastDragPreviewBytes = _previewBytes - _dragStartPreview;
                _lastDragBytes = _imageBytes - _dragStartImage + _lastDragPreviewBytes;
                _lastDragTailMs = Stopwatch.GetElapsedTime(_lastActivePreview).TotalMilliseconds;
            }
        }
    }

    public void ReceivePeer(PerformancePeerSample sample)
    {
        lock (_gate)
        {
#pragma warning disable CS0618
            _rtt = Valid(sample.RttMs) ? new(sample.RttMs!.Value) : null; _delivery = Valid(sample.DeliveryAckMs) ? new(sample.DeliveryAckMs!.Value) : null;
#pragma warning restore CS0618
            _uzscEncode = Sample(sample.UzscCaptureEncodeMs); _h264Encode = Sample(sample.H264CaptureEncodeMs);
            _h264Capture = Sample(sample.H264CaptureMs); _h264Convert = Sample(sample.H264ConvertMs); _h264Transform = Sample(sample.H264TransformMs);
            _h264CaptureFallback = Limit(sample.H264CaptureFallback, 240);
            _imageWrite = Sample(sample.ImageWriteMs); _ackWait = Sample(sample.AckWaitMs); _h264Negotiated = sample.H264Negotiated;
            _h264LastError = Limit(sample.H264LastError, 240); _h264Path = Limit(sample.H264Path, 80);
            // Any other state string is stored as null.
            _h264State = sample.H264State is "ready" or "runtime-unavailable" or "encoder-failed" or "peer-unavailable" or "selection-unavailable" ? sample.H264State : null;
        }
    }

    /// <summary>
    /// Replacing line breaks keeps the length, so the result is at most max characters; blank input
    /// gives null.
    /// </summary>
    private static string? Limit(string? s, int max) => string.IsNullOrWhiteSpace(s) ? null : s.Replace("\r", " ").Replace("\n", " ")[..Math.Min(s.Length, max)];

    /// <summary>
    /// Accepts finite values from 0 to 120000 inclusive.
    /// </summary>
    private static bool Valid(double? n) => n is { } v && double.IsFinite(v) && v >= 0 && v <= 120000;

    public PerformanceSnapshot Snapshot()
    {
        lock (_gate)
            return new(_imageBytes, _previewBytes, _dragCount, _lastDragBytes, _lastDragPreviewBytes, _lastDragTailMs, _dragActive,
                _rtt?.FreshValue(7), _delivery?.FreshValue(7),
                _h264Negotiated, _h264State, _h264LastError, _h264Path,
                _uzscEncode?.FreshValue(7), _h264Encode?.FreshValue(7), _imageWrite?.FreshValue(7), _ackWait?.FreshValue(7),
                _uzscDecode?.FreshValue(7), _h264Decode?.FreshValue(7), _h264Capture?.FreshValue(7), _h264Convert?.FreshValue(7), _h264Transform?.FreshValue(7), _h264CaptureFallback);
    }

    /// <summary>
    /// Returns 0 for a negative delta or a non-positive or non-finite interval; PerSecond(3000,
    /// 1.5) gives 2000.
    /// </summary>
    public static double PerSecond(long delta, double seconds)
        => delta < 0 || seconds <= 0 || !double.IsFinite(seconds) ? 0 : delta / seconds;
}
