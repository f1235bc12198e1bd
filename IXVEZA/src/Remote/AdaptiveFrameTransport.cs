/*
 * Chooses how each captured screen frame is sent over a remote link and builds the patches for the
 * hybrid path. Network samples from ObserveWrite, ObserveDelivery and ObserveRtt feed smoothed
 * bandwidth and round-trip estimates, while frame-difference ratios feed motion counters. After
 * each update, EvaluateEngineLocked applies hysteresis before switching among LegacyJpeg,
 * AdaptiveHybrid and DxgiH264. CreateHybridFrame and CreateMotionAwareHybridFrames compare the
 * current bitmap against a stored reference of what the client holds, return a key frame or
 * PNG/JPEG patches, and update that reference. State is written only under one lock, except the
 * last-input timestamp, which uses Interlocked; any engine switch, lossless-preference change or
 * reset drops the reference, so the next frame becomes a key frame.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace IXVEZA.Remote;

public sealed class AdaptiveFrameTransport : IDisposable
{
    /// <summary>
    /// Edge length in pixels of the square tiles used for motion tracking and for initial text
    /// refinements; a tile's index is row * columns + column.
    /// </summary>
    private const int MotionTileSize = 128;
    private readonly bool _relayRoute;
    /// <summary>
    /// Reports "Motion" after at least three consecutive strong-change samples, "Idle" after three
    /// quiet ones, and otherwise "Desktop"; motion is checked first.
    /// </summary>
    public string SceneKind { get { lock (_sync) return _motionRun >= 3 ? "Motion" : _quietRun >= 3 ? "Idle" : "Desktop"; } }
    // After a mouse/wheel/key event, reserve part of the stream for the response
    // so scrolling does not queue behind a large idle/background frame.
    private long _lastInteractionTicks;
    /// <summary>
    /// Stores the current timestamp atomically, so input handlers can call this without taking the
    /// lock.
    /// </summary>
    public void NoteInteraction() => Interlocked.Exchange(ref _lastInteractionTicks, Stopwatch.GetTimestamp());
    /// <summary>
    /// Does not take the lock itself, because the timestamp is read atomically. Input counts as
    /// recent for 750 ms, and zero means no input has been noted yet.
    /// </summary>
    private bool InteractionRecentLocked()
    {
        long timestamp = Interlocked.Read(ref _lastInteractionTicks);
        return timestamp != 0 && Stopwatch.GetElapsedTime(timestamp).TotalMilliseconds < 750;
    }
    /// <summary>
    /// mbps * 125000 converts to bytes per second. The budget is 12% of one second's worth after
    /// recent input and 24% otherwise, clamped to 16 KiB..2,000,000 bytes. Example: 8 Mbps gives
    /// 1,000,000 B/s, so 240,000 bytes idle or 120,000 with recent input.
    /// </summary>
    public static int InteractiveByteBudget(double mbps, bool recentInput)
        => (int)Math.Clamp(mbps * 125000.0 * (recentInput ? 0.12 : 0.24), 16 * 1024, 2_000_000);
    private readonly object _sync = new();
    private Bitmap? _previousFrame;
    /// <summary>
    /// Last captured frame, whether or not it was sent. The motion-aware path compares against it
    /// to detect frame-to-frame motion, while _previousFrame stands for what the client currently
    /// shows.
    /// </summary>
    private Bitmap? _lastObservedFrame;
    private sealed class MotionTileState
    {
        public int ConsecutiveMotionFrames { get; set; }
        public long LastMotionTicks { get; set; }
        public long LastSentTicks { get; set; }
    }
    /// <summary>
    /// Per-tile cadence state keyed by tile index; it is cleared on key frames and mode changes,
    /// because indices depend on the frame size.
    /// </summary>
    private readonly Dictionary<int, MotionTileState> _motionTileStates = new();
    private long _lastKeyFrameTicks;
    private long _lastModeChangeTicks;
    private double _estimatedMbps;
    private double _estimatedRttMs;
    /// <summary>
    /// Smoothed apply latency of video frames in milliseconds, where zero means no sample yet.
    /// VideoHoldSeconds also limits how long recent video activity keeps H.264 eligible.
    /// </summary>
    private double _videoAppliedMs; private const double VideoHoldSeconds = 5.0;
    private FrameEngineKind _engine;
    private bool _hybridCapable;
    private bool _h264Capable;
    /// <summary>
    /// Hysteresis counters for consecutive evaluations that want to leave hardware or switch
    /// between software engines (low) and that want to enter hardware (high).
    /// </summary>
    private int _stableLowSamples;
    private int _stableHighSamples;
    private double _contentMotionScore;
    private int _contentMotionSamples;
    private bool _preferLosslessDesktop;
    /// <summary>
    /// Consecutive samples with at least 3.5% change, capped at 100; _quietRun counts consecutive
    /// samples below 1.2%.
    /// </summary>
    private int _motionRun;
    private int _quietRun;
    private long _lastVideoActivityTicks;
    /// <summary>
    /// Start of the current 8-second evidence window; _motionRun restarts at zero each time the
    /// window rolls over.
    /// </summary>
    private long _motionEvidenceStartTicks;
    private string _motionTransferMode = "Auto";

    /// <summary>
    /// Starts on LegacyJpeg until SetCapabilities reports better engines. It stamps the mode-change
    /// time, so the 2-second switch lockout applies from creation.
    /// </summary>
    public AdaptiveFrameTransport(bool relayRoute)
    {
        this._relayRoute = relayRoute;
        // Conservative prior until the stream has real samples.
        this._estimatedMbps = relayRoute ? 8 : 40;
        this._estimatedRttMs = relayRoute ? 80 : 8;
        this._engine = FrameEngineKind.LegacyJpeg;
        this._lastModeChangeTicks = Stopwatch.GetTimestamp();
    }

    public double EstimatedMbps { get { lock (_sync) return _estimatedMbps; } }
    public double EstimatedRttMs { get { lock (_sync) return _estimatedRttMs; } }
    /// <summary>
    /// Reports the smoothed video apply latency, but never below RTT and never more than 150 ms
    /// above it. Example: RTT 40 ms with 300 ms applied gives max(40, min(300, 190)) = 190 ms.
    /// </summary>
    public double VideoWindowLatencyMs { get { lock (_sync) return Math.Max(_estimatedRttMs, Math.Min(_videoAppliedMs, _estimatedRttMs + 150)); } }
    public FrameEngineKind Engine { get { lock (_sync) return _engine; } }

    /// <summary>
    /// Capability changes switch engines at once, bypassing the sample hysteresis and the 2-second
    /// lockout of EvaluateEngineLocked; unchanged flags do nothing.
    /// </summary>
    public void SetCapabilities(bool hybridCapable, bool h264Capable)
    {
        lock (_sync)
        {
            var changed = _hybridCapable != hybridCapable || _h264Capable != h264Capable;
            _hybridCapable = hybridCapable;
            _h264Capable = h264Capable;
            if (!changed)
                return;
            var target = ChooseBestEngineLocked();
            if (_engine != target)
                SwitchEngineLocked(target);
        }
    }

    public void SetLosslessDesktopPreference(bool preferred)
    {
        lock (_sync)
        {
            if (_preferLosslessDesktop == preferred) return;
            _preferLosslessDesktop = preferred;
            // Dropping the reference makes the next frame a key frame under the new profile, since
            // ShouldUseLosslessDesktopLocked reads this flag.
            ResetPreviousLocked();
            EvaluateEngineLocked();
        }
    }
    public void SetMotionTransferMode(string mode)
    {
        // Any string other than the three known modes becomes "Auto"; the match is case-sensitive.
        var normalized = mode is "Off" or "LowData" or "Smooth" ? mode : "Auto";
        lock (_sync)
        {
            if (string.Equals(_motionTransferMode, normalized, StringComparison.Ordinal))
                return;
            _motionTransferMode = normalized;
            // Restart tile cadence on the current full frame when the method
            // changes, rather than mixing cadence states within one patch.
            _motionTileStates.Clear();
            // The observed frame becomes a copy of the current reference, or null when there is
            // none, in which case the next motion-aware call produces a key frame.
            ReplaceObservedLocked(_previousFrame);
        }
    }

    /// <summary>
    /// Turns H.264 off until SetCapabilities enables it again. It switches at once to the hybrid or
    /// JPEG engine, which also drops the reference.
    /// </summary>
    public void ReportH264Failure()
    {
        lock (_sync)
        {
            _h264Capable = false;
            SwitchEngineLocked(_hybridCapable ? FrameEngineKind.AdaptiveHybrid : FrameEngineKind.LegacyJpeg);
        }
    }

    public void ObserveWrite(int payloadBytes, TimeSpan elapsed)
    {
        // Empty writes and non-positive durations carry no throughput information.
        if (payloadBytes <= 0 || elapsed <= TimeSpan.Zero)
            return;
        // A floor of 8 ms keeps tiny timings from producing extreme samples. Example: 100,000
        // bytes in 50 ms is 800,000 bits / 0.05 s = 16 Mbps, and from an estimate of 40 the update
        // gives 40*0.82 + 16*0.18 = 35.68.
        var seconds = Math.Max(0.008, elapsed.TotalSeconds);
        var sample = Math.Clamp(payloadBytes * 8.0 / seconds / 1_000_000.0, 0.25, 200.0);
        lock (_sync)
        {
            _estimatedMbps = _estimatedMbps * 0.82 + sample * 0.18;
            EvaluateEngineLocked();
        }
    }

    public void ObserveDelivery(int payloadBytes, TimeSpan elapsed, bool video = false)
    {
        if (elapsed <= TimeSpan.Zero) return;
        lock (_sync)
        {
            // Only deliveries shorter than VideoHoldSeconds feed the video latency average; the
            // first sample seeds it directly, and later ones weigh 20%.
            if (video && elapsed.TotalSeconds < VideoHoldSeconds)
                _videoAppliedMs = _videoAppliedMs <= 0 ? elapsed.TotalMilliseconds : _videoAppliedMs * 0.8 + elapsed.TotalMilliseconds * 0.2;
            // Payloads under 32 KiB (video) or 8 KiB (other) update only the latency average
            // above, not the bandwidth estimate.
            var minimum = video ? 32 * 1024 : 8 * 1024;
            if (payloadBytes < minimum) return;
            // Up to half the RTT is removed, but never more than half the elapsed time. Example:
            // 65,536 bytes in 100 ms with a 40 ms RTT leaves 0.08 s, about 6.55 Mbps.
            var elapsedSeconds = Math.Max(0.008, elapsed.TotalSeconds - Math.Min(_estimatedRttMs / 2000.0, elapsed.TotalSeconds * 0.5));
            // Part of the round trip is excluded so acknowledgement latency is
            // not mistaken for a slow link.
            var sample = Math.Clamp(payloadBytes * 8.0 / elapsedSeconds / 1_000_000.0, 0.1, 200.0);
            // A slower video sample that still arrived within RTT + 60 ms is ignored rather than
            // pulling the estimate down.
            if (video && sample < _estimatedMbps && elapsed.TotalMilliseconds <= _estimatedRttMs + 60) return;
            // Downward samples weigh 45% and upward ones 15%, so the estimate falls quickly and
            // recovers slowly.
            var weight = sample < _estimatedMbps ? 0.45 : 0.15;
            _estimatedMbps = _estimatedMbps * (1 - weight) + sample * weight;
            EvaluateEngineLocked();
        }
    }

    public void ObserveRtt(TimeSpan elapsed)
    {
        // Samples over 10 seconds are discarded; the rest are clamped to 0.5..5000 ms before a 20%
        // moving average.
        if (elapsed <= TimeSpan.Zero || elapsed.TotalSeconds > 10) return;
        var sample = Math.Clamp(elapsed.TotalMilliseconds, 0.5, 5000);
        lock (_sync)
        {
            _estimatedRttMs = _estimatedRttMs * 0.8 + sample * 0.2;
            EvaluateEngineLocked();
        }
    }

    /// <summary>
    /// Returns the engine the current evidence favours; EvaluateEngineLocked decides whether to
    /// actually switch.
    /// </summary>
    private FrameEngineKind ChooseBestEngineLocked()
    {
        // The pattern `is "Auto" or "Smooth"` applies to the mode string, so hardware needs both
        // H.264 capability and one of those two modes.
        var motionHardwareAllowed = _h264Capable && _motionTransferMode is "Auto" or "Smooth";
        // Lossless desktop needs a higher smoothed change score (3.5% rather than 2.5%) before
        // H.264 is chosen.
        var motionThreshold = _preferLosslessDesktop ? 0.035 : 0.025;
        var videoActive = _lastVideoActivityTicks != 0 && Stopwatch.GetElapsedTime(_lastVideoActivityTicks).TotalSeconds < VideoHoldSeconds;
        var holdHardware = _engine == FrameEngineKind.DxgiH264 && videoActive;
        // && binds tighter than ||. Without hybrid support, any allowed hardware wins. Otherwise
        // H.264 is kept while video activity is recent, or entered after three strong-motion
        // samples plus recent activity and a score at the threshold.
        var useHardware = motionHardwareAllowed && (!_hybridCapable || holdHardware || _motionRun >= 3 && videoActive && _contentMotionScore >= motionThreshold);
        if (useHardware)
            return FrameEngineKind.DxgiH264;
        if (_hybridCapable)
            return FrameEngineKind.AdaptiveHybrid;
        // Reached only without hybrid support and with hardware disallowed, so this yields
        // LegacyJpeg.
        return motionHardwareAllowed ? FrameEngineKind.DxgiH264 : FrameEngineKind.LegacyJpeg;
    }

    public void ObserveContentActivity(double changedRatio)
    {
        // Clamping to 0..1 keeps outside callers from pushing the motion score out of range.
        changedRatio = Math.Clamp(changedRatio, 0, 1);
        lock (_sync)
        {
            ObserveContentActivityLocked(changedRatio);
            EvaluateEngineLocked();
        }
    }

    private void ObserveContentActivityLocked(double changedRatio)
    {
        var now = Stopwatch.GetTimestamp();
        // Every 8 seconds the motion run restarts, so continued motion must build up three samples
        // again in each window.
        if (_motionEvidenceStartTicks == 0 || Stopwatch.GetElapsedTime(_motionEvidenceStartTicks, now).TotalSeconds > 8)
        {
            _motionEvidenceStartTicks = now;
            _motionRun = 0;
        }
        // Changes of 1.2% or more count as video activity, which keeps H.264 eligible for
        // VideoHoldSeconds.
        if (changedRatio >= 0.012)
            _lastVideoActivityTicks = now;

        if (changedRatio >= 0.035)
        {
            _motionRun = Math.Min(100, _motionRun + 1);
            _quietRun = 0;
        }
        else
        {
            // Samples between 1.2% and 3.5% break a quiet run without extending a motion run;
            // three quiet samples clear the motion run.
            _quietRun = changedRatio < 0.012 ? Math.Min(100, _quietRun + 1) : 0;
            if (_quietRun >= 3)
                _motionRun = 0;
        }
        // The first sample seeds the score, and later ones blend in at 22%. The sample count is
        // capped only to avoid overflow and is tested only against zero.
        if (_contentMotionSamples == 0)
            _contentMotionScore = changedRatio;
        else
            _contentMotionScore = _contentMotionScore * 0.78 + changedRatio * 0.22;
        _contentMotionSamples = Math.Min(10000, _contentMotionSamples + 1);
    }

    private void EvaluateEngineLocked()
    {
        var target = ChooseBestEngineLocked();
        // Agreement between target and current engine clears both counters, so a streak must be
        // consecutive.
        if (target == _engine)
        {
            _stableLowSamples = 0;
            _stableHighSamples = 0;
            return;
        }

        // Leaving hardware motion is intentionally more conservative than
        // entering it: scrolling/videos should stay H.264 until the evidence
        // has clearly changed.
        var leavingHardware = _engine == FrameEngineKind.DxgiH264 && target != FrameEngineKind.DxgiH264;
        var enteringHardware = target == FrameEngineKind.DxgiH264;
        // Counters still advance during the lockout below, so a switch can fire as soon as 2
        // seconds have passed since the last change.
        if (leavingHardware) { _stableLowSamples++; _stableHighSamples = 0; }
        else if (enteringHardware) { _stableHighSamples++; _stableLowSamples = 0; }
        else { _stableLowSamples++; }
        if (Stopwatch.GetElapsedTime(_lastModeChangeTicks).TotalSeconds < 2)
            return;
        // Entering H.264 needs 2 consecutive disagreeing evaluations; leaving it, or switching
        // between software engines, needs 3.
        var required = leavingHardware ? 3 : enteringHardware ? 2 : 3;
        var samples = enteringHardware ? _stableHighSamples : _stableLowSamples;
        if (samples >= required)
            SwitchEngineLocked(target);
    }

    /// <summary>
    /// Clears the counters and restarts the lockout timer. It also drops the reference, so the new
    /// engine starts from a key frame.
    /// </summary>
    private void SwitchEngineLocked(FrameEngineKind engine)
    {
        if (_engine == engine) return;
        _engine = engine;
        _stableLowSamples = 0;
        _stableHighSamples = 0;
        _lastModeChangeTicks = Stopwatch.GetTimestamp();
        ResetPreviousLocked();
    }

    // Frames in flight cover the round trip plus a small queueing margin at
    // the target frame rate.
    public static int VideoAckWindow(double rttMs, int fps)
    {
        // Example: RTT 80 ms at 30 fps gives ceil(140 * 30 / 1000) = ceil(4.2) = 5, plus 2 makes 7
        // frames; results stay within 2..16.
        var ideal = (int)Math.Ceiling((Math.Clamp(rttMs, 0, 2000) + 60) * Math.Clamp(fps, 1, 60) / 1000.0);
        return Math.Clamp(ideal + 2, 2, 16);
    }

    public static long VideoAckByteBudget(double mbps, double rttMs)
    {
        // Link + RTT + ~100 ms of allowed on-path queueing, bounded so a noisy
        // estimate can neither stall the client nor build display latency.
        var bits = Math.Clamp(mbps, 0.25, 200.0) * 1_000_000.0 * Math.Clamp(rttMs / 1000.0 + 0.1, 0.15, 0.75);
        // The time window is clamped to 0.15..0.75 s. Example: 10 Mbps and 50 ms RTT give
        // 10,000,000 * 0.15 = 1,500,000 bits, or 187,500 bytes, inside the 128 KiB..2 MiB bounds.
        return (long)Math.Clamp(bits / 8.0, 128.0 * 1024, 2.0 * 1024 * 1024);
    }

    /// <summary>
    /// Returns JPEG settings for the software engines. The estimates are read once through the
    /// locked properties; the lossless flag is read without the lock.
    /// </summary>
    public (int JpegQuality, int MaxWidth, int TargetFps) GetAdaptiveParameters(int configuredQuality, int configuredMaxWidth, int configuredFps)
    {
        var mbps = EstimatedMbps;
        var rtt = EstimatedRttMs;
        var quality = configuredQuality;
        var maxWidth = configuredMaxWidth;
        var fps = configuredFps;
        if (_preferLosslessDesktop)
        {
            // Quality is pinned to 95 and width left as configured, so only the frame rate adapts.
            // With the preference set, key frames and static patches are PNG-encoded regardless of
            // this quality.
            quality = 95;
            maxWidth = configuredMaxWidth;
            // On relays the first matching tier wins, so either weak bandwidth or high RTT is
            // enough to select it. Example: 10 Mbps with 50 ms RTT caps the frame rate at 10.
            if (_relayRoute)
            {
                // Lossless relay frames are large. Degrade by cadence, not
                // by replacing text with blur.
                if (mbps < 3 || rtt > 240) fps = Math.Min(fps, 5);
                else if (mbps < 6 || rtt > 180) fps = Math.Min(fps, 7);
                else if (mbps < 12 || rtt > 120) fps = Math.Min(fps, 10);
                else if (mbps < 25 || rtt > 80) fps = Math.Min(fps, 15);
                else fps = Math.Min(Math.Max(fps, 18), 24);
            }
            else
            {
                // Direct lossless streams run at 24 to 30 fps whatever the link estimate.
                fps = Math.Min(Math.Max(fps, 24), 30);
            }
            return (Math.Clamp(quality, 20, 95), Math.Clamp(maxWidth, 800, 7680), Math.Clamp(fps, 5, 60));
        }
        if (!_relayRoute)
        {
            // Direct routes degrade only below 4 Mbps or above 100 ms RTT; otherwise the
            // configured values pass through unchanged.
            if (mbps < 2 || rtt > 180)
            {
                quality = Math.Min(quality, 68);
                maxWidth = Math.Min(maxWidth, 1600);
                fps = Math.Min(fps, 10);
            }
            else if (mbps < 4 || rtt > 100)
            {
                quality = Math.Min(quality, 78);
                maxWidth = Math.Min(maxWidth, 1920);
                fps = Math.Min(fps, 15);
            }
            else
            {
                quality = configuredQuality;
                maxWidth = configuredMaxWidth;
                fps = configuredFps;
            }
        }
        else if (quality >= 70)
        {
            // Premium JPEG is the minimum acceptable comfort mode. If bandwidth
            // dips, preserve perceived clarity first and reduce cadence/size.
            if (mbps < 3)
            {
                // In this branch quality is only raised, never lowered; degradation comes from
                // lower fps and, below 3 Mbps, a narrower width. Example: configured 80 at 4 Mbps
                // and 170 ms RTT gives quality 82 and fps 9, then the RTT step lowers fps to 7.
                quality = Math.Max(quality, 78);
                maxWidth = Math.Min(maxWidth, 1920);
                fps = Math.Min(fps, 7);
            }
            else if (mbps < 6)
            {
                quality = Math.Max(quality, 82);
                fps = Math.Min(fps, 9);
            }
            else if (mbps < 12)
            {
                quality = Math.Max(quality, 86);
                fps = Math.Min(fps, 12);
            }
            else
            {
                quality = Math.Min(95, Math.Max(quality, 90));
                fps = Math.Min(30, Math.Max(fps, mbps >= 25 ? 20 : 15));
            }
            // RTT is a responsiveness signal, not proof that screen detail
            // should become blocky. Reduce cadence instead of quality.
            if (rtt > 220) fps = Math.Min(fps, 5);
            else if (rtt > 160) fps = Math.Min(fps, 7);
            else if (rtt > 110) fps = Math.Min(fps, 10);
        }
        else
        {
            // Lower configured quality on a relay is capped further as the link weakens; above 30
            // Mbps and below 60 ms it is lifted into 68..92 with at least 15 fps.
            if (mbps < 3 || rtt > 220)
            {
                quality = Math.Min(quality, 38);
                maxWidth = Math.Min(maxWidth, 1100);
                fps = Math.Min(fps, 7);
            }
            else if (mbps < 6 || rtt > 150)
            {
                quality = Math.Min(quality, 45);
                maxWidth = Math.Min(maxWidth, 1366);
                fps = Math.Min(fps, 9);
            }
            else if (mbps < 12 || rtt > 100)
            {
                quality = Math.Min(quality, 52);
                maxWidth = Math.Min(maxWidth, 1600);
                fps = Math.Min(fps, 12);
            }
            else if (mbps > 30 && rtt < 60)
            {
                quality = Math.Min(92, Math.Max(quality, 68));
                fps = Math.Min(30, Math.Max(fps, 15));
            }
        }

        // Final ranges: quality 20..95, width 800..7680, fps 5..60.
        return (Math.Clamp(quality, 20, 95), Math.Clamp(maxWidth, 800, 7680), Math.Clamp(fps, 5, 60));
    }

    /// <summary>
    /// Returns H.264 encoder settings. Direct routes pick the bitrate from quality and width, and
    /// relay routes from bandwidth tiers.
    /// </summary>
    public (int BitrateKbps, int MaxWidth, int TargetFps) GetH264Parameters(int configuredMaxWidth, int configuredFps, int configuredQuality)
    {
        var mbps = EstimatedMbps;
        var rtt = EstimatedRttMs;
        var width = configuredMaxWidth;
        var fps = configuredFps;
        int bitrate;

        if (!_relayRoute)
        {
            if (configuredQuality >= 90)
            {
                bitrate = width <= 1920 ? 18000 : width <= 2560 ? 26000 : 40000;
                fps = Math.Clamp(Math.Max(fps, 20), 20, 30);
            }
            else if (configuredQuality >= 75)
            {
                bitrate = width <= 1920 ? 12000 : 18000;
                fps = Math.Clamp(Math.Max(fps, 18), 18, 30);
            }
            else
            {
                bitrate = width <= 1920 ? 8000 : 12000;
                fps = Math.Clamp(Math.Max(fps, 15), 15, 30);
            }
            // Bitrate and width remain bounded by measured throughput.
            int localLinkKbps = (int)Math.Clamp(mbps * 700.0, 900.0, 50_000.0);
            // The direct link cap is 700 kbps per estimated Mbps, bounded to 900..50,000. Example:
            // 20 Mbps gives 14,000 kbps, so a quality-90, 2560-wide stream asking for 26,000 is
            // cut to 14,000; RTT above 100 ms limits the cap to 12,000.
            if (mbps < 6) { width = Math.Min(width, 1600); fps = Math.Min(fps, 15); }
            if (rtt > 100) localLinkKbps = Math.Min(localLinkKbps, 12000);
            bitrate = Math.Min(bitrate, localLinkKbps);
        }
        else if (mbps < 3) { bitrate = 1_200; width = Math.Min(width, 1280); fps = Math.Min(fps, mbps >= 3 ? 30 : mbps >= 1.5 ? 25 : mbps >= 1 ? 20 : 12); }
        else if (mbps < 6) { bitrate = 2_400; width = Math.Min(width, 1600); fps = Math.Min(fps, 30); }
        else if (mbps < 12) { bitrate = 5_000; width = Math.Min(width, 1920); fps = Math.Min(Math.Max(fps, 15), 30); }
        else if (mbps < 25) { bitrate = configuredQuality >= 90 ? 10_000 : 8_000; width = Math.Min(width, 2560); fps = Math.Min(Math.Max(fps, 20), 30); }
        else
        {
            bitrate = configuredQuality >= 90 ? 16_000 : 12_000;
            fps = Math.Min(Math.Max(fps, 24), 30);
        }

        if (_relayRoute)
        {
            // Relay bitrate is also held to 650 kbps per estimated Mbps within 200..20,000.
            // Example: 8 Mbps selects the 5,000 tier, and the 5,200 cap leaves it unchanged.
            var relayBitrate = (int)Math.Clamp(mbps * 650.0, 200.0, 20_000.0);
            bitrate = Math.Min(bitrate, relayBitrate);
        }
        // The final fps floor here is 8, higher than the JPEG path's 5.
        return (Math.Clamp(bitrate, 200, 50_000), Math.Clamp(width, 800, 7680), Math.Clamp(fps, 8, 60));
    }

    /// <summary>
    /// Returns null when nothing changed, a key frame when one is required or cheaper, and
    /// otherwise one patch covering the bounding box of all changed pixels.
    /// </summary>
    public HybridFrameData? CreateHybridFrame(Bitmap currentFrame, long jpegQuality, bool legacyRefresh = false)
    {
        lock (_sync)
        {
            var losslessDesktop = ShouldUseLosslessDesktopLocked(jpegQuality);
            // A key frame is required with no reference, after a size change, or when a legacy
            // refresh is due: after 8 s for lossless relay streams and 2 s otherwise.
            if (_previousFrame == null || _previousFrame.Width != currentFrame.Width ||
                _previousFrame.Height != currentFrame.Height ||
                (legacyRefresh && Stopwatch.GetElapsedTime(_lastKeyFrameTicks).TotalSeconds >= (_relayRoute && losslessDesktop ? 8 : 2)))
            {
                return BuildKeyFrameLocked(currentFrame, jpegQuality);
            }

            // Exact RGB comparison against the reference. The ratio also feeds motion evidence,
            // which may switch the engine and drop the reference, hence the null check that
            // follows.
            var bounds = FindChangedBounds(_previousFrame, currentFrame, out double changedRatio);
            ObserveContentActivityLocked(changedRatio);
            EvaluateEngineLocked();
            if (_previousFrame == null) return BuildKeyFrameLocked(currentFrame, jpegQuality);
            if (bounds.IsEmpty)
                return null;
            // Lossy streams get a fresh key frame at least every 10 s whenever something changed;
            // lossless streams skip this.
            if (!losslessDesktop && Stopwatch.GetElapsedTime(_lastKeyFrameTicks).TotalSeconds >= 10)
                return BuildKeyFrameLocked(currentFrame, jpegQuality);

            // When a large fraction of the screen changes, a compressed key
            // frame is smaller and simpler than a near-full patch.
            if (changedRatio >= 0.58)
                return BuildKeyFrameLocked(currentFrame, jpegQuality);
            // An 8-pixel margin is added and clipped to the canvas. Example: on 1920x1080, bounds
            // of 1800x900 grow to 1816x916, about 80% of the area, so a key frame is sent.
            bounds.Inflate(8, 8);
            bounds.Intersect(new Rectangle(0, 0, currentFrame.Width, currentFrame.Height));
            var boundsRatio = (double)bounds.Width * bounds.Height / ((double)currentFrame.Width * currentFrame.Height);
            if (boundsRatio >= 0.72)
                return BuildKeyFrameLocked(currentFrame, jpegQuality);

            using var patch = currentFrame.Clone(bounds, PixelFormat.Format32bppArgb);
            var payload = losslessDesktop ? ScreenCaptureService.EncodeBitmapPng(patch) : ScreenCaptureService.EncodeBitmapJpeg(patch, jpegQuality);

            // Small patches often carry text/edge detail; encode them losslessly
            // when that costs little more than JPEG.
            if (!losslessDesktop && (long)bounds.Width * bounds.Height <= 0x20000L)
            {
                // Applies to lossy patches of at most 0x20000 pixels in area; the PNG is kept when
                // it is no more than 15% larger than the JPEG.
                var lossless = ScreenCaptureService.EncodeBitmapPng(patch);
                if (lossless.Length <= payload.Length * 1.15)
                    payload = lossless;
            }

            // The whole current frame becomes the reference, since every pixel outside the bounds
            // already matched it in RGB.
            ReplacePreviousLocked(currentFrame);
            return new HybridFrameData
            {
                IsKeyFrame = false,
                X = bounds.X,
                Y = bounds.Y,
                Width = bounds.Width,
                Height = bounds.Height,
                CanvasWidth = currentFrame.Width,
                CanvasHeight = currentFrame.Height,
                JpegPayload = payload
            };
        }
    }

    /// <summary>
    /// Tile-based variant that separates moving tiles from static ones. It returns several patches,
    /// an empty list when nothing is admitted, or a key frame followed by text refinements.
    /// </summary>
    public IReadOnlyList<HybridFrameData> CreateMotionAwareHybridFrames(Bitmap currentFrame, long jpegQuality, bool legacyRefresh = false)
    {
        lock (_sync)
        {
            var refreshDue = legacyRefresh && Stopwatch.GetElapsedTime(_lastKeyFrameTicks).TotalSeconds >= (_relayRoute && ShouldUseLosslessDesktopLocked(jpegQuality) ? 8 : 2);
            // Needs both the reference and the observed frame. If either is missing, a refresh is
            // due, or the size changed, it restarts from a key frame and clears tile cadence.
            if (_previousFrame == null || _lastObservedFrame == null || refreshDue ||
                _previousFrame.Width != currentFrame.Width || _previousFrame.Height != currentFrame.Height)
            {
                _motionTileStates.Clear();
                var key = BuildKeyFrameLocked(currentFrame, jpegQuality);
                var keyFrames = new List<HybridFrameData> { key };
                if (!ShouldUseLosslessDesktopLocked(jpegQuality))
                {
                    // Refinements are added only after lossy key frames, as sharper re-sends of
                    // text tiles.
                    AddInitialTextRefinementsLocked(currentFrame, jpegQuality, keyFrames, key.JpegPayload.Length);
                }
                ReplaceObservedLocked(currentFrame);
                return keyFrames;
            }

            // Motion benefits from finer addressing than the cheap full-frame
            // change detector. 128px tiles keep fast cursor/scroll regions
            // localized.
            var columns = (currentFrame.Width + MotionTileSize - 1) / MotionTileSize;
            // Columns and rows round up, so partial tiles exist at the right and bottom edges.
            // Example: 1920x1080 gives 15 columns by 9 rows, 135 tiles.
            var rows = (currentFrame.Height + MotionTileSize - 1) / MotionTileSize;
            var tileCount = checked(columns * rows);
            var changed = new int[tileCount];
            var motion = new int[tileCount];
            var sampled = new int[tileCount];
            var losslessDesktop = ShouldUseLosslessDesktopLocked(jpegQuality);
            // Lossy mode samples every second pixel in both directions and needs a summed BGR
            // difference of 36; lossless mode samples every pixel and counts any difference.
            var sampleStep = losslessDesktop ? 1 : 2;
            var threshold = losslessDesktop ? 1 : 36;
            var previousData = _previousFrame.LockBits(new Rectangle(0, 0, currentFrame.Width, currentFrame.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var observedData = _lastObservedFrame.LockBits(new Rectangle(0, 0, currentFrame.Width, currentFrame.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var currentData = currentFrame.LockBits(new Rectangle(0, 0, currentFrame.Width, currentFrame.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var rowBytes = checked(currentFrame.Width * 4);
                var previous = new byte[rowBytes];
                var observed = new byte[rowBytes];
                var current = new byte[rowBytes];
                for (var y = 0; y < currentFrame.Height; y += sampleStep)
                {
                    // Rows are copied into managed buffers; GetBitmapRow locates row y for either
                    // stride sign.
                    Marshal.Copy(GetBitmapRow(previousData, y, currentFrame.Height), previous, 0, rowBytes);
                    Marshal.Copy(GetBitmapRow(observedData, y, currentFrame.Height), observed, 0, rowBytes);
                    Marshal.Copy(GetBitmapRow(currentData, y, currentFrame.Height), current, 0, rowBytes);
                    var row = y / MotionTileSize;
                    for (var x = 0; x < currentFrame.Width; x += sampleStep)
                    {
                        var tile = row * columns + x / MotionTileSize;
                        var pixel = x * 4;
                        sampled[tile]++;
                        if (PixelChanged(previous, current, pixel, threshold)) changed[tile]++;
                        // changed counts differences from the reference the client holds; motion
                        // counts differences from the last captured frame, whether or not it was
                        // sent.
                        if (PixelChanged(observed, current, pixel, threshold)) motion[tile]++;
                    }
                }
            }
            finally
            {
                _previousFrame.UnlockBits(previousData);
                _lastObservedFrame.UnlockBits(observedData);
                currentFrame.UnlockBits(currentData);
            }

            // Scene activity drives H.264 selection.
            ObserveContentActivityLocked((double)motion.Sum(x => (long)x) / Math.Max(1L, sampled.Sum(x => (long)x)));

            // The motion share over all sampled pixels has just been recorded as the
            // content-activity sample in place of the simple path's change ratio.
            var now = Stopwatch.GetTimestamp();
            // A tile counts as moving when this share of its sampled pixels
            // differs from the last observed frame.
            var minimumMotionShare = losslessDesktop ? 0.16 : 0.2;
            // A moving tile keeps its motion state this long after its last
            // motion sample.
            var motionHoldSeconds = losslessDesktop ? 0.45 : 0.6;
            // Off gives an infinite interval, so moving tiles are never sent; LowData allows one
            // send per tile every third of a second; Smooth and Auto impose no limit.
            var motionInterval = _motionTransferMode switch
            {
                "Off" => double.PositiveInfinity,
                "LowData" => 1.0 / 3.0,
                "Smooth" or "Auto" => 0,
                _ => 0
            };
            var tileMotion = new bool[tileCount];
            var tileAdmitted = new bool[tileCount];
            var any = false;
            for (var tile = 0; tile < tileCount; tile++)
            {
                if (sampled[tile] == 0) continue;
                // States are created lazily for every sampled tile, even unchanged ones, so motion
                // history builds up for all of them.
                if (!_motionTileStates.TryGetValue(tile, out var state))
                    _motionTileStates[tile] = state = new MotionTileState();
                var currentMotion = (double)motion[tile] / sampled[tile] >= minimumMotionShare;
                if (currentMotion)
                {
                    // Avoid treating one noisy frame (notification/video timer)
                    // as a cursor trail; a tile needs three motion frames in a row.
                    state.ConsecutiveMotionFrames = Math.Min(10, state.ConsecutiveMotionFrames + 1);
                    state.LastMotionTicks = now;
                }
                else if (state.LastMotionTicks == 0 || Stopwatch.GetElapsedTime(state.LastMotionTicks, now).TotalSeconds > motionHoldSeconds)
                {
                    // A tile that stops moving keeps its count until the hold time has passed
                    // since its last motion, so brief pauses do not demote it.
                    state.ConsecutiveMotionFrames = 0;
                }

                var moving = state.ConsecutiveMotionFrames >= 3;
                tileMotion[tile] = moving;
                // Only tiles that differ from the reference are candidates; a moving tile already
                // matching what the client shows sends nothing.
                if (changed[tile] <= 0) continue;
                var canTransferMotion = moving && motionInterval > 0;
                // Under Off, changed moving tiles are withheld and stay different from the
                // reference, so they are reconsidered on every call.
                if (canTransferMotion && double.IsPositiveInfinity(motionInterval)) continue;
                if (canTransferMotion && state.LastSentTicks > 0 && Stopwatch.GetElapsedTime(state.LastSentTicks, now).TotalSeconds < motionInterval)
                    continue;
                // LastSentTicks is stamped for static tiles too, so under LowData a tile that has
                // just started moving waits out its interval from its last send.
                tileAdmitted[tile] = true;
                state.LastSentTicks = now;
                any = true;
            }
            // The observed frame advances before encoding, so the next call measures motion
            // against this capture.
            ReplaceObservedLocked(currentFrame);
            if (!any)
            {
                // Even with nothing to send, the motion sample just recorded may change the engine
                // choice.
                EvaluateEngineLocked();
                return Array.Empty<HybridFrameData>();
            }

            var frames = new List<HybridFrameData>();
            var updatedRegions = new List<Rectangle>();
            for (var row = 0; row < rows; row++)
                for (var column = 0; column < columns;)
                {
                var tile = row * columns + column;
                if (!tileAdmitted[tile])
                {
                    column++;
                    continue;
                }
                var moving = tileMotion[tile];
                // Combine adjacent admitted tiles in the same cadence state,
                // turning many tiny JPEGs into fewer larger ones.
                var runStart = column;
                // Adjacent admitted tiles in one row with the same moving flag merge into one
                // rectangle. Example: static tiles in columns 3..5 become x = 384..768, and the
                // right and bottom edges are clipped to the frame.
                column++;
                while (column < columns)
                {
                    var nextTile = row * columns + column;
                    if (!tileAdmitted[nextTile] || tileMotion[nextTile] != moving) break;
                    column++;
                }
                var tileRect = Rectangle.FromLTRB(
                    runStart * MotionTileSize,
                    row * MotionTileSize,
                    Math.Min(currentFrame.Width, column * MotionTileSize),
                    Math.Min(currentFrame.Height, (row + 1) * MotionTileSize));
                using var patch = currentFrame.Clone(tileRect, PixelFormat.Format32bppArgb);
                // Text detection runs only on static runs, which can span up to a full row of
                // tiles.
                var textDetail = !moving && IsTextDetailTile(patch);
                var useLossless = ShouldUseLosslessDesktopLocked(jpegQuality) && !moving;
                // Moving patches use the throughput-capped quality, static text uses 95, and other
                // static patches use the configured quality; under the lossless profile, static
                // patches become PNG.
                var tileQuality = moving ? GetMotionPatchQualityLocked(jpegQuality)
                    : textDetail ? 95
                    : jpegQuality;
                var payload = useLossless ? ScreenCaptureService.EncodeBitmapPng(patch)
                    : moving ? EncodeMovingPatchLocked(patch, tileQuality)
                    : ScreenCaptureService.EncodeBitmapJpeg(patch, tileQuality);
                // Small text patches are where high-quality JPEG halos appear.
                // Preserve sharp document/chat text without exceeding 1.2x the
                // normal patch payload on ordinary tiles.
                if (textDetail && !useLossless)
                {
                    // The PNG replaces the JPEG when it is at most 20% larger.
                    var lossless = ScreenCaptureService.EncodeBitmapPng(patch);
                    if (lossless.Length <= payload.Length * 1.2)
                        payload = lossless;
                }
                frames.Add(new HybridFrameData
                {
                    IsKeyFrame = false,
                    X = tileRect.X,
                    Y = tileRect.Y,
                    Width = tileRect.Width,
                    Height = tileRect.Height,
                    CanvasWidth = currentFrame.Width,
                    CanvasHeight = currentFrame.Height,
                    JpegPayload = payload
                });
                // Only patches selected for transmission update the reference.
                updatedRegions.Add(tileRect);
            }

            // The client now represents the motion-aware frame, not the standard
            // changed-region representation. Anchor to that exact state so hold
            // tiles and capture-cadence changes cannot pair with stale history.
            if (updatedRegions.Count > 0 && _previousFrame != null)
            {
                // SourceCopy overwrites alpha as well instead of blending, so the copied reference
                // pixels equal the source. Held-back tiles keep their old reference pixels and
                // count as changed again on the next call.
                using var graphics = Graphics.FromImage(_previousFrame);
                graphics.CompositingMode = CompositingMode.SourceCopy;
                foreach (var region in updatedRegions)
                {
                    graphics.DrawImage(currentFrame, region, region, GraphicsUnit.Pixel);
                }
            }
            EvaluateEngineLocked();
            return frames;
        }
    }

    /// <summary>
    /// Uses the bandwidth estimate and input timestamp under the caller's lock.
    /// </summary>
    private byte[] EncodeMovingPatchLocked(Bitmap patch, long quality)
    {
        // On constrained paths a high-quality movement patch can cost more
        // captured frames than its cleanliness is worth. Keep motion
        // responsive during recent input.
        var interactive = InteractionRecentLocked();
        // Example: quality 70 at 2 Mbps, with input in the last 750 ms, encodes at 55.
        var effective = interactive && _estimatedMbps < 3 ? Math.Min(quality, 55) : quality;
        var payload = ScreenCaptureService.EncodeBitmapJpeg(patch, effective);
        // On slow links, re-encode a patch that exceeds the interactive byte
        // budget at a lower quality.
        var motionBudget = InteractiveByteBudget(_estimatedMbps, interactive);
        // Under 6 Mbps, a payload over the budget gets one retry 15 points lower (never below 30),
        // kept only if smaller. Example: at 4 Mbps with recent input the budget is 4 * 125000 *
        // 0.12 = 60,000 bytes.
        if (_estimatedMbps < 6 && payload.Length > motionBudget && effective > 35)
        {
            var reduced = ScreenCaptureService.EncodeBitmapJpeg(patch, Math.Max(30, effective - 15));
            if (reduced.Length < payload.Length) payload = reduced;
        }
        return payload;
    }

    private int GetMotionPatchQualityLocked(long configuredQuality)
    {
        // Moving tiles are sent often; cap their JPEG quality by measured
        // throughput.
        var mbps = _estimatedMbps;
        // Example: configured 90 at 8 Mbps returns 76; the result never exceeds 82 or drops below
        // 20.
        var cap = mbps < 3 ? 64 : mbps < 6 ? 70 : mbps < 12 ? 76 : 82;
        return Math.Clamp(Math.Min((int)configuredQuality, cap), 20, 82);
    }

    private static bool IsTextDetailTile(Bitmap patch)
    {
        var data = patch.LockBits(new Rectangle(0, 0, patch.Width, patch.Height),
            ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        try
        {
            // The absolute stride is copied per row, covering the row's pixels plus padding.
            var stride = Math.Abs(data.Stride);
            const int step = 4;
            var samples = 0;
            var edgeSamples = 0;
            var colors = new HashSet<int>();
            var previous = new byte[stride];
            var current = new byte[stride];
            for (var y = 0; y < patch.Height; y += step)
            {
                Marshal.Copy(GetBitmapRow(data, y, patch.Height), current, 0, stride);
                for (var x = 0; x < patch.Width; x += step)
                {
                    var pixel = x * 4;
                    var b = current[pixel];
                    var g = current[pixel + 1];
                    var r = current[pixel + 2];
                    // Integer luma with 30/59/11 weights on R, G and B; the bytes are stored as B,
                    // G, R, A.
                    var luma = (r * 30 + g * 59 + b * 11) / 100;
                    // Quantizing colours to 3 bits per channel gives at most 512 buckets.
                    colors.Add(((r >> 5) << 6) | ((g >> 5) << 3) | (b >> 5));
                    samples++;
                    // Compares with the sample 4 pixels to the left and, through the swapped
                    // buffer, the sample 4 rows up; a luma step of 36 or more counts as an edge.
                    if (x >= step)
                    {
                        var oldPixel = pixel - step * 4;
                        var oldLuma = (current[oldPixel + 2] * 30 + current[oldPixel + 1] * 59 + current[oldPixel] * 11) / 100;
                        if (Math.Abs(luma - oldLuma) >= 36) edgeSamples++;
                    }
                    if (y >= step)
                    {
                        var oldPixel = pixel;
                        var oldLuma = (previous[oldPixel + 2] * 30 + previous[oldPixel + 1] * 59 + previous[oldPixel] * 11) / 100;
                        if (Math.Abs(luma - oldLuma) >= 36) edgeSamples++;
                    }
                }
                // The buffers swap, so previous holds the last sampled row without reallocation.
                var oldRow = previous;
                previous = current;
                current = oldRow;
            }
            if (samples == 0) return false;
            // Text has many high-contrast edges but a constrained palette.
            // Photos/gradients usually have more distinct quantized colours or
            // fewer high-contrast edge samples.
            var edgeRatio = (double)edgeSamples / (samples * 2);
            // The denominator assumes two comparisons per sample. Example: a 128x128 tile has
            // 32x32 = 1,024 samples, so it needs at least 72 edge hits out of 2,048 and at most 96
            // colour buckets.
            return edgeRatio >= 0.035 && colors.Count <= 96;
        }
        finally
        {
            patch.UnlockBits(data);
        }
    }

    private void AddInitialTextRefinementsLocked(Bitmap currentFrame, long configuredQuality, List<HybridFrameData> output, int keyFrameBytes)
    {
        // Frames smaller than one tile in either direction get no refinements, and a non-positive
        // key-frame size leaves no budget.
        if (keyFrameBytes <= 0 || currentFrame.Width < MotionTileSize || currentFrame.Height < MotionTileSize)
            return;
        var columns = (currentFrame.Width + MotionTileSize - 1) / MotionTileSize;
        var rows = (currentFrame.Height + MotionTileSize - 1) / MotionTileSize;
        var candidates = new List<(Rectangle Rect, double Score)>();
        for (var row = 0; row < rows; row++)
        {
            for (var column = 0; column < columns; column++)
            {
                var rect = new Rectangle(column * MotionTileSize, row * MotionTileSize,
                    Math.Min(MotionTileSize, currentFrame.Width - column * MotionTileSize),
                    Math.Min(MotionTileSize, currentFrame.Height - row * MotionTileSize));
                using var tile = currentFrame.Clone(rect, PixelFormat.Format32bppArgb);
                // The score is tile area, so full tiles are tried before clipped edge tiles.
                if (IsTextDetailTile(tile))
                    candidates.Add((rect, (double)rect.Width * rect.Height));
            }
        }
        // Text refinements are a crispness enhancement over the already useful
        // frame, not a second transport. Larger text blocks are admitted first
        // and spend at most 20% of the key frame, leaving bandwidth for the
        // next motion/input burst.
        var budget = Math.Max(0, keyFrameBytes / 5);
        // Example: a 500,000-byte key frame allows 100,000 bytes of refinements.
        var spent = 0;
        foreach (var candidate in candidates.OrderByDescending(x => x.Score))
        {
            var rect = candidate.Rect;
            using var patch = currentFrame.Clone(rect, PixelFormat.Format32bppArgb);
            // A 95% JPEG refines text edges; PNG replaces it when lossless
            // output is preferred and costs little more.
            var jpeg = ScreenCaptureService.EncodeBitmapJpeg(patch, 95);
            var payload = jpeg;
            if (ShouldUseLosslessDesktopLocked(configuredQuality))
            {
                var lossless = ScreenCaptureService.EncodeBitmapPng(patch);
                if (lossless.Length <= jpeg.Length * 1.2)
                    payload = lossless;
            }
            // Over-budget candidates are skipped rather than ending the loop, so smaller payloads
            // later in the order can still fit.
            if (spent + payload.Length > budget) continue;
            output.Add(new HybridFrameData
            {
                IsKeyFrame = false,
                X = rect.X,
                Y = rect.Y,
                Width = rect.Width,
                Height = rect.Height,
                CanvasWidth = currentFrame.Width,
                CanvasHeight = currentFrame.Height,
                JpegPayload = payload
            });
            spent += payload.Length;
        }
    }

    /// <summary>
    /// Returns the address of row y: y * stride for a non-negative stride, otherwise (height - 1 -
    /// y) * |stride| from Scan0.
    /// </summary>
    private static IntPtr GetBitmapRow(BitmapData data, int y, int height)
    {
        var stride = data.Stride;
        var offset = stride >= 0 ? y * stride : (height - 1 - y) * -stride;
        return IntPtr.Add(data.Scan0, offset);
    }

    /// <summary>
    /// Sums absolute differences of bytes 0..2 (B, G, R) and ignores alpha. Example: differences of
    /// 10, 15 and 12 total 37, which meets a threshold of 36.
    /// </summary>
    private static bool PixelChanged(byte[] before, byte[] after, int pixel, int threshold) =>
        Math.Abs(before[pixel] - after[pixel]) + Math.Abs(before[pixel + 1] - after[pixel + 1])
            + Math.Abs(before[pixel + 2] - after[pixel + 2]) >= threshold;

    /// <summary>
    /// Stores a 32bpp ARGB copy, so the caller keeps ownership of its bitmap; null clears the
    /// observed frame.
    /// </summary>
    private void ReplaceObservedLocked(Bitmap? current)
    {
        _lastObservedFrame?.Dispose();
        _lastObservedFrame = current?.Clone(new Rectangle(0, 0, current.Width, current.Height), PixelFormat.Format32bppArgb);
    }

    /// <summary>
    /// Break delta prediction when the client did not successfully consume a
    /// prior frame. The caller will ask for a full key frame next.
    /// </summary>
    public void ResetReference()
    {
        lock (_sync) ResetPreviousLocked();
    }

    /// <summary>Forget the reference but keep capability-driven engine live.</summary>
    public void Reset()
    {
        lock (_sync)
        {
            ResetPreviousLocked();
            // Motion evidence and video latency are cleared, while the bandwidth and RTT estimates
            // and the current engine are kept.
            _contentMotionScore = 0;
            _contentMotionSamples = 0;

            _motionRun = 0;
            _quietRun = 0;
            _lastVideoActivityTicks = 0;
            _motionEvidenceStartTicks = 0;
            _videoAppliedMs = 0;
        }
    }

    /// <summary>
    /// Lossless when the preference is set, or on a direct route at quality 90 or more.
    /// </summary>
    private bool ShouldUseLosslessDesktopLocked(long quality)
        => _preferLosslessDesktop || (!_relayRoute && quality >= 90);

    /// <summary>
    /// Also records the key-frame time that drives the refresh and 10-second intervals.
    /// </summary>
    private HybridFrameData BuildKeyFrameLocked(Bitmap frame, long quality)
    {
        // Recovery keys use the same profile as sharp image frames. Never fall
        // back to lossy JPEG when the profile wants crisp text.
        var payload = ShouldUseLosslessDesktopLocked(quality)
            ? ScreenCaptureService.EncodeBitmapPng(frame)
            : ScreenCaptureService.EncodeBitmapJpeg(frame, quality);
        ReplacePreviousLocked(frame);
        _lastKeyFrameTicks = Stopwatch.GetTimestamp();
        return new HybridFrameData
        {
            IsKeyFrame = true,
            X = 0,
            Y = 0,
            Width = frame.Width,
            Height = frame.Height,
            CanvasWidth = frame.Width,
            CanvasHeight = frame.Height,
            JpegPayload = payload
        };
    }

    /// <summary>
    /// The caller ensures both bitmaps have the same size. Pixels compare exactly on RGB, with
    /// alpha masked out.
    /// </summary>
    private static unsafe Rectangle FindChangedBounds(Bitmap previous, Bitmap current, out double changedRatio)
    {
        var minX = current.Width;
        var minY = current.Height;
        var maxX = -1;
        var maxY = -1;
        long changed = 0;
        var bounds = new Rectangle(0, 0, current.Width, current.Height);
        var oldData = previous.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

        try
        {
            var newData = current.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (var y = 0; y < current.Height; y++)
                {
                    // Rows are addressed as Scan0 + y * Stride through raw pointers.
                    var oldRow = (uint*)((byte*)oldData.Scan0 + y * oldData.Stride);
                    var newRow = (uint*)((byte*)newData.Scan0 + y * newData.Stride);

                    for (var x = 0; x < current.Width; x++)
                    {
                        if (((oldRow[x] ^ newRow[x]) & 0x00FFFFFF) == 0)
                            continue;

                        changed++;
                        minX = Math.Min(minX, x);
                        maxX = Math.Max(maxX, x);
                        minY = Math.Min(minY, y);
                        maxY = Math.Max(maxY, y);
                    }
                }
            }
            finally
            {
                current.UnlockBits(newData);
            }
        }
        finally
        {
            previous.UnlockBits(oldData);
        }

        // Example: 20,736 changed pixels on a 1920x1080 frame give 0.01, just under the 1.2%
        // video-activity mark.
        changedRatio = changed / ((double)current.Width * current.Height);
        // The right and bottom edges are exclusive, hence the +1.
        return changed == 0
            ? Rectangle.Empty
            : Rectangle.FromLTRB(minX, minY, maxX + 1, maxY + 1);
    }

    private void ReplacePreviousLocked(Bitmap current)
    {
        _previousFrame?.Dispose();
        // Stored as 32bpp ARGB, the format the diff loops lock with.
        _previousFrame = current.Clone(
            new Rectangle(0, 0, current.Width, current.Height),
            PixelFormat.Format32bppArgb);
        // Outside Auto mode the observation frame follows every new reference.
        if (_motionTransferMode != "Auto")
            ReplaceObservedLocked(current);
    }

    private void ResetPreviousLocked()
    {
        _previousFrame?.Dispose();
        _previousFrame = null;
        _lastObservedFrame?.Dispose();
        _lastObservedFrame = null;
        _motionTileStates.Clear();
        // With the timestamp at zero, elapsed-time checks treat the last key frame as long past;
        // the null reference already forces a key frame.
        _lastKeyFrameTicks = 0;
    }

    /// <summary>
    /// Releases both bitmaps and the tile state under the lock.
    /// </summary>
    public void Dispose()
    {
        lock (_sync)
        {
            ResetPreviousLocked();
        }
    }
}
