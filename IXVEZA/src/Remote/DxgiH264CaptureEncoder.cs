/*
 * Captures one monitor as BGRA frames, converts each to scaled NV12 and feeds it to a Media
 * Foundation H.264 encoder, returning Annex B access units. Capture uses either a DXGI duplication
 * type found by reflection in the SharpMediaFoundationInterop assembly, NativeDesktopDuplication,
 * or a GDI bitmap fallback. The encoder is also reached by reflection. EnsureInitialized must
 * succeed before CaptureAndEncode does any work: it opens or keeps the capture, then rebuilds the
 * encoder when size, rate, bitrate, compatibility or capture geometry changes. CaptureAndEncode
 * drops to GDI when a DXGI read throws and retries DXGI later; when geometry changes it returns
 * nothing until EnsureInitialized runs again. The reflection helpers below match members by name
 * and parameter count and coerce integer arguments to whatever types the interop declares.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IXVEZA.Remote;

public sealed class DxgiH264CaptureEncoder : IDisposable
{
    /// <summary>
    /// Delay used by ScheduleDxgiRetry: after a fall back to GDI, CaptureAndEncode does not try
    /// DXGI again until this many seconds have passed.
    /// </summary>
    private const int DxgiCaptureRetrySeconds = 12;
    private object? _capture;
    private object? _encoder;
    private Type? _captureType;
    private Type? _encoderType;
    /// <summary>
    /// int.MinValue means no capture is open; it never equals a clamped index, so captureRetained
    /// in EnsureInitialized is false after DisposeObjects or after TryRecoverCaptureAfterRead
    /// invalidates it.
    /// </summary>
    private int _monitorIndex = int.MinValue;
    /// <summary>
    /// Index the caller asked for before an out-of-range value was mapped to 0, so a repeat request
    /// for that same index still keeps the capture.
    /// </summary>
    private int _requestedMonitorIndex = int.MinValue;
    private byte[]? _captureBuffer;
    private byte[]? _encodedBuffer;
    /// <summary>
    /// Source is the captured monitor size, target is the encoder size from FitEvenSize, _fps is
    /// the rate the encoder was built with, and _pacingFps is the reported rate, which may be lower
    /// than _fps without a rebuild.
    /// </summary>
    private int _sourceWidth, _sourceHeight, _targetWidth, _targetHeight, _fps, _pacingFps;
    private readonly H264ReconfigurationPolicy _reconfiguration = new();
    private bool _requestedCompatibility;
    /// <summary>
    /// Static and shared by all instances; Interlocked.Exchange lets only the first
    /// configured-encoder failure in the process be logged.
    /// </summary>
    private static int _configuredFactoryWarning;
    /// <summary>
    /// Static and shared by all instances: once CreateConfiguredH264Encoder finds no usable
    /// factory, every later encoder build goes straight to the legacy H264Encoder.
    /// </summary>
    private static int _configuredFactoryUnavailable;
    private int _bitrateKbps;
    private bool _captureTopDown;
    private bool _gdiCapture;
    private bool _compatibilityEncoder;
    /// <summary>
    /// 64x36 luma grid from the previous frame for EstimateMotionRatio; it is cleared whenever the
    /// capture path changes, so the first frame afterwards reports zero motion.
    /// </summary>
    private byte[]? _previousMotionSample;
    private byte[]? _gdiBgraBuffer;
    /// <summary>
    /// Stopwatch timestamp taken at the last encoder build; encoder input timestamps are the
    /// elapsed time since it.
    /// </summary>
    private long _captureEpoch;
    /// <summary>
    /// Set when capture size or output identity changes; it forces the next EnsureInitialized to
    /// rebuild the encoder whatever the reconfiguration policy says, and some CaptureAndEncode
    /// paths return nothing while it is set.
    /// </summary>
    private bool _captureGeometryChanged;
    private long _lastImmediateDxgiRetry;
    private long _lastEncoderBackpressureLog;
    /// <summary>
    /// Last timestamp given to the encoder; -1 after a rebuild so the first frame of a new stream
    /// may use 0.
    /// </summary>
    private long _lastInputTimestamp;
    /// <summary>
    /// True until the first access unit after a rebuild is returned, which gets StartsNewStream.
    /// </summary>
    private bool _firstAccessUnit;
    private readonly H264RegionDiagnostics _sourceRegions = new();
    private bool _forceGdi, _forceNativeDxgi, _preferNativeDxgi;
    private MonitorInfoData? _captureMonitor;
    /// <summary>
    /// Stopwatch timestamp before which the GDI-to-DXGI retry in CaptureAndEncode is skipped; 0
    /// after DisposeObjects allows an immediate try.
    /// </summary>
    private long _nextDxgiRetry;

    public string CapturePath => _gdiCapture ? "GDI" : _capture is NativeDesktopDuplication ? "DXGI-native" : "DXGI";
    public string EncoderPath => _compatibilityEncoder ? "legacy-default" : "configured";
    public string CaptureFallbackReason { get; private set; } = "";
    public string EncoderName { get; private set; } = "Media Foundation H.264";
    public double LastMotionRatio { get; private set; }
    public double? LastCaptureMs { get; private set; }
    public double? LastConvertMs { get; private set; }
    public double? LastEncodeMs { get; private set; }
    public bool HardwareEncoderAvailable { get; private set; }
    public int Width => _targetWidth;
    public int Height => _targetHeight;
    public int ActiveFps => _pacingFps;
    public int ActiveBitrateKbps => _bitrateKbps;

    /// <summary>
    /// True on Windows 10 build 17763 or later when the interop assembly exposes either the legacy
    /// H264Encoder or both types used by the configured factory; FindInteropType yields null when
    /// the assembly cannot load, so a missing assembly gives false.
    /// </summary>
    public static bool IsRuntimeAvailable() =>
        OperatingSystem.IsWindowsVersionAtLeast(10, 0, 17763, 0) &&
        (FindInteropType("H264Encoder") is not null ||
         FindInteropType("MediaCodecs") is not null && FindInteropType("VideoEncoderOptions") is not null);

    /// <summary>
    /// Returns false only when the runtime check fails or no monitors are listed; if both encoder
    /// builds fail it disposes everything and rethrows.
    /// </summary>
    public bool EnsureInitialized(
        int monitorIndex,
        int maxWidth,
        int fps,
        int bitrateKbps,
        bool compatibility = false,
        bool forceGdi = false,
        bool forceNativeDxgi = false,
        bool preferNativeDxgi = false)
    {
        // Inputs are clamped first, so for example maxWidth 640 becomes 800 and fps 90 becomes 60
        // before any comparison with the current state.
        monitorIndex = Math.Max(0, monitorIndex);
        maxWidth = Math.Clamp(maxWidth, 800, 7680);
        fps = Math.Clamp(fps, 8, 60);
        bitrateKbps = Math.Clamp(bitrateKbps, 200, 50_000);
        // The capture is kept when an object or GDI mode exists, the flags match, and the index
        // matches either directly or through the remembered request: asking for index 3 with two
        // monitors opens index 0, and asking for 3 again keeps it.
        var captureRetained = (_capture is not null || _gdiCapture) &&
            (_monitorIndex == monitorIndex || _monitorIndex == 0 && _requestedMonitorIndex == monitorIndex) &&
            _forceGdi == forceGdi &&
            _forceNativeDxgi == forceNativeDxgi &&
            _preferNativeDxgi == preferNativeDxgi;
        if (!captureRetained)
        {
            // Checked before DisposeObjects, so an unavailable runtime returns false without
            // tearing down the current objects.
            if (!IsRuntimeAvailable()) return false;
            // This also drops the encoder, so any capture change makes _encoder null and skips the
            // keep check below, forcing a full encoder rebuild.
            DisposeObjects();
            var monitors = ScreenCaptureService.GetMonitors();
            if (monitors.Count == 0) return false;
            _requestedMonitorIndex = monitorIndex;
            // An index past the end falls back to monitor 0 while _requestedMonitorIndex keeps the
            // original value for the retention check.
            if (monitorIndex < 0 || monitorIndex >= monitors.Count) monitorIndex = 0;
            var monitor = monitors[monitorIndex];
            _sourceWidth = monitor.Width;
            _sourceHeight = monitor.Height;
            _monitorIndex = monitorIndex;
            // LoadInteropAssembly throws NotSupportedException when the assembly is missing, and
            // that escapes to the caller.
            var interop = LoadInteropAssembly();
            _captureType = FindTypeInAssembly(interop, "ScreenCapture");
            _forceGdi = forceGdi;
            _forceNativeDxgi = forceNativeDxgi;
            _preferNativeDxgi = preferNativeDxgi;
            _captureMonitor = monitor;
            // GDI mode is set before trying DXGI: CommitCapture clears it on success and
            // SwitchToGdi keeps it on failure.
            _gdiCapture = forceGdi;
            CaptureFallbackReason = forceGdi ? "explicit GDI test" : "";
            if (!forceGdi) TryInitializeCapture(monitor);
        }

        // FitEvenSize scales to maxWidth and rounds down to multiples of 16; for example 2560x1440
        // with maxWidth 1920 gives 1920x1072.
        var targetSize = FitEvenSize(_sourceWidth, _sourceHeight, maxWidth);
        // While an encoder exists, the reported pace drops to the lower of the built rate and the
        // new request without a rebuild; a rebuild below resets it to the request.
        _pacingFps = _encoder is not null ? Math.Min(_fps, fps) : fps;
        // The existing encoder can be kept only without a geometry change or a compatibility
        // switch, and then only when the policy declines reconfiguration at this time.
        if (_encoder is not null && !_captureGeometryChanged && _requestedCompatibility == compatibility)
        {
            var nowSeconds = (double)Stopwatch.GetTimestamp() / Stopwatch.Frequency;
            if (!_reconfiguration.ShouldReconfigure(
                _targetWidth,
                _targetHeight,
                _fps,
                _bitrateKbps,
                targetSize.Width,
                targetSize.Height,
                fps,
                bitrateKbps,
                nowSeconds))
            {
                return true;
            }
        }

        ScreenCaptureService.WriteLog(
            $"H264 encoder configure: {_targetWidth}x{_targetHeight}/{_fps}/{_bitrateKbps} -> " +
            $"{targetSize.Width}x{targetSize.Height}/{fps}/{bitrateKbps}, " +
            $"captureRetained={captureRetained}, geometryChanged={_captureGeometryChanged}");
        // Also resets the reconfiguration policy, so its timing restarts with the new encoder.
        ResetEncoderOnly();
        _targetWidth = targetSize.Width;
        _targetHeight = targetSize.Height;
        _fps = fps;
        _pacingFps = fps;
        _bitrateKbps = bitrateKbps;
        // New epoch so timestamps of the new stream start again near zero.
        _captureEpoch = Stopwatch.GetTimestamp();
        _lastInputTimestamp = -1;
        _firstAccessUnit = true;
        _captureGeometryChanged = false;
        _requestedCompatibility = compatibility;
        var encoderInterop = LoadInteropAssembly();
        _encoderType = FindTypeInAssembly(encoderInterop, "H264Encoder");
        _compatibilityEncoder = compatibility;
        try
        {
            // The legacy constructor path is used when compatibility is requested or when any
            // instance has already found the configured factory missing.
            if (compatibility || Volatile.Read(ref _configuredFactoryUnavailable) != 0)
            {
                _compatibilityEncoder = true;
                if (_encoderType is null) throw new NotSupportedException("H264Encoder unavailable.");
                _encoder = CreateVideoTransform(_encoderType, _targetWidth, _targetHeight, _fps, _bitrateKbps);
                InvokeRequired(_encoder, "Initialize");
            }
            else
            {
                try
                {
                    _encoder = CreateConfiguredH264Encoder(
                        encoderInterop, _targetWidth, _targetHeight, _fps, _bitrateKbps);
                    InvokeRequired(_encoder, "Initialize");
                }
                catch (Exception configuredEx)
                {
                    TryDispose(_encoder); _encoder = null;
                    _compatibilityEncoder = true;
                    if (Interlocked.Exchange(ref _configuredFactoryWarning, 1) == 0)
                        ScreenCaptureService.WriteLog("Configured H264 initialization failed; legacy encoder remains available: " + configuredEx);
                    try
                    {
                        if (_encoderType is null) throw new NotSupportedException("H264Encoder unavailable.");
                        _encoder = CreateVideoTransform(_encoderType, _targetWidth, _targetHeight, _fps, _bitrateKbps);
                        InvokeRequired(_encoder, "Initialize");
                    }
                    catch (Exception legacyEx)
                    {
                        throw new AggregateException(
                            "Configured and legacy H264 initialization failed.",
                            configuredEx,
                            legacyEx);
                    }
                }
            }
        }
        catch { DisposeObjects(); throw; }
        // ReadIntProperty yields 0 when OutputSize is absent; the fallback is the larger of 512
        // KiB and one byte per target pixel, for example 1920x1072 gives 2,058,240 bytes.
        var outputSize = ReadIntProperty(_encoder, "OutputSize");
        if (outputSize <= 0) outputSize = Math.Max(512 * 1024, _targetWidth * _targetHeight);
        _encodedBuffer = new byte[outputSize];
        HardwareEncoderAvailable = MediaFoundationHardwareProbe.HasHardwareH264Encoder();
        EncoderName = DiscoverTransformName(_encoder) + (HardwareEncoderAvailable
            ? " (hardware H.264 available)" : " (software fallback available)");
        return true;
    }

    /// <summary>
    /// Returns an empty list when not initialized, when DXGI has no new frame, during capture
    /// recovery or after a geometry change; otherwise it returns up to eight encoded units for one
    /// captured frame.
    /// </summary>
    public IReadOnlyList<H264FrameData> CaptureAndEncode(CaptureColorMode colorMode = CaptureColorMode.Auto)
    {
        if (_encoder is null || _encodedBuffer is null) return [];
        LastEncodeMs = null;
        LastConvertMs = null;
        LastCaptureMs = null;
        // While in GDI fallback, unless GDI was forced, DXGI is retried once the delay has passed;
        // if the monitor at this index is no longer the same output, only a new delay is
        // scheduled, and a failed reopen schedules one through SwitchToGdi.
        if (_gdiCapture && !_forceGdi && _captureMonitor is not null &&
            Stopwatch.GetTimestamp() >= _nextDxgiRetry)
        {
            var monitors = ScreenCaptureService.GetMonitors();
            if (_monitorIndex >= 0 && _monitorIndex < monitors.Count &&
                NativeDesktopDuplication.SameOutput(
                    _captureMonitor,
                    monitors[_monitorIndex].DeviceName,
                    monitors[_monitorIndex].Left,
                    monitors[_monitorIndex].Top,
                    monitors[_monitorIndex].Width,
                    monitors[_monitorIndex].Height))
                TryInitializeCapture(monitors[_monitorIndex]);
            else
                ScheduleDxgiRetry();
            // A reopened native capture may report a different size, and encoding now would feed
            // the old target size, so this cycle is skipped until EnsureInitialized rebuilds.
            if (_captureGeometryChanged) return [];
        }

        var stageStart = Stopwatch.GetTimestamp();
        if (!_gdiCapture)
        {
            try
            {
                if (_capture is null || _captureBuffer is null)
                    throw new InvalidOperationException("DXGI capture unavailable.");
                // The native type is called directly and the wrapper through reflection; the
                // returned timestamp is not used.
                var read = _capture is NativeDesktopDuplication nativeCapture
                    ? nativeCapture.ReadSample(_captureBuffer, out _)
                    : InvokeReadSample(_capture, _captureBuffer, out _);
                // No new frame: motion decays by a factor of 0.65 per empty read, for example 0.4,
                // then 0.26, then 0.169.
                if (!read)
                {
                    LastCaptureMs = Stopwatch.GetElapsedTime(stageStart).TotalMilliseconds;
                    LastMotionRatio *= .65;
                    return [];
                }
            }
            catch (Exception ex)
            {
                // Any read failure moves to GDI with a delayed retry, then tries an immediate
                // reopen; if that reopened DXGI or flagged a changed output, this cycle yields
                // nothing, otherwise the frame is taken through GDI below.
                SwitchToGdi(ex, "DXGI read");
                if (TryRecoverCaptureAfterRead())
                {
                    LastCaptureMs = Stopwatch.GetElapsedTime(stageStart).TotalMilliseconds;
                    return [];
                }
            }
        }
        byte[] bgra;
        int sourceWidth;
        int sourceHeight;
        int sourceStride;
        bool topDown;
        if (_gdiCapture)
        {
            // Bitmaps in any format other than 32bpp ARGB are cloned into it, so the copy below
            // can assume four bytes per pixel in BGRA order.
            using var bitmap = ScreenCaptureService.CaptureFrameBitmap(_monitorIndex, int.MaxValue);
            using var normalized = bitmap.PixelFormat == PixelFormat.Format32bppArgb
                ? null
                : bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    PixelFormat.Format32bppArgb);
            var source = normalized ?? bitmap;
            sourceWidth = source.Width;
            sourceHeight = source.Height;
            sourceStride = checked(sourceWidth * 4);
            topDown = true;
            // A GDI size change records the new size and returns nothing; the flag makes the next
            // EnsureInitialized rebuild the encoder at the new size.
            if (sourceWidth != _sourceWidth || sourceHeight != _sourceHeight)
            {
                _captureGeometryChanged = true;
                ScreenCaptureService.WriteLog(
                    $"H264 capture geometry changed: {_sourceWidth}x{_sourceHeight} -> {sourceWidth}x{sourceHeight}; rebuild next cycle");
                _sourceWidth = sourceWidth;
                _sourceHeight = sourceHeight;
                return [];
            }
            var length = checked(sourceStride * sourceHeight);
            // The GDI buffer is reused across frames of the same size and reallocated only when
            // the length changes.
            if (_gdiBgraBuffer is null || _gdiBgraBuffer.Length != length) _gdiBgraBuffer = new byte[length];
            bgra = _gdiBgraBuffer;
            var data = source.LockBits(
                new Rectangle(0, 0, sourceWidth, sourceHeight),
                ImageLockMode.ReadOnly,
                PixelFormat.Format32bppArgb);
            try
            {
                // A matching stride allows one bulk copy; otherwise rows are copied one by one so
                // padding is dropped and the buffer stays tightly packed.
                if (data.Stride == sourceStride)
                    Marshal.Copy(data.Scan0, bgra, 0, length);
                else
                    for (int row = 0; row < sourceHeight; row++)
                        Marshal.Copy(IntPtr.Add(data.Scan0, row * data.Stride), bgra, row * sourceStride, sourceStride);
            }
            finally { source.UnlockBits(data); }
        }
        else { bgra = _captureBuffer!; sourceWidth = _sourceWidth; sourceHeight = _sourceHeight;
            // CommitCapture sized the DXGI buffer to exactly width*height*4, so this stride is
            // width*4, for example 8,294,400 / 1080 = 7680 for 1920x1080.
            sourceStride = Math.Max(sourceWidth * 4, bgra.Length / sourceHeight); topDown = _captureTopDown; }
        LastCaptureMs = Stopwatch.GetElapsedTime(stageStart).TotalMilliseconds;
        stageStart = Stopwatch.GetTimestamp();
        // The color mode changes the buffer in place before motion sampling and conversion, so
        // both see the adjusted pixels.
        ScreenCaptureService.ApplyColorModeToBgra(bgra, sourceWidth, sourceHeight, sourceStride, colorMode);
        LastMotionRatio = EstimateMotionRatio(bgra, sourceWidth, sourceHeight, sourceStride, topDown);
        var nv12 = PixelConverter.BgraToNv12Scaled(
            bgra, sourceWidth, sourceHeight, sourceStride, topDown,
            _targetWidth, _targetHeight);
        LastConvertMs = Stopwatch.GetElapsedTime(stageStart).TotalMilliseconds;
        stageStart = Stopwatch.GetTimestamp();
        // Timestamps are TimeSpan ticks since the epoch, kept strictly increasing: two frames read
        // in the same tick get consecutive values.
        var timestamp = Math.Max(_lastInputTimestamp + 1, Stopwatch.GetElapsedTime(_captureEpoch).Ticks);
        _lastInputTimestamp = timestamp;
        _sourceRegions.Observe(
            bgra, sourceWidth, sourceHeight, sourceStride, topDown,
            $"capture path={CapturePath} ts={timestamp}");
        // Outputs are drained below even when input is refused, since the encoder may still hold
        // earlier frames.
        var accepted = InvokeProcessInput(_encoder, nv12, timestamp);
        var frames = new List<H264FrameData>(2);
        // The post-increment guard allows at most eight ProcessOutput calls per frame; the buffer
        // is passed by reference because the encoder may replace it with a larger one.
        for (int guard = 0; guard++ < 8 && InvokeProcessOutput(_encoder, ref _encodedBuffer, out var encodedLength, out var outputTimestamp);)
        {
            // Lengths outside the buffer are skipped but still count against the guard.
            if (encodedLength <= 0 || encodedLength > _encodedBuffer.Length) continue;
            // Each payload is copied out, since the next ProcessOutput call writes into the same
            // buffer.
            var payload = _encodedBuffer.AsSpan(0, encodedLength).ToArray();
            frames.Add(new H264FrameData
            {
                Width = _targetWidth,
                Height = _targetHeight,
                Timestamp = outputTimestamp == 0 ? timestamp : outputTimestamp,
                IsKeyFrame = AnnexBInspector.ContainsIdr(payload),
                StartsNewStream = _firstAccessUnit,
                AnnexBPayload = payload
            });
            if (_firstAccessUnit)
                ScreenCaptureService.WriteLog($"H264 stream start: {_targetWidth}x{_targetHeight}, path={CapturePath}, ts={frames[^1].Timestamp}, idr={frames[^1].IsKeyFrame}");
            _firstAccessUnit = false;
        }
        LastEncodeMs = Stopwatch.GetElapsedTime(stageStart).TotalMilliseconds;
        // Backpressure is logged only when input was refused, nothing came out and more than 4% of
        // samples changed, and at most once every two seconds.
        if (!accepted && frames.Count == 0 && LastMotionRatio > .04 &&
            (_lastEncoderBackpressureLog == 0 ||
             Stopwatch.GetElapsedTime(_lastEncoderBackpressureLog).TotalSeconds >= 2))
        {
            _lastEncoderBackpressureLog = Stopwatch.GetTimestamp();
            ScreenCaptureService.WriteLog($"H264 encoder input not accepted during motion: ts={timestamp}");
        }
        return frames;
    }

    /// <summary>
    /// Returns true when the caller should yield no frame this cycle, either because the output
    /// changed and a rebuild is needed or because DXGI reopened; false leaves GDI to capture the
    /// current frame.
    /// </summary>
    private bool TryRecoverCaptureAfterRead()
    {
        if (_forceGdi || _captureMonitor is null) return false;
        var now = Stopwatch.GetTimestamp();
        // Immediate reopens are limited to one every three seconds; the first attempt passes
        // because the field starts at 0.
        if (_lastImmediateDxgiRetry != 0 && Stopwatch.GetElapsedTime(_lastImmediateDxgiRetry).TotalSeconds < 3)
            return false;
        _lastImmediateDxgiRetry = now;
        var monitors = ScreenCaptureService.GetMonitors();
        if (_monitorIndex < 0 || _monitorIndex >= monitors.Count) return false;
        var current = monitors[_monitorIndex];
        if (!NativeDesktopDuplication.SameOutput(_captureMonitor, current.DeviceName,
            current.Left, current.Top, current.Width, current.Height))
        {
            _captureGeometryChanged = true;
            // Clearing the index makes captureRetained false, so the next EnsureInitialized
            // reopens capture and rebuilds the encoder.
            _monitorIndex = int.MinValue;
            ScreenCaptureService.WriteLog("DXGI output geometry/identity changed; rebuild capture and encoder next cycle.");
            return true;
        }
        TryInitializeCapture(current);
        // A failed reopen has already gone through SwitchToGdi, which leaves GDI mode and a
        // delayed retry in place.
        if (_gdiCapture) return false;
        ScreenCaptureService.WriteLog($"DXGI immediate reopen succeeded: {CapturePath}, encoder references retained.");
        return true;
    }

    /// <summary>
    /// Sets the retry time twelve seconds ahead in Stopwatch ticks.
    /// </summary>
    private void ScheduleDxgiRetry() =>
        _nextDxgiRetry = Stopwatch.GetTimestamp() + (long)DxgiCaptureRetrySeconds * Stopwatch.Frequency;

    /// <summary>
    /// Builds "stage: Type (0xHHHHHHHH): message" from the innermost exception, with HResult as
    /// eight hex digits.
    /// </summary>
    private static string FailureDetail(Exception ex, string stage)
    {
        var root = ex.GetBaseException();
        return $"{stage}: {root.GetType().Name} (0x{root.HResult:X8}): {root.Message}";
    }

    /// <summary>
    /// With native preferred and not forced, native is tried first, then the wrapper, then GDI;
    /// otherwise the wrapper comes first unless native is forced, then native, then GDI. Failure
    /// texts accumulate into CaptureFallbackReason.
    /// </summary>
    private void TryInitializeCapture(MonitorInfoData monitor)
    {
        var failures = "";
        var stage = "DXGI enumerate/select";
        object? candidate = null;
        if (_preferNativeDxgi && !_forceNativeDxgi)
        {
            try { var native = new NativeDesktopDuplication(); candidate = native; native.Initialize(monitor); CommitCapture(native); CaptureFallbackReason = "native DXGI preferred"; }
            catch (Exception nativeFailure) { failures = FailureDetail(nativeFailure, "DXGI native preferred init"); ScreenCaptureService.WriteLog(failures + "\n" + nativeFailure); TryDispose(candidate); candidate = null; }
            // The callers clear any earlier capture before calling this method, so a non-null
            // capture here can only come from the native attempt above.
            if (_capture is not null) return;
        }
        if (!_forceNativeDxgi)
        {
            try
            {
                if (_captureType is null) throw new NotSupportedException("DXGI capture type unavailable.");
                var selected = SelectScreen(_captureType, monitor);
                // The stage text is advanced before each step so a failure message names the step
                // that threw.
                stage = "DXGI wrapper construction";
                candidate = Activator.CreateInstance(_captureType) ??
                    throw new InvalidOperationException("DXGI capture creation failed.");
                stage = "DXGI wrapper Initialize";
                InvokeRequired(candidate, "Initialize", selected);
                stage = "DXGI wrapper output buffer";
                CommitCapture(candidate);
                // The reason stays empty on a plain wrapper success and records the native failure
                // when the wrapper recovered from it.
                CaptureFallbackReason = string.IsNullOrEmpty(failures) ? "" : failures + "; DXGI wrapper recovered";
                return;
            }
            catch (Exception primary)
            {
                failures = (string.IsNullOrEmpty(failures) ? "" : failures + "; ") + FailureDetail(primary, stage);
                ScreenCaptureService.WriteLog(failures + "\n" + primary);
                TryDispose(candidate);
                candidate = null;
            }
        }
        // When native was preferred it has already failed, so it is not tried a second time and
        // GDI is used.
        if (_preferNativeDxgi && !_forceNativeDxgi)
        {
            SwitchToGdi(new InvalidOperationException("Both DXGI capture paths failed."), failures);
            return;
        }
        try
        {
            var native = new NativeDesktopDuplication(); candidate = native; native.Initialize(monitor); CommitCapture(native);
            CaptureFallbackReason = string.IsNullOrEmpty(failures) ? "native DXGI selected" : failures + "; native DXGI recovered";
            ScreenCaptureService.WriteLog(CaptureFallbackReason);
        }
        catch (Exception nativeFailure) { TryDispose(candidate); SwitchToGdi(nativeFailure, string.IsNullOrEmpty(failures) ? "DXGI native init" : failures + "; DXGI native init"); }
    }

    /// <summary>
    /// Validates a new capture and swaps it in; a native capture's own dimensions replace the
    /// source size and flag a geometry change. The expected length is width*height*4, for example
    /// 2560x1440 gives 14,745,600; a mismatch throws into the caller's fallback before the old
    /// capture is disposed.
    /// </summary>
    private void CommitCapture(object? capture)
    {
        var captureSize = ReadIntProperty(capture, "OutputSize");
        if (capture is NativeDesktopDuplication nativeDimensions)
        {
            if (nativeDimensions.Width != _sourceWidth || nativeDimensions.Height != _sourceHeight)
            {
                _captureGeometryChanged = true;
                _sourceWidth = nativeDimensions.Width;
                _sourceHeight = nativeDimensions.Height;
            }
        }
        var expected = checked(_sourceWidth * _sourceHeight * 4);
        if (captureSize != expected)
            throw new InvalidDataException($"DXGI BGRA size {captureSize}, expected {expected} for {_sourceWidth}x{_sourceHeight}.");
        var buffer = new byte[captureSize];
        // Either property name is accepted; when neither exists the rows are treated as bottom-up
        // by motion sampling and conversion.
        var topDown = ReadBoolProperty(capture, "TopDown", "IsTopDown");
        TryDispose(_capture);
        _capture = capture;
        _captureBuffer = buffer;
        _captureTopDown = topDown;
        _gdiCapture = false;
        _previousMotionSample = null;
    }

    private void SwitchToGdi(Exception ex, string stage)
    {
        CaptureFallbackReason = FailureDetail(ex, stage);
        ScreenCaptureService.WriteLog(CaptureFallbackReason + "\n" + ex);
        TryDispose(_capture);
        _capture = null; _captureBuffer = null; _gdiCapture = true;
        _previousMotionSample = null;
        ScheduleDxgiRetry();
    }

    /// <summary>
    /// Drops only the encoder and its output buffer; capture stays open, which is how
    /// EnsureInitialized rebuilds the encoder without reopening capture.
    /// </summary>
    internal void ResetEncoderOnly()
    {
        TryDispose(_encoder);
        _encoder = null;
        _encodedBuffer = null;
        _reconfiguration.Reset();
    }

    public void Dispose() => DisposeObjects();

    /// <summary>
    /// Clears capture, encoder and per-stream state; the force and prefer flags, the requested
    /// index and the static factory flags survive, and the cleared monitor index forces a reopen on
    /// the next EnsureInitialized.
    /// </summary>
    private void DisposeObjects()
    {
        TryDispose(_capture);
        ResetEncoderOnly();
        _capture = null;
        _gdiCapture = false;
        _captureBuffer = null;
        _gdiBgraBuffer = null;
        _encodedBuffer = null;
        _captureType = null;
        _captureMonitor = null;
        _nextDxgiRetry = 0;
        _captureGeometryChanged = false;
        _encoderType = null;
        _monitorIndex = int.MinValue;
        _sourceRegions.Reset();
        _previousMotionSample = null;
        LastMotionRatio = 0;
    }

    /// <summary>
    /// Calls the wrapper's static parameterless Enumerate and matches outputs on the canonical
    /// device name read from several property or field names, each item counted at most once.
    /// Exactly one match is required, except that a lone output with a lone monitor is accepted;
    /// any other outcome throws and sends TryInitializeCapture to its next path.
    /// </summary>
    private static object SelectScreen(Type captureType, MonitorInfoData monitor)
    {
        var enumerate = captureType.GetMethods(BindingFlags.Static | BindingFlags.Public)
                            .FirstOrDefault(x => x.Name == "Enumerate" && x.GetParameters().Length == 0)
                        ?? throw new MissingMethodException(captureType.FullName, "Enumerate");
        var screens = enumerate.Invoke(null, null);
        var items = new List<object>();
        if (screens is System.Collections.IEnumerable enumerable)
            foreach (var item in enumerable) if (item is not null) items.Add(item);
        if (items.Count == 0) throw new NotSupportedException("DXGI found no desktop outputs.");
        var wantedDevice = NativeDesktopDuplication.CanonicalName(monitor.DeviceName);
        var matches = new List<object>();
        foreach (var item in items)
            foreach (var name in new[] { "DeviceName", "Name", "DisplayName", "Id" })
            {
                var value = ReadStringProperty(item, name);
                if (string.IsNullOrEmpty(value))
                    value = item.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public)?.GetValue(item)?.ToString() ?? "";
                if (!string.IsNullOrEmpty(wantedDevice) &&
                    string.Equals(wantedDevice, NativeDesktopDuplication.CanonicalName(value), StringComparison.OrdinalIgnoreCase))
                { matches.Add(item); break; }
            }
        if (matches.Count == 1) return matches[0];
        if (items.Count == 1 && ScreenCaptureService.GetMonitors().Count == 1) return items[0];
        throw new InvalidOperationException($"DXGI wrapper output not uniquely matched: {monitor.DeviceName}; enumerated={items.Count}, matches={matches.Count}.");
    }

    /// <summary>
    /// Maps -1 to 0 only when at most one monitor exists; every other value is returned unchanged.
    /// </summary>
    internal static int NormalizeSingleMonitorIndex(int monitorIndex) =>
        ScreenCaptureService.GetMonitors().Count <= 1 && monitorIndex == -1 ? 0 : monitorIndex;
    /// <summary>
    /// Loads the interop assembly by name and turns any load failure into NotSupportedException.
    /// </summary>
    internal static Assembly LoadInteropAssembly()
    {
        try { return Assembly.Load("SharpMediaFoundationInterop"); }
        catch (Exception ex) { throw new NotSupportedException("SharpMediaFoundationInterop is unavailable.", ex); }
    }
    /// <summary>
    /// Swallows load and lookup failures and returns null, which IsRuntimeAvailable treats as
    /// absent.
    /// </summary>
    internal static Type? FindInteropType(string simpleName) { try { return FindTypeInAssembly(LoadInteropAssembly(), simpleName); } catch { return null; } }
    internal static Type? FindTypeInAssembly(Assembly asm, string simpleName)
    {
        // When some types fail to load, the search continues over the types that did load.
        try { return asm.GetTypes().FirstOrDefault(t => string.Equals(t.Name, simpleName, StringComparison.Ordinal)); }
        catch (ReflectionTypeLoadException ex) { return ex.Types.FirstOrDefault(t => t is not null && string.Equals(t.Name, simpleName, StringComparison.Ordinal)); }
    }
    /// <summary>
    /// Fills encoder options through reflection, skipping properties the options type lacks, then
    /// calls MediaCodecs.CreateVideoEncoder with exactly matching parameter types first, else any
    /// two-parameter overload. Bitrate is set in bits per second; 50,000 kbps, the clamp maximum,
    /// is 50,000,000 and fits in int.
    /// </summary>
    private static object? CreateConfiguredH264Encoder(Assembly asm, int width, int height, int fps, int bitrateKbps)
    {
        var optionsType = FindTypeInAssembly(asm, "VideoEncoderOptions");
        var mediaCodecsType = FindTypeInAssembly(asm, "MediaCodecs");
        var videoCodecType = FindTypeInAssembly(asm, "VideoCodec");
        if (optionsType is not null && mediaCodecsType is not null && videoCodecType?.IsEnum == true)
        {
            var options = Activator.CreateInstance(optionsType) ??
                throw new InvalidOperationException("VideoEncoderOptions could not be created.");
            TrySetProperty(options, "Width", width);
            TrySetProperty(options, "Height", height);
            TrySetProperty(options, "FpsNom", fps);
            TrySetProperty(options, "FpsDenom", 1);
            if (!TrySetProperty(options, "Bitrate", checked(bitrateKbps * 1000)))
                TrySetProperty(options, "BitRate", checked(bitrateKbps * 1000));
            // QP tiers: 18 at 16,000 kbps or more, 21 at 8,000 or more, otherwise 24, so 6,000
            // kbps gives 24.
            TrySetProperty(options, "Qp", bitrateKbps >= 16_000 ? 18 : bitrateKbps >= 8_000 ? 21 : 24);
            // Keyframe interval is two seconds of frames with a floor of 30: 30 fps gives 60 and
            // 10 fps gives 30.
            TrySetProperty(options, "KeyFrameInterval", Math.Max(fps * 2, 30));
            // The first of these names that the enum defines is used.
            TrySetEnumProperty(options, "RateControl", "VariableBitrate", "ConstantBitrate", "Default");
            TrySetProperty(options, "LowLatency", true);
            TrySetProperty(options, "LowLatencyMode", true);
            var h264 = Enum.Parse(videoCodecType, "H264", true);
            var exactOverload = mediaCodecsType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name == "CreateVideoEncoder")
                .FirstOrDefault(m =>
                {
                    var ps = m.GetParameters();
                    return ps.Length == 2 &&
                        ps[0].ParameterType.IsAssignableFrom(videoCodecType) &&
                        ps[1].ParameterType.IsAssignableFrom(optionsType);
                });
            exactOverload ??= mediaCodecsType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == "CreateVideoEncoder" && m.GetParameters().Length == 2);
            if (exactOverload is not null && exactOverload.Invoke(null, [h264, options]) is { } encoder) return encoder;
        }
        // Missing types, no overload or a null result sets the static flag so later builds use the
        // legacy encoder; an exception thrown by the factory itself propagates without setting it.
        Interlocked.Exchange(ref _configuredFactoryUnavailable, 1);
        throw new NotSupportedException("MediaCodecs configured H264 factory unavailable.");
    }

    /// <summary>
    /// Unwraps nullable types, converts integers for enum properties and uses Convert.ChangeType
    /// otherwise; a missing, read-only or unconvertible property yields false.
    /// </summary>
    private static bool TrySetProperty(object target, string name, object value)
    {
        try
        {
            var p = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p is null || !p.CanWrite) return false;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            var converted = t.IsEnum ? Enum.ToObject(t, Convert.ToInt32(value)) : Convert.ChangeType(value, t);
            p.SetValue(target, converted);
            return true;
        }
        catch { return false; }
    }
    /// <summary>
    /// Case-insensitive match of the first preferred name the property's enum defines; no match or
    /// a non-enum property yields false.
    /// </summary>
    private static bool TrySetEnumProperty(object target, string name, params string[] preferredNames)
    {
        try
        {
            var p = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p is null || !p.CanWrite || !p.PropertyType.IsEnum) return false;
            foreach (var candidate in preferredNames)
            {
                var match = Enum.GetNames(p.PropertyType).FirstOrDefault(x =>
                    string.Equals(x, candidate, StringComparison.OrdinalIgnoreCase));
                if (match is not null) { p.SetValue(target, Enum.Parse(p.PropertyType, match, true)); return true; }
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Samples a 64x36 grid, 2304 points, as approximate luma with weights 77, 150 and 29 summing
    /// to 256, and counts points that moved by 18 or more since the last call; 230 changed points
    /// give about 0.0998. The first call after a reset stores the grid and returns 0.
    /// </summary>
    private double EstimateMotionRatio(byte[] bgra, int width, int height, int stride, bool topDown)
    {
        const int columns = 64, rows = 36;
        var hadPrevious = _previousMotionSample is { Length: columns * rows };
        var previous = _previousMotionSample ?? new byte[columns * rows];
        int changed = 0;
        for (int row = 0; row < rows; row++)
        {
            var srcY = Math.Min(height - 1, (int)((long)row * height / rows));
            // Bottom-up buffers store the top row last, so the row index is flipped to keep grid
            // positions the same for both layouts.
            var rowOffset = (topDown ? srcY : height - 1 - srcY) * stride;
            for (int col = 0; col < columns; col++)
            {
                var srcX = Math.Min(width - 1, (int)((long)col * width / columns));
                var offset = rowOffset + srcX * 4;
                // Points outside the buffer are skipped and keep their previous luma.
                if ((uint)(offset + 2) >= (uint)bgra.Length) continue;
                var b = bgra[offset]; var g = bgra[offset + 1]; var r = bgra[offset + 2];
                var lum = (byte)((r * 77 + g * 150 + b * 29) >> 8);
                int index = row * columns + col;
                if (hadPrevious && Math.Abs(lum - previous[index]) >= 18) changed++;
                previous[index] = lum;
            }
        }
        var ratio = hadPrevious ? (double)changed / previous.Length : 0;
        _previousMotionSample = previous;
        return ratio;
    }

    /// <summary>
    /// Tries public constructors with the most parameters first, filling the first four integer
    /// parameters with width, height, fps and a denominator of 1. A fifth parameter gets bits per
    /// second for H264Encoder or true for a bool on H264Decoder; other extras need defaults or the
    /// constructor is skipped. Failed attempts are aggregated, and when none was eligible the
    /// available constructors are listed.
    /// </summary>
    public static object? CreateVideoTransform(Type type, int width, int height, int fps, int bitrateKbps = 1800)
    {
        var errors = new List<Exception>();
        foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
        {
            var p = ctor.GetParameters();
            if (p.Length < 4 || p.Take(4).Any(x => !IsNumeric(x.ParameterType))) continue;
            var args = new object?[p.Length];
            args[0] = ConvertNumber(width, p[0].ParameterType);
            args[1] = ConvertNumber(height, p[1].ParameterType);
            args[2] = ConvertNumber(fps, p[2].ParameterType);
            args[3] = ConvertNumber(1, p[3].ParameterType);
            var complete = true;
            for (int i = 4; i < p.Length; i++)
            {
                if (i == 4 && type.Name == "H264Encoder" && IsNumeric(p[i].ParameterType)) args[i] = ConvertNumber(checked(bitrateKbps * 1000), p[i].ParameterType);
                else if (i == 4 && type.Name == "H264Decoder" && p[i].ParameterType == typeof(bool)) args[i] = true;
                else if (p[i].HasDefaultValue) args[i] = p[i].DefaultValue;
                else { complete = false; break; }
            }
            if (!complete) continue;
            try { return ctor.Invoke(args); }
            catch (TargetInvocationException ex) { errors.Add(ex.InnerException ?? ex); }
            catch (Exception ex) { errors.Add(ex); }
        }
        if (errors.Count > 0) throw new AggregateException("H264 constructor failed: " + type.FullName, errors);
        throw new MissingMethodException(type.FullName, ".ctor(width,height,fpsNom,fpsDenom[,options]); available: " +
            string.Join("; ", type.GetConstructors().Select(c => c.ToString())));
    }
    /// <summary>
    /// Calls the first public instance method with this name and argument count, converting integer
    /// arguments to its parameter types.
    /// </summary>
    internal static void InvokeRequired(object target, string name, params object?[] args)
    {
        var method = FindCompatibleMethod(target.GetType(), name, args.Length);
        if (method is null) throw new MissingMethodException(target.GetType().FullName, name);
        method.Invoke(target, CoerceArguments(method.GetParameters(), args));
    }
    /// <summary>
    /// Reflection writes by-reference results back into the args array, so the second argument is
    /// read from it afterwards; only a returned bool true counts as a frame.
    /// </summary>
    internal static bool InvokeReadSample(object target, byte[] buffer, out long timestamp)
    {
        timestamp = 0;
        var method = FindCompatibleMethod(target.GetType(), "ReadSample", 2) ??
            throw new MissingMethodException(target.GetType().FullName, "ReadSample");
        var p = method.GetParameters();
        var args = new object?[] { buffer, ConvertNumber(0, StripByRef(p[1].ParameterType)) };
        var result = method.Invoke(target, args);
        timestamp = ToInt64(args[1]);
        return result is true;
    }
    /// <summary>
    /// The timestamp is converted to whatever integer type the second parameter declares.
    /// </summary>
    internal static bool InvokeProcessInput(object target, byte[] buffer, long timestamp)
    {
        var method = FindCompatibleMethod(target.GetType(), "ProcessInput", 2) ??
            throw new MissingMethodException(target.GetType().FullName, "ProcessInput");
        var p = method.GetParameters();
        var args = new object?[] { buffer, ConvertNumber(timestamp, StripByRef(p[1].ParameterType)) };
        return method.Invoke(target, args) is true;
    }
    /// <summary>
    /// Prefers the three-parameter form, which also returns a timestamp, over the two-parameter
    /// one; a replaced buffer is passed back to the caller and the length is clamped to zero or
    /// more.
    /// </summary>
    internal static bool InvokeProcessOutput(object target, ref byte[] buffer, out int length, out long timestamp)
    {
        length = 0; timestamp = 0;
        var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(x => x.Name == "ProcessOutput").OrderByDescending(x => x.GetParameters().Length)
            .FirstOrDefault(x => x.GetParameters().Length is 2 or 3) ??
            throw new MissingMethodException(target.GetType().FullName, "ProcessOutput");
        var p = method.GetParameters();
        var args = p.Length == 3 ? new object?[] { buffer, ConvertNumber(0, StripByRef(p[1].ParameterType)), ConvertNumber(0, StripByRef(p[2].ParameterType)) }
                                  : new object?[] { buffer, ConvertNumber(0, StripByRef(p[1].ParameterType)) };
        var result = method.Invoke(target, args);
        if (args[0] is byte[] changed) buffer = changed;
        length = (int)Math.Clamp(ToInt64(args[1]), 0, int.MaxValue);
        if (p.Length == 3) timestamp = ToInt64(args[2]);
        return result is true;
    }
    /// <summary>
    /// A missing or unconvertible property reads as 0, and negative values clamp to 0.
    /// </summary>
    internal static int ReadIntProperty(object target, string name) =>
        (int)Math.Clamp(ToInt64(target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(target)), 0, int.MaxValue);
    /// <summary>
    /// Checks the encoder's own name properties, then those of its CodecProperties object, then
    /// falls back to the fixed default.
    /// </summary>
    private static string DiscoverTransformName(object encoder)
    {
        var name = ReadStringProperty(encoder, "FriendlyName", "EncoderName", "Name");
        if (!string.IsNullOrWhiteSpace(name)) return name;
        try
        {
            var props = encoder.GetType().GetProperty("CodecProperties", BindingFlags.Public | BindingFlags.Instance)?.GetValue(encoder);
            if (props is not null)
            {
                var codecName = ReadStringProperty(props, "FriendlyName", "Name", "TransformName");
                if (!string.IsNullOrWhiteSpace(codecName)) return codecName;
            }
        }
        catch { }
        return "Media Foundation H.264";
    }

    /// <summary>
    /// Returns the first non-blank value among the names; getter exceptions are skipped, and
    /// nothing found gives an empty string.
    /// </summary>
    internal static string ReadStringProperty(object target, params string[] names)
    {
        foreach (var name in names)
        {
            try
            {
                var value = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(target);
                if (value is not null && !string.IsNullOrWhiteSpace(value.ToString())) return value.ToString()!;
            }
            catch { }
        }
        return string.Empty;
    }
    /// <summary>
    /// Returns the first property value that is a bool; none found gives false.
    /// </summary>
    internal static bool ReadBoolProperty(object target, params string[] names)
    {
        foreach (var name in names)
        {
            try
            {
                if (target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(target) is bool value)
                    return value;
            }
            catch { }
        }
        return false;
    }
    /// <summary>
    /// Matches on name and parameter count only; parameter types are not compared.
    /// </summary>
    private static MethodInfo? FindCompatibleMethod(Type type, string name, int parameterCount) =>
        type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameterCount);
    /// <summary>
    /// Values that are null or already fit pass through, integers are converted for integer
    /// targets, and anything else is passed unchanged for Invoke to accept or reject.
    /// </summary>
    private static object?[] CoerceArguments(ParameterInfo[] parameters, object?[] values)
    {
        var result = new object?[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            var target = StripByRef(parameters[i].ParameterType);
            var value = values[i];
            result[i] = value is null || target.IsInstanceOfType(value) ? value
                : IsNumeric(target) ? ConvertNumber(ToInt64(value), target) : value;
        }
        return result;
    }
    private static Type StripByRef(Type t) => t.IsByRef ? t.GetElementType()! : t;
    /// <summary>
    /// Only integer types, nullable or not, count as numeric.
    /// </summary>
    private static bool IsNumeric(Type t)
    {
        t = Nullable.GetUnderlyingType(t) ?? t;
        return t == typeof(byte) || t == typeof(sbyte) || t == typeof(short) ||
               t == typeof(ushort) || t == typeof(int) || t == typeof(uint) || t == typeof(long) || t == typeof(ulong);
    }
    /// <summary>
    /// Small signed and unsigned targets use casts, negatives become 0 for uint and ulong, and
    /// every type not listed falls through to int.
    /// </summary>
    private static object ConvertNumber(long value, Type target)
    {
        target = Nullable.GetUnderlyingType(target) ?? target;
        if (target == typeof(byte)) return (byte)value;
        if (target == typeof(sbyte)) return (sbyte)value;
        if (target == typeof(short)) return (short)value;
        if (target == typeof(ushort)) return (ushort)value;
        if (target == typeof(uint)) return (uint)Math.Max(0, value);
        if (target == typeof(ulong)) return (ulong)Math.Max(0, value);
        if (target == typeof(long)) return value;
        return (int)value;
    }
    /// <summary>
    /// Null or an unconvertible value gives 0 instead of throwing.
    /// </summary>
    private static long ToInt64(object? value)
    {
        if (value is null) return 0;
        try { return Convert.ToInt64(value); } catch { return 0; }
    }

    /// <summary>
    /// Scales down only when wider than maxWidth, keeps the aspect ratio, then clears the low four
    /// bits for multiples of 16 with a floor of 16; an unscaled 1366x768 becomes 1360x768.
    /// </summary>
    internal static (int Width, int Height) FitEvenSize(int sourceWidth, int sourceHeight, int maxWidth)
    {
        var scale = sourceWidth <= maxWidth ? 1.0 : maxWidth / (double)sourceWidth;
        var width = Math.Max(16, (int)Math.Round(sourceWidth * scale));
        var height = Math.Max(16, (int)Math.Round(sourceHeight * scale));
        return (Math.Max(16, width & ~15), Math.Max(16, height & ~15));
    }
    /// <summary>
    /// Uses IDisposable or a public Dispose found by reflection; null is a no-op, and exceptions
    /// are logged, not thrown, so teardown goes on.
    /// </summary>
    internal static void TryDispose(object? value)
    {
        try
        {
            if (value is IDisposable d) d.Dispose();
            else value?.GetType().GetMethod("Dispose", BindingFlags.Public | BindingFlags.Instance)?.Invoke(value, null);
        }
        catch (Exception ex) { ScreenCaptureService.WriteLog($"Dispose failed: {value?.GetType().FullName}: {ex}"); }
    }
}
