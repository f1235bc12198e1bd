/*
 * Runs the capture-and-send loop for one session. Each pass reads settings that other members
 * write, clamps them and reshapes them by motion mode and display profile. It then picks one frame
 * engine (UZSC, DXGI/H.264, adaptive hybrid or baseline JPEG) and captures, encodes and sends a
 * frame with it. When the remote supports applied-frame acks, each sent frame is registered in
 * _frameAcks and queued locally, and the loop waits before the next capture until that queue fits
 * its window. An ack overdue by ten seconds aborts the connection, and any other error resets
 * every encoder and retries after 500 ms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing;
using IXVEZA.Networking;
using IXVEZA.ScreenCodec;

namespace IXVEZA.Remote;

public sealed partial class RemoteSession : IAsyncDisposable
{
/// <summary>
/// Ends when the session token is cancelled, when a frame ack times out, or when the retry delay
/// after an error is cancelled; the finally block resets H.264 state on every exit.
/// </summary>
private async Task FrameLoopAsync()
{
// Frames still awaiting an applied-frame ack, oldest at the head: delivery marker ticks, the ack
// task and the bytes counted for that frame.
var pendingAcks = new Queue<(long Ticks, Task Task, int FrameBytes)>();
// Engine that produced the frames in pendingAcks; a different engine on a later pass drains the
// queue and resets encoder references.
FrameEngineKind? engineForPending = null;
bool dragPreviewActive = false;
// Set only after a UZSC frame has actually been sent, and cleared on every UZSC reset or engine
// switch; the drag preview is attempted only while it is true.
bool uzscBaseSent = false;
int lastUzscWidth = 0;
// Gesture ids read from _remoteLeftGesture. completedDragGesture stops a preview that has ended
// from restarting during the same held gesture.
int dragPreviewGesture = -1;
int completedDragGesture = -1;
long dragPreviewStartedTimestamp = 0;
try
{
while (!_sessionToken.IsCancellationRequested)
{
try
{
// Exchange reads and clears each request in one step, so a request made after this point survives
// to the next pass instead of being lost.
if (Interlocked.Exchange(ref _h264ResetRequested, 0) != 0)
{
ResetH264OnFrameWorker();
}
if (Interlocked.Exchange(ref _h264StreamRestartRequested, 0) != 0)
{
_dxgiH264Encoder?.ResetEncoderOnly();
}
if (Interlocked.Exchange(ref _uzscResetRequested, 0) != 0)
{
_uzscEncoder?.Reset();
uzscBaseSent = false;
}
long frameStartedTicks = Stopwatch.GetTimestamp();
int monitor = Volatile.Read(ref _selectedMonitor);
// Settings are clamped to fixed ranges: quality 20–95, width 800–7680, fps 5–60.
int requestedJpegQuality = Math.Clamp(Volatile.Read(ref _jpegQuality), 20, 95);
int maxCaptureWidth = Math.Clamp(Volatile.Read(ref _maxCaptureWidth), 800, 7680);
int fps = Math.Clamp(Volatile.Read(ref _targetFps), 5, 60);
var captureColorMode = (CaptureColorMode)Volatile.Read(ref _captureColorMode);
var motionMode = _motionTransferMode;
if (string.Equals(motionMode, "Smooth", StringComparison.OrdinalIgnoreCase))
{
fps = Math.Max(fps, 30);
}
else if (string.Equals(motionMode, "LowData", StringComparison.OrdinalIgnoreCase))
{
fps = Math.Min(fps, 10);
}
// A direct connection with the Auto profile and Auto or Original resolution asks for quality 95,
// width 7680 and at least 30 fps.
if (!UsesRelay &&
string.Equals(_displayProfile, "Auto", StringComparison.OrdinalIgnoreCase) &&
(string.Equals(_resolutionMode, "Auto", StringComparison.OrdinalIgnoreCase) ||
 string.Equals(_resolutionMode, "Original", StringComparison.OrdinalIgnoreCase)))
{
requestedJpegQuality = 95;
maxCaptureWidth = 7680;
fps = Math.Max(fps, 30);
}
bool remoteSupportsAdaptive = _remoteSupportsAdaptiveHybrid;
// A failed H.264 engine is retried once DxgiH264RetrySeconds have passed since the failure, unless
// the remote disabled it.
if (_dxgiH264Failed && !_dxgiH264RemoteDisabled && _dxgiH264FailureTicks > 0 && Stopwatch.GetElapsedTime(_dxgiH264FailureTicks).TotalSeconds >= DxgiH264RetrySeconds)
{
_dxgiH264Failed = false;
_dxgiH264FailureTicks = 0;
ResetH264OnFrameWorker();
_adaptiveFrameTransport?.Reset();
}
bool preferNativeDxgiLosslessPath = !UsesRelay && _preferLosslessLan;
bool preferLosslessDesktop = _preferLosslessDesktop || preferNativeDxgiLosslessPath;
if (preferLosslessDesktop)
{
requestedJpegQuality = 95;
maxCaptureWidth = 7680;
fps = UsesRelay ? Math.Max(fps, 15) : Math.Max(fps, 30);
}
// Motion-mode caps are applied again after the lossless boost, so they win. For example, LowData
// with lossless LAN first raises fps to 30, then caps it back to 10.
if (string.Equals(motionMode, "LowData", StringComparison.OrdinalIgnoreCase))
{
fps = Math.Min(fps, 10);
}
else if (string.Equals(motionMode, "Off", StringComparison.OrdinalIgnoreCase))
{
fps = Math.Min(fps, 15);
}
else if (string.Equals(motionMode, "Smooth", StringComparison.OrdinalIgnoreCase))
{
fps = 30;
}
// Unlike the string.Equals checks, this pattern match compares the motion mode case-sensitively.
bool canUseDxgiH264 = motionMode is "Auto" or "Smooth"
                       && _remoteSupportsDxgiH264
                       && !_dxgiH264Failed
                       && DxgiH264CaptureEncoder.IsRuntimeAvailable()
                       && CanUseDxgiH264ForSelection(monitor);
var adaptive = _adaptiveFrameTransport;
// Only after H.264 has failed, and never during a drag preview, can a Motion scene keep the
// adaptive engine lossy.
bool motionAutoSelectionEnabled = !dragPreviewActive &&
    _dxgiH264Failed &&
    remoteSupportsAdaptive &&
    motionMode is "Auto" or "Smooth";
bool adaptiveStaysLossyOnMotion = motionAutoSelectionEnabled &&
                                  adaptive.SceneKind == "Motion";
adaptive.SetLosslessDesktopPreference(preferLosslessDesktop && !adaptiveStaysLossyOnMotion);
adaptive.SetMotionTransferMode(motionMode);
adaptive.SetCapabilities(remoteSupportsAdaptive, canUseDxgiH264);
(int actualJpegQuality, int captureWidth, int actualFps) =
remoteSupportsAdaptive || canUseDxgiH264
? adaptive.GetAdaptiveParameters(requestedJpegQuality, maxCaptureWidth, fps)
: (requestedJpegQuality, maxCaptureWidth, fps);
// The adaptive transport may return a higher fps, so the motion-mode caps are applied a third time
// to its output.
if (string.Equals(motionMode, "LowData", StringComparison.OrdinalIgnoreCase))
{
actualFps = Math.Min(actualFps, 10);
}
else if (string.Equals(motionMode, "Off", StringComparison.OrdinalIgnoreCase))
{
actualFps = Math.Min(actualFps, 15);
}
else if (string.Equals(motionMode, "Smooth", StringComparison.OrdinalIgnoreCase))
{
actualFps = Math.Min(actualFps, 30);
}
bool appliedFrameAckReady = _remoteSupportsAppliedFrameAck;
bool motionTransferOff = string.Equals(motionMode, "Off", StringComparison.OrdinalIgnoreCase);
// UZSC needs applied-frame acks, and it is never used while motion transfer is Off.
bool uzscReady = _remoteSupportsUzsc && appliedFrameAckReady && !_uzscFailed && !motionTransferOff;
// With motion Off and no adaptive support, no frames are sent; the loop just idles in 250 ms
// steps.
if (motionTransferOff && !remoteSupportsAdaptive)
{
    await Task.Delay(250, _sessionToken);
    continue;
}
if (adaptiveStaysLossyOnMotion)
{
    // Over a relay, for example, the lossy motion fallback is held to width 1280, quality 55 and
    // 10 fps.
    captureWidth = Math.Min(captureWidth, UsesRelay ? 1280 : 1600);
    actualJpegQuality = Math.Min(actualJpegQuality, 55);
    actualFps = Math.Min(actualFps, UsesRelay ? 10 : 15);
}
// Engine priority: the lossy motion fallback forces AdaptiveHybrid; otherwise UZSC wins when ready
// unless adaptive picked H.264; otherwise the adaptive choice is used if adaptive or H.264 is
// possible, else baseline JPEG.
var requestedFrameEngine = adaptiveStaysLossyOnMotion ? FrameEngineKind.AdaptiveHybrid :
(uzscReady && adaptive.Engine != FrameEngineKind.DxgiH264 ? FrameEngineKind.Uzsc : (remoteSupportsAdaptive || canUseDxgiH264 ? adaptive.Engine : FrameEngineKind.BaselineJpeg));
if (dragPreviewActive && uzscReady)
{
    requestedFrameEngine = FrameEngineKind.Uzsc;
}
if (requestedFrameEngine == FrameEngineKind.Uzsc && _lastLoggedFrameEngine != FrameEngineKind.Uzsc)
{
    // A fresh UZSC phase has no receiver reference; start it from a clean encoder state.
    try { _uzscEncoder?.Reset(); } catch { }
}
// _lastLoggedFrameEngine also drives the UZSC reset just above, so it must be updated only after
// that check.
if (_lastLoggedFrameEngine != requestedFrameEngine)
{
_lastLoggedFrameEngine = requestedFrameEngine;
ScreenCaptureService.WriteLog($"Frame engine selected: {requestedFrameEngine} (UZSC negotiated={_remoteSupportsUzsc}, appliedAck={appliedFrameAckReady}, UZSC failed={_uzscFailed}).");
}
bool resetAdaptiveReferenceForEngineChange =
engineForPending.HasValue && engineForPending.Value != requestedFrameEngine;
int h264FpsForAck = requestedFrameEngine == FrameEngineKind.DxgiH264
    ? adaptive.GetH264Parameters(maxCaptureWidth, fps, requestedJpegQuality).Item3
    : actualFps;
// Only H.264 keeps several frames in flight. Other engines wait for each ack before capturing
// again, and an engine change forces the limit to 1, which drains the whole queue.
int pendingLimit = requestedFrameEngine == FrameEngineKind.DxgiH264
    ? AdaptiveFrameTransport.VideoAckWindow(adaptive.VideoWindowLatencyMs, h264FpsForAck)
    : 1;
long pendingByteBudget = AdaptiveFrameTransport.VideoAckByteBudget(adaptive.EstimatedMbps, adaptive.VideoWindowLatencyMs);
if (resetAdaptiveReferenceForEngineChange)
{
    pendingLimit = 1;
}
long ackWaitStartedTicks = Stopwatch.GetTimestamp();
// Waits while the queue is at its count limit or byte budget, or while the head is already acked
// or ten seconds old. Each wait gets only what is left of ten seconds: a head sent 7.5 s ago waits
// at most 2.5 s, and never less than 1 ms.
while (pendingAcks.Count >= pendingLimit ||
      (pendingAcks.Count > 0 && pendingAcks.Sum(p => (long)p.FrameBytes) >= pendingByteBudget) ||
      (pendingAcks.Count > 0 && (pendingAcks.Peek().Task.IsCompleted ||
       Stopwatch.GetElapsedTime(pendingAcks.Peek().Ticks).TotalSeconds >= 10)))
{
var pending = pendingAcks.Dequeue();
try
{
double ackTimeoutSeconds = Math.Max(0.001, 10.0 - Stopwatch.GetElapsedTime(pending.Ticks).TotalSeconds);
await pending.Task.WaitAsync(TimeSpan.FromSeconds(ackTimeoutSeconds), _sessionToken);
}
catch (TimeoutException)
{
// Without an ack the receiver's delta base is unknown, so the connection is aborted; the finally
// block still resets H.264.
ScreenCaptureService.WriteLog("Applied frame ACK timeout; reconnecting to restore delta base.");
AbortForNetworkPathChange("applied-frame-ack-timeout");
return;
}
}
double ackWaitMs = Stopwatch.GetElapsedTime(ackWaitStartedTicks).TotalMilliseconds;
_performanceAckWait = new TimedPerformanceValue(ackWaitMs);
int leftGestureState = Volatile.Read(ref _remoteLeftGesture);
// A drag preview is read only on UZSC, after a UZSC base was sent, with no engine change pending,
// while the remote left button is down in a new gesture, and only in Auto or LowData mode.
WindowDragPreviewData? dragPreview = (_remoteSupportsWindowDragPreview &&
        appliedFrameAckReady &&
        requestedFrameEngine == FrameEngineKind.Uzsc &&
        !resetAdaptiveReferenceForEngineChange &&
        uzscBaseSent &&
        _remoteLeftDown &&
        leftGestureState != completedDragGesture &&
        (dragPreviewActive || WindowDragPreview.ShouldUse(motionMode, adaptive.EstimatedMbps, adaptive.EstimatedRttMs)) &&
        (string.Equals(motionMode, "Auto", StringComparison.OrdinalIgnoreCase) ||
         string.Equals(motionMode, "LowData", StringComparison.OrdinalIgnoreCase)))
    ? WindowDragPreview.TryRead(monitor)
    : null;
// A running preview ends when the gesture id changes or after 8000 ms.
if (dragPreviewActive && (leftGestureState != dragPreviewGesture ||
    Stopwatch.GetElapsedTime(dragPreviewStartedTimestamp).TotalMilliseconds >= 8000))
{
    dragPreview = null;
}
// During a preview no screen frame is captured; a preview message goes out about every 50 ms,
// still behind the ack wait above.
if (dragPreview is not null)
{
if (!dragPreviewActive)
{
dragPreviewActive = true;
dragPreviewGesture = leftGestureState;
dragPreviewStartedTimestamp = Stopwatch.GetTimestamp();
}
await SendAsync(MessageType.WindowDragPreview, Protocol.Json(dragPreview));
await Task.Delay(50, _sessionToken);
continue;
}
if (dragPreviewActive)
{
completedDragGesture = dragPreviewGesture;
}
// Runs only after the ack queue has drained, so the new engine starts from clean references on
// both ends.
if (resetAdaptiveReferenceForEngineChange)
{
ResetH264OnFrameWorker();
adaptive.ResetReference();
_uzscEncoder?.Reset();
}
engineForPending = requestedFrameEngine;
if (requestedFrameEngine != FrameEngineKind.Uzsc)
{
uzscBaseSent = false;
}
// This timestamp keys the ack entry and is echoed in the transport probe, which ties the remote's
// ack to this frame.
long frameDeliveryMarker = Stopwatch.GetTimestamp();
int sentBytes = 0;
int bitrateKbps = 0;
byte[]? payload = null;
if (requestedFrameEngine == FrameEngineKind.Uzsc)
{
try
{
long uzscEncodeStart = Stopwatch.GetTimestamp();
// During a preview the last UZSC width is reused so frame size stays steady.
int uzscMaxWidth = dragPreviewActive && lastUzscWidth > 0
    ? lastUzscWidth
    : Math.Min(captureWidth, 3840);
using (Bitmap uzscFrame = ScreenCaptureService.CaptureFrameBitmap(monitor, uzscMaxWidth))
{
ScreenCaptureService.ApplyColorMode(uzscFrame, captureColorMode);
byte[] uzscBgra = BitmapToBgra32(uzscFrame);
_uzscEncoder ??= new UzscEncoder();
payload = _uzscEncoder.EncodeFrame(uzscBgra, uzscFrame.Width, uzscFrame.Height, false, true);
_performanceUzscEncode = new TimedPerformanceValue(Stopwatch.GetElapsedTime(uzscEncodeStart).TotalMilliseconds);
lastUzscWidth = uzscMaxWidth;
adaptive.ObserveContentActivity(_uzscEncoder.LastChangedTileRatio);
// A frame over 60 MiB is rejected, which sends it down the UZSC failure path.
if (payload.Length > 60 * 1024 * 1024)
{
throw new InvalidDataException("UZSC test frame exceeds the safe packet limit.");
}
}
}
catch (Exception ex)
{
// Nothing in this loop clears _uzscFailed, so once it is set, later passes choose another engine.
ScreenCaptureService.WriteLog("UZSC capture/encode failed; falling back to existing frame engine: " + ex);
_uzscFailed = true;
try { _uzscEncoder?.Reset(); } catch { }
_uzscEncoder = null;
continue;
}
// An empty payload sends nothing and leaves uzscBaseSent unchanged.
if (payload.Length > 0)
{
await SendFrameWithMetricsAsync(MessageType.ScreenFrameUzsc, payload, adaptive);
// Each sent message is counted as its payload plus 5 bytes for the ack and budget accounting.
sentBytes += payload.Length + 5;
uzscBaseSent = true;
}
payload = null;
}
else if (requestedFrameEngine == FrameEngineKind.DxgiH264)
{
(bitrateKbps, captureWidth, actualFps) = adaptive.GetH264Parameters(maxCaptureWidth, fps, requestedJpegQuality);
if (_dxgiH264Compatibility)
{
    captureWidth = Math.Min(captureWidth, 1280);
    actualFps = Math.Min(actualFps, 15);
}
if (captureColorMode == CaptureColorMode.Grayscale)
{
    // Colour reductions scale bitrate, never below 200 kbps. For example, 4000 kbps in LowColor
    // becomes 2200 kbps.
    bitrateKbps = Math.Max(200, (int)Math.Round(bitrateKbps * 0.70));
}
else if (captureColorMode == CaptureColorMode.LowColor)
{
    bitrateKbps = Math.Max(200, (int)Math.Round(bitrateKbps * 0.55));
}
try
{
if (_dxgiH264Encoder == null)
{
_dxgiH264Encoder = new DxgiH264CaptureEncoder();
}
if (!_dxgiH264Encoder.EnsureInitialized(monitor, captureWidth, actualFps, bitrateKbps, _dxgiH264Compatibility, false, false, true))
{
throw new NotSupportedException("DXGI/H.264 engine initialization failed.");
}
// The encoder may run at a different rate than requested; its active fps sets the frame interval.
actualFps = _dxgiH264Encoder.ActiveFps;
_dxgiH264ActivePath = $"{_dxgiH264Encoder.CapturePath}/{_dxgiH264Encoder.EncoderPath}" + (_dxgiH264Encoder.HardwareEncoderAvailable ? " / HW available; use unverified" : " / HW not detected; use unverified");
_dxgiH264FailureReason = "";
_dxgiH264FailureTicks = 0;
long h264EncodeStarted = Stopwatch.GetTimestamp();
var h264Frames = _dxgiH264Encoder.CaptureAndEncode(captureColorMode);
_performanceH264Encode = new TimedPerformanceValue(Stopwatch.GetElapsedTime(h264EncodeStarted).TotalMilliseconds);
_performanceH264Capture = _dxgiH264Encoder.LastCaptureMs is { } lastCaptureMs ? new TimedPerformanceValue(lastCaptureMs) : null;
_performanceH264Convert = _dxgiH264Encoder.LastConvertMs is { } lastConvertMs ? new TimedPerformanceValue(lastConvertMs) : null;
_performanceH264Transform = _dxgiH264Encoder.LastEncodeMs is { } lastEncodeMs ? new TimedPerformanceValue(lastEncodeMs) : null;
_performanceH264CaptureFallback = _dxgiH264Encoder.CaptureFallbackReason;
_dxgiH264ActivePath = $"{_dxgiH264Encoder.CapturePath}/{_dxgiH264Encoder.EncoderPath}" + (_dxgiH264Encoder.HardwareEncoderAvailable ? " / HW available; use unverified" : " / HW not detected; use unverified");
// The counter clears on any output. It only grows on passes with motion above 0.04, and twelve
// such empty passes raise a failure.
if (h264Frames.Count > 0)
{
_h264EmptyOutputCount = 0;
}
else if (_dxgiH264Encoder.LastMotionRatio > 0.04)
{
if (++_h264EmptyOutputCount >= 12)
{
throw new InvalidOperationException("H264 returned no output during motion.");
}
}
adaptive.ObserveContentActivity(_dxgiH264Encoder.LastMotionRatio);
foreach (var frame in h264Frames)
{
payload = H264FramePacketCodec.Encode(frame);
await SendFrameWithMetricsAsync(MessageType.ScreenFrameH264, payload, adaptive);
sentBytes += payload.Length + 5;
payload = null;
}
}
catch (Exception ex)
{
ScreenCaptureService.WriteLog("DXGI/H264 fallback: " + ex);
// Reports the innermost exception, keeping the last one when an AggregateException holds several,
// and cuts the text to 240 characters.
Exception baseEx = ex is AggregateException ag ? ag.Flatten().InnerExceptions.Last().GetBaseException() : ex.GetBaseException();
_dxgiH264LastError = $"{baseEx.GetType().Name} (0x{baseEx.HResult:X8}): {baseEx.Message}";
if (_dxgiH264LastError.Length > 240) _dxgiH264LastError = _dxgiH264LastError.Substring(0, 240);
// Compatibility mode stays on after a failure, so a retry runs capped at width 1280 and 15 fps.
_dxgiH264Compatibility = true;
_h264EmptyOutputCount = 0;
_dxgiH264Failed = true;
_dxgiH264FailureTicks = Stopwatch.GetTimestamp();
_dxgiH264FailureReason = $"{ex.GetType().Name}: {ex.Message}";
ResetH264OnFrameWorker();
adaptive.ReportH264Failure();
continue;
}
}
else if (requestedFrameEngine == FrameEngineKind.AdaptiveHybrid)
{
using Bitmap frame = ScreenCaptureService.CaptureFrameBitmap(monitor, captureWidth);
ScreenCaptureService.ApplyColorMode(frame, captureColorMode);
// The last argument is true when the remote does not send applied-frame acks.
var frames = adaptive.CreateMotionAwareHybridFrames(frame, actualJpegQuality, !appliedFrameAckReady);
foreach (var f in frames)
{
payload = HybridFramePacketCodec.Encode(f);
await SendFrameWithMetricsAsync(MessageType.ScreenFrameHybrid, payload, adaptive);
sentBytes += payload.Length + 5;
payload = null;
}
}
else
{
payload = ScreenCaptureService.CaptureJpeg(monitor, actualJpegQuality, captureWidth, captureColorMode);
// JPEG payloads of 1024 bytes or less are not sent.
if (payload.Length > 1024)
{
await SendFrameWithMetricsAsync(MessageType.ScreenFrame, payload, adaptive);
sentBytes += payload.Length + 5;
}
payload = null;
}
bool dragPreviewEnded = dragPreviewActive;
if (dragPreviewActive)
{
// Ends a preview by sending empty preview data after the first real frame. The shortened delay
// below then lets the next frame follow quickly.
await SendAsync(MessageType.WindowDragPreview, Protocol.Json(new WindowDragPreviewData()));
dragPreviewActive = false;
}
// Ack bookkeeping applies only when something was sent; a pass that sent nothing adds no entry.
if (appliedFrameAckReady && sentBytes > 0)
{
// RunContinuationsAsynchronously keeps whoever completes the ack from running this loop's
// continuation inline.
var ackToken = new TaskCompletionSource<bool>(
TaskCreationOptions.RunContinuationsAsynchronously);
// A duplicate marker throws into the general handler below, which resets all encoders.
if (!_frameAcks.TryAdd(frameDeliveryMarker, (
    sentBytes,
    ackToken,
    requestedFrameEngine == FrameEngineKind.DxgiH264)))
{
throw new InvalidOperationException("Duplicate frame delivery marker.");
}
pendingAcks.Enqueue((frameDeliveryMarker, ackToken.Task, sentBytes));
await SendAsync(MessageType.FrameTransportProbe, Protocol.Json(new FrameTransportProbeData
{
SenderTimestamp = frameDeliveryMarker,
AppliedFrameBytes = sentBytes
}));
}
// Sleeps for what is left of the frame period, at least 1 ms. At 30 fps with 12 ms already spent,
// that is 33 − 12 = 21 ms.
int frameInterval = dragPreviewEnded ? 1 : Math.Max(1, (int)(1000.0 / actualFps) - (int)Stopwatch.GetElapsedTime(frameStartedTicks).TotalMilliseconds);
await Task.Delay(frameInterval, _sessionToken);
}
catch (OperationCanceledException)
{
break;
}
catch (Exception ex)
{
// Any other error ends an active preview and resets UZSC, adaptive and H.264 state, so the next
// pass starts from a full frame.
ScreenCaptureService.WriteLog("Frame loop error: " + ex);
if (dragPreviewActive)
{
completedDragGesture = dragPreviewGesture;
dragPreviewActive = false;
try
{
await SendAsync(MessageType.WindowDragPreview, Protocol.Json(new WindowDragPreviewData()));
}
catch
{
// The connection may already be shutting down.
}
}
uzscBaseSent = false;
_adaptiveFrameTransport?.Reset();
_uzscEncoder?.Reset();
ResetH264OnFrameWorker();
// If the session is cancelled during the pause, the loop exits.
try { await Task.Delay(500, _sessionToken); } catch { break; }
}
}
}
finally
{
ResetH264OnFrameWorker();
}
}
}
