/*
 * Displays a remote desktop session and sends local input back to it. Session events arrive off
 * the UI thread and are queued to the dispatcher, where a display-generation check drops work from
 * a stream that has since been replaced. Frames are then drawn into RemoteImage by one of four
 * paths: a whole encoded image, hybrid JPEG patches on a shared WriteableBitmap, H.264 through a
 * decoder that can request restarts and fallback, or already decoded UZSC BGRA pixels. Mouse,
 * wheel and key input is mapped to normalized remote coordinates, and pressed buttons are tracked
 * so releases go out when capture is lost or the window closes. A WM_NCHITTEST hook supplies
 * header dragging and edge resizing, ApplyViewMode lays out fit, 1:1 and fullscreen views, and a
 * performance overlay samples session counters each second.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using IXVEZA.Services;

namespace IXVEZA
{
    public partial class RemoteSessionWindow : Window
    {
        private Button _performanceButton;
        private Button _performanceSave;
        private Border _performancePanel;
        private TextBlock _performanceText;
        private DispatcherTimer _performanceTimer;
        /// <summary>
        /// These three hold the start of the current one-second sample: its timestamp, the
        /// image-plus-preview byte total and the frames rendered since then. UpdatePerformanceTest
        /// reads all three and moves them forward on every tick.
        /// </summary>
        private long _performanceAt, _performancePreviousBytes, _performanceRendered;
        /// <summary>
        /// These are set only by ResetPerformanceTest and are never advanced by ticks. They give
        /// the whole-measurement duration, the byte total and the mean FPS shown in the overlay.
        /// </summary>
        private long _performanceStarted, _performanceStartBytes, _performanceTotalRendered;
        /// <summary>
        /// _performanceDirty is set when an image is applied and cleared by the next counted
        /// render, so each applied image is counted at most once. _performanceOpen records whether
        /// the overlay is shown and the render hook is attached.
        /// </summary>
        private bool _performanceDirty, _performanceOpen;
        /// <summary>
        /// Holds the RenderingTime of the last counted Rendering callback, so repeat callbacks for
        /// the same render pass are ignored.
        /// </summary>
        private TimeSpan? _performanceLastRendering;
        /// <summary>
        /// Holds the name of the engine that applied the latest image. "—" means no image yet, and
        /// AccumulateEngineTime credits no time to that name.
        /// </summary>
        private string _performanceEngine = "—";
        /// <summary>
        /// Holds the timestamp from which the current engine's time slice is measured.
        /// AccumulateEngineTime moves it to the present on each call.
        /// </summary>
        private long _performanceEngineAt;
        /// <summary>
        /// Counts rendered frames per engine name since the last reset. An entry is created on an
        /// engine's first counted frame.
        /// </summary>
        private readonly Dictionary<string, long> _performanceEngineFrames = new Dictionary<string, long>();
        /// <summary>
        /// Holds seconds spent with each engine as the latest image source, idle time included.
        /// </summary>
        private readonly Dictionary<string, double> _performanceEngineSeconds = new Dictionary<string, double>();
        /// <summary>
        /// Holds the session's DragCount when the measurement started, so only outline intervals
        /// completed during the measurement are reported.
        /// </summary>
        private long _performanceStartDrags;
        /// <summary>
        /// Holds the last overlay text with a timestamp line. It is empty until the first tick
        /// after a reset, and an empty value makes SavePerformanceReport do nothing.
        /// </summary>
        private string _performanceReport = "";
        /// <summary>
        /// Holds a Stopwatch timestamp taken when a reconnect begins. The first applied image sets
        /// it back to 0, and 0 means no recovery is being timed.
        /// </summary>
        private long _recoveryStarted;
        private double? _recoveryFirstImageMs;
        private string _recoveryReason = "—";
        private string _recoveryRoute = "—";
        /// <summary>
        /// Starts recovery timing only when none is pending. Repeated ShowReconnecting calls across
        /// several attempts therefore keep the first attempt's start time, reason and route.
        /// </summary>
        private void NotePerformanceRecoveryStart()
        {
            if (_recoveryStarted != 0)
                return;
            _recoveryStarted = Stopwatch.GetTimestamp();
            // The old session's disconnect reason and route are captured here, before
            // ReplaceSessionAsync swaps _session. The overlay later shows this route followed by
            // the new session's TransportKind.
            _recoveryReason = string.IsNullOrEmpty(_session.DisconnectReason) ? "unknown" : _session.DisconnectReason;
            _recoveryRoute = _session.TransportKind;
            _recoveryFirstImageMs = null;
        }
        /// <summary>
        /// Each successfully decoded H.264 frame is passed to this object through Observe. It is
        /// reset whenever the stream, engine or display generation changes.
        /// </summary>
        private readonly IXVEZA.Remote.H264RegionDiagnostics _decodedRegions =
            new IXVEZA.Remote.H264RegionDiagnostics();
        /// <summary>
        /// True when the language code is "tr" in any letter case. PT then returns its first
        /// argument, and the second one otherwise.
        /// </summary>
        private bool PerformanceTurkish => string.Equals(_language, "tr", StringComparison.OrdinalIgnoreCase);
        private string PT(string tr, string en) => PerformanceTurkish ? tr : en;
        /// <summary>
        /// Builds the overlay controls in code: a button placed just before DisconnectButton, a
        /// text panel added to SessionRoot, and a one-second timer. If DisconnectButton's parent is
        /// not a StackPanel the method returns early, so no button exists and the null checks in
        /// Toggle, Reset and Update keep those methods inert.
        /// </summary>
        private void InitializePerformanceTest()
        {
            if (!(DisconnectButton.Parent is StackPanel actions)) return;
            // Focusable is false so clicking the button does not take keyboard focus from
            // RemoteImage, whose key handlers forward keys to the remote.
            _performanceButton = new Button { Height = 36, Margin = new Thickness(0, 0, 8, 0), Padding = new Thickness(10, 0, 10, 0), Focusable = false, Style = (Style)FindResource("SessionCompactActionButton") };
            _performanceButton.Click += (_, _) => TogglePerformanceTest();
            // The new button is inserted at DisconnectButton's current index, which places it
            // directly to its left in the row.
            actions.Children.Insert(actions.Children.IndexOf(DisconnectButton), _performanceButton);
            _performanceText = new TextBlock { Foreground = Brushes.White, FontSize = 12, FontFamily = new FontFamily("Segoe UI"), TextWrapping = TextWrapping.Wrap };
            _performanceSave = new Button { Margin = new Thickness(0, 8, 0, 0), Padding = new Thickness(8, 3, 8, 3), Focusable = false };
            _performanceSave.Click += (_, _) => SavePerformanceReport();
            var panelContent = new StackPanel();
            panelContent.Children.Add(_performanceText);
            panelContent.Children.Add(_performanceSave);
            // The panel starts collapsed and sits 92 px from the top and 12 px from the right edge
            // of SessionRoot.
            _performancePanel = new Border { Width = 332, Padding = new Thickness(12), Margin = new Thickness(0, 92, 12, 0), HorizontalAlignment = System.Windows.HorizontalAlignment.Right, VerticalAlignment = System.Windows.VerticalAlignment.Top, CornerRadius = new CornerRadius(8), Background = new SolidColorBrush(Color.FromArgb(245, 12, 29, 40)), BorderBrush = new SolidColorBrush(Color.FromRgb(44, 174, 117)), BorderThickness = new Thickness(1), Visibility = System.Windows.Visibility.Collapsed, Child = panelContent };
            // Z-index 29 draws the panel above SessionRoot children that have lower indices.
            Panel.SetZIndex(_performancePanel, 29);
            SessionRoot.Children.Add(_performancePanel);
            // Background priority lets each sample run after input and render work. The timer runs
            // only between TogglePerformanceTest and StopPerformanceTest.
            _performanceTimer = new DispatcherTimer(DispatcherPriority.Background, Dispatcher) { Interval = TimeSpan.FromSeconds(1) };
            _performanceTimer.Tick += (_, _) => UpdatePerformanceTest();
            RefreshPerformanceLanguage();
        }
        /// <summary>
        /// Called during setup and from ApplyLanguage. The constructor calls ApplyLanguage before
        /// InitializePerformanceTest, so both controls can still be null on the first call.
        /// </summary>
        private void RefreshPerformanceLanguage()
        {
            if (_performanceButton != null) { _performanceButton.Content = PT("Performans", "Performance"); _performanceButton.ToolTip = PT("Sadece motor test sürümü", "Engine test build only"); }
            if (_performanceSave != null) _performanceSave.Content = PT("Raporu kaydet", "Save report");
        }
        private void TogglePerformanceTest()
        {
            if (_performancePanel == null || _performanceTimer == null) return;
            if (_performanceOpen) { StopPerformanceTest(); return; }
            _performanceOpen = true;
            _performancePanel.Visibility = System.Windows.Visibility.Visible;
            // Reset runs before the render hook is attached, so the first sample starts from fresh
            // baselines and not stale counts.
            ResetPerformanceTest();
            // Rendering fires once per WPF frame. PerformanceRendering counts a frame only if an
            // image was applied since the previous count.
            CompositionTarget.Rendering += PerformanceRendering;
            _performanceTimer.Start();
            RemoteImage.Focus();
        }
        /// <summary>
        /// Removing the handler with -= does nothing when it is not attached. This method can
        /// therefore be called from ShowReconnecting and Closed whatever the overlay's state.
        /// </summary>
        private void StopPerformanceTest()
        {
            _performanceOpen = false;
            _performanceTimer?.Stop();
            CompositionTarget.Rendering -= PerformanceRendering;
            if (_performancePanel != null) _performancePanel.Visibility = System.Windows.Visibility.Collapsed;
            _performanceDirty = false;
        }
        /// <summary>
        /// Snapshots the session counters and makes them the baseline for both the per-second and
        /// the whole-measurement figures. Bytes and outline counts from before opening the overlay
        /// or replacing the session are then excluded.
        /// </summary>
        private void ResetPerformanceTest()
        {
            _performanceAt = Stopwatch.GetTimestamp();
            var snapshot = _session.Performance.Snapshot();
            // Image bytes and outline-preview bytes are summed because the overlay reports them
            // together as one rate.
            _performancePreviousBytes = snapshot.ImageBytes + snapshot.PreviewBytes;
            _performanceStarted = _performanceAt;
            _performanceStartBytes = _performancePreviousBytes;
            _performanceTotalRendered = 0;
            _performanceStartDrags = snapshot.DragCount;
            _performanceEngineFrames.Clear();
            _performanceEngineSeconds.Clear();
            // Engine time starts counting from this reset, so time before the overlay opened is
            // not credited to any engine.
            _performanceEngineAt = _performanceAt;
            _performanceRendered = 0;
            _performanceDirty = false;
            _performanceLastRendering = null;
            // Until the first tick replaces it, the panel shows a "measuring" placeholder.
            if (_performanceText != null) _performanceText.Text = PT("Ölçülüyor…", "Measuring…");
            _performanceReport = "";
        }
        /// <summary>
        /// Called by all four Show*Frame paths after an image reaches RemoteImage. It ends a
        /// pending recovery timing, closes the previous engine's time slice if the engine changed,
        /// and marks a frame as pending for the next render callback.
        /// </summary>
        private void NotePerformanceImageApplied(string engine)
        {
            if (_recoveryStarted != 0)
            {
                // For example, an image applied 840 ms after recovery began stores 840. Setting
                // _recoveryStarted to 0 afterwards stops later images from overwriting that value.
                _recoveryFirstImageMs = Stopwatch.GetElapsedTime(_recoveryStarted).TotalMilliseconds;
                _recoveryStarted = 0;
            }
            // Time is credited before the engine name changes, so the elapsed slice goes to the
            // engine that was actually showing images during it.
            if (_performanceOpen && _performanceEngine != engine)
                AccumulateEngineTime();
            // The engine name is updated even while the overlay is closed, so "Last image engine"
            // is correct as soon as the overlay opens.
            _performanceEngine = engine;
            if (_performanceOpen)
                _performanceDirty = true;
        }
        private void PerformanceRendering(object sender, EventArgs e)
        {
            if (!_performanceOpen || !_performanceDirty)
                return;
            // A hidden or minimized window presents nothing, so the pending image is dropped
            // without being counted.
            if (!IsVisible || WindowState == WindowState.Minimized || !RemoteImage.IsVisible)
            {
                _performanceDirty = false;
                return;
            }
            // Rendering can be raised more than once for the same RenderingTime. Counting only a
            // new RenderingTime keeps the count at one per presented frame.
            if (e is RenderingEventArgs rendering)
            {
                if (_performanceLastRendering == rendering.RenderingTime)
                    return;
                _performanceLastRendering = rendering.RenderingTime;
            }
            _performanceDirty = false;
            _performanceRendered++;
            _performanceTotalRendered++;
            // GetValueOrDefault yields 0 for an engine seen for the first time, so its first frame
            // stores 1.
            _performanceEngineFrames[_performanceEngine] = _performanceEngineFrames.GetValueOrDefault(_performanceEngine) + 1;
        }
        /// <summary>
        /// Adds the time since _performanceEngineAt to the current engine and moves the mark to
        /// now. Ticks also call this, so an engine keeps collecting idle time until another engine
        /// applies an image. Example: H.264 applies at 0 s, ticks run at 1 s and 2 s, and UZSC
        /// applies at 2.5 s; H.264 receives 1 + 1 + 0.5 = 2.5 s.
        /// </summary>
        private void AccumulateEngineTime()
        {
            var now = Stopwatch.GetTimestamp();
            // The mark must be set, and time spent before any image ("—") goes to no engine. The
            // mark still moves, so that span is discarded rather than postponed.
            if (_performanceEngineAt > 0 && _performanceEngine != "—")
                _performanceEngineSeconds[_performanceEngine] = _performanceEngineSeconds.GetValueOrDefault(_performanceEngine) +
                    Stopwatch.GetElapsedTime(_performanceEngineAt, now).TotalSeconds;
            _performanceEngineAt = now;
        }
        /// <summary>
        /// Runs on each timer tick and once from SavePerformanceReport. It turns counter
        /// differences into rates over the seconds since the previous sample, then moves the sample
        /// baselines forward, so each call covers only the interval since the last one.
        /// </summary>
        private void UpdatePerformanceTest()
        {
            if (!_performanceOpen || _performanceText == null) return;
            var snapshot = _session.Performance.Snapshot();
            var bytes = snapshot.ImageBytes + snapshot.PreviewBytes;
            var now = Stopwatch.GetTimestamp();
            var seconds = Stopwatch.GetElapsedTime(_performanceAt, now).TotalSeconds;
            // If two calls fall within one Stopwatch tick, the elapsed time is zero and a rate
            // would divide by zero. The sample is skipped and the baselines are left unchanged.
            if (seconds <= 0)
                return;
            var frameRate = IXVEZA.Remote.PerformanceDiagnostics.PerSecond(_performanceRendered, seconds);
            var measurementSeconds = Stopwatch.GetElapsedTime(_performanceStarted, now).TotalSeconds;
            // Multiplying by 8 and dividing by 1,000,000 turns bytes per second into megabits per
            // second. For example, 2,500,000 B/s becomes 20 Mbps.
            var imageMbps = IXVEZA.Remote.PerformanceDiagnostics.PerSecond(bytes - _performancePreviousBytes, seconds) * 8 / 1_000_000;
            _performanceAt = now;
            _performanceRendered = 0;
            _performancePreviousBytes = bytes;
            AccumulateEngineTime();
            // Only outline intervals completed since the baseline are counted. Math.Max keeps the
            // figure at 0 if the session counter is below the baseline.
            var dragCount = Math.Max(0, snapshot.DragCount - _performanceStartDrags);
            // Ms shows null as "—" and rounds other values to whole milliseconds. Kb divides by
            // 1024 with one decimal, so 1536 bytes becomes "1.5 KiB".
            string Ms(double? value) => value.HasValue ? $"{value.Value:F0} ms" : "—";
            string Kb(long value) => $"{value / 1024.0:F1} KiB";
            var engines = string.Join(" | ", _performanceEngineFrames.Select(x => $"{x.Key}: {x.Value}"));
            var engineTimes = string.Join(" | ", _performanceEngineSeconds.Select(x => $"{x.Key}: {x.Value:F1}s"));
            // The lines are joined with "\n" by Aggregate. FPS shows "—" while the window is
            // hidden or minimized, because no frames are counted then. Outline byte and tail
            // figures show "—" until at least one interval completes.
            _performanceText.Text = new[]
            {
                PT("MOTOR TESTİ · RC90", "ENGINE TEST · RC90"),
                "Audio (local): " + _session.SystemAudioDiagnostics,
                $"{PT("Görüntü FPS", "Image FPS")}: {(IsVisible && WindowState != WindowState.Minimized ? frameRate.ToString("F1") : "—")}",
                $"{PT("Ağ RTT", "Network RTT")}: {Ms(snapshot.RttMs)}",
                $"{PT("Görüntü teslim + onay", "Image delivery + ACK")}: {Ms(snapshot.DeliveryAckMs)}",
                $"{PT("Görüntü + çerçeve", "Image + outline")}: {imageMbps:F2} Mbps",
                $"{PT("Ölçüm süresi", "Measurement duration")}: {measurementSeconds:F0} s",
                $"{PT("Ölçüm toplamı", "Measurement total")}: {Kb(bytes - _performanceStartBytes)}",
                $"{PT("Ölçüm ort. FPS", "Measurement mean FPS")}: {IXVEZA.Remote.PerformanceDiagnostics.PerSecond(_performanceTotalRendered, measurementSeconds):F1}",
                $"{PT("Oturum toplamı", "Session total")}: {Kb(bytes)}",
                $"{PT("Son görüntü motoru", "Last image engine")}: {(_receivedFirstFrame ? _performanceEngine : "—")}",
                $"{PT("Motor başına sunulan kare", "Rendered frames by engine")}: {(engines.Length > 0 ? engines : "—")}",
                $"{PT("Son görüntü motorunda geçen süre (boşta dahil)", "Time in last image engine (incl. idle)")}: {(engineTimes.Length > 0 ? engineTimes : "—")}",
                $"H.264: {snapshot.H264State ?? "—"}",
                $"H.264 {PT("yol", "path")}: {snapshot.H264Path ?? "—"}",
                $"H.264 {PT("son hata", "last error")}: {snapshot.H264LastError ?? "—"}",
                $"{PT("Yakalama + kodlama", "Capture + encode")} UZSC/H.264: {Ms(snapshot.UzscCaptureEncodeMs)} / {Ms(snapshot.H264CaptureEncodeMs)}",
                $"H.264 {PT("yakalama / dönüşüm / kodlama", "capture / conversion / encode")}: {Ms(snapshot.H264CaptureMs)} / {Ms(snapshot.H264ConvertMs)} / {Ms(snapshot.H264TransformMs)}",
                $"DXGI {PT("alternatif yol nedeni", "fallback reason")}: {snapshot.H264CaptureFallback ?? "—"}",
                $"{PT("Çözme", "Decode")} UZSC/H.264: {Ms(snapshot.UzscDecodeMs)} / {Ms(snapshot.H264DecodeMs)}",
                $"{PT("Yazma / onay bekleme", "Write / ACK wait")}: {Ms(snapshot.ImageWriteMs)} / {Ms(snapshot.AckWaitMs)}",
                $"{PT("Son kopma nedeni", "Last disconnect reason")}: {_recoveryReason}",
                $"{PT("Kurtarma yolu", "Recovery route")}: {(_recoveryRoute == "—" ? "—" : _recoveryRoute + " → " + _session.TransportKind)}",
                $"{PT("Kurtarma → ilk görüntü işleme", "Recovery → first image applied")}: {Ms(_recoveryFirstImageMs)}",
                $"{PT("Bağlantı", "Route")}: {_session.TransportKind}",
                $"{PT("Çerçeve modu", "Outline mode")}: {(snapshot.DragActive ? PT("Aktif", "Active") : PT("Pasif", "Inactive"))}",
                $"{PT("Tamamlanan çerçeve aralığı", "Completed outline interval")}: {dragCount}",
                $"{PT("Son çerçeve aralığı (toplam)", "Last outline interval (total)")}: {(dragCount > 0 ? Kb(snapshot.LastDragBytes) : "—")}",
                $"{PT("Sadece çerçeve", "Outline only")}: {(dragCount > 0 ? Kb(snapshot.LastDragPreviewBytes) : "—")}",
                $"{PT("Son çerçeve → bitiş paketi", "Last outline → end packet")}: {Ms(dragCount > 0 ? snapshot.LastDragTailMs : null)}",
                PT("— = ölçüm yok. Fiziksel ekran gecikmesi değildir.", "— = unavailable. Not physical display latency.")
            }.Aggregate((a, b) => a + "\n" + b);
            // The report starts with a round-trip ("O") timestamp formatted with the invariant
            // culture, so the saved text does not depend on regional settings.
            _performanceReport = DateTimeOffset.Now.ToString("O", CultureInfo.InvariantCulture) + "\n" + _performanceText.Text;
        }
        /// <summary>
        /// Refreshes the report first so the saved text reflects the moment of saving. An empty
        /// report, meaning no tick since the last reset, saves nothing.
        /// </summary>
        private void SavePerformanceReport()
        {
            UpdatePerformanceTest();
            if (string.IsNullOrEmpty(_performanceReport))
                return;
            try
            {
                var dialog = new Microsoft.Win32.SaveFileDialog { FileName = "IXVEZA-RC90-performance-" + DateTime.Now.ToString("yyyyMMdd-HHmmss"), DefaultExt = ".txt", Filter = "Text (*.txt)|*.txt" };
                // The text is copied before the modal dialog opens. The dialog pumps messages, so
                // timer ticks keep running and can replace _performanceReport while the user picks
                // a file.
                var report = _performanceReport;
                if (dialog.ShowDialog(this) == true)
                    File.WriteAllText(dialog.FileName, report, Encoding.UTF8);
            }
            catch (Exception exception)
            {
                // Errors from the dialog or the file write are shown to the user and not rethrown.
                MessageBox.Show(this, exception.Message, PT("Rapor kaydedilemedi", "Report could not be saved"));
            }
            // Focus returns to the remote image so the next keys go to the remote again.
            RemoteImage.Focus();
        }
        /// <summary>
        /// These events only announce a request; the subscriber decides what to do.
        /// </summary>
        public event EventHandler DisconnectRequested;
        public event EventHandler OpenFilesRequested;
        public event EventHandler ChatRequested;
        public event EventHandler DeviceRegistrationRequested;
        public event EventHandler AdministratorElevationRequested;
        public event EventHandler WindowsUserSwitchRequested;
        /// <summary>
        /// Makes the admin and registration buttons visible. The admin button stays disabled if a
        /// disconnect has already been requested.
        /// </summary>
        public void EnableAdvancedAdministrativeControls()
        {
            AdminToolsButton.Visibility = Visibility.Visible;
            DeviceRegistrationButton.Visibility = Visibility.Visible;
            AdminToolsButton.IsEnabled = !_disconnectRequested;
        }
        /// <summary>
        /// WM_NCHITTEST and the HT* values are the standard Win32 hit-test message and result codes
        /// returned by the hook below.
        /// </summary>
        private const int WmNcHitTest = 0x0084;
        private const int HtClient = 1;
        private const int HtCaption = 2;
        private const int HtLeft = 10;
        private const int HtRight = 11;
        private const int HtTop = 12;
        private const int HtTopLeft = 13;
        private const int HtTopRight = 14;
        private const int HtBottom = 15;
        private const int HtBottomLeft = 16;
        private const int HtBottomRight = 17;
        /// <summary>
        /// The top 46 DIPs of the window act as the draggable header, and 8 DIPs at each edge act
        /// as resize borders.
        /// </summary>
        private const double NativeHeaderHeight = 46.0;
        private const double NativeResizeBorder = 8.0;

        /// <summary>
        /// Holds the HwndSource that carries the hit-test hook, so Closed can remove the hook
        /// again.
        /// </summary>
        private HwndSource _windowHwndSource;
        private IXVEZA.Remote.RemoteSession _session;
        private bool _systemAudioWanted;
        private bool _audioResumeAfterRecovery;
        /// <summary>
        /// Incremented on each reconnect and on session replacement. Frame callbacks read it on the
        /// receiving thread and drop their queued work if it has changed by the time the dispatcher
        /// runs it.
        /// </summary>
        private int _displayGeneration;
        /// <summary>
        /// _h264RestartRequestedAt is nonzero while a restart request awaits a new-stream frame.
        /// _h264LastRestartAttempt holds the last request time, so another failure within 30 s
        /// leads to fallback instead of a second restart.
        /// </summary>
        private long _h264RestartRequestedAt, _h264LastRestartAttempt;
        /// <summary>
        /// If a restart gets no new-stream frame within 5 s of the request, this timer's tick
        /// requests fallback.
        /// </summary>
        private readonly DispatcherTimer _h264RestartTimeout =
            new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
        /// <summary>
        /// -1 stands for "all displays", matching the selector's first item tag.
        /// </summary>
        private int _selectedMonitorIndex = -1;
        /// <summary>
        /// Stays true while the constructor sets combo selections, so the SelectionChanged handlers
        /// neither save settings nor send them.
        /// </summary>
        private bool _initializing = true;
        /// <summary>
        /// Stays true until ApplyViewMode first runs with an image and a sized viewport. That first
        /// run can switch a saved 1:1 mode to fit when the remote screen would not fit.
        /// </summary>
        private bool _viewModeInitializationPending = true;
        private readonly AppSettings _settings;
        private readonly string _remoteDeviceName;
        private string _language;
        private IXVEZA.Remote.MonitorLayoutData _monitorLayout;
        /// <summary>
        /// Set by the first successfully applied image. Input mapping and drag previews are ignored
        /// until it is true.
        /// </summary>
        private bool _receivedFirstFrame;
        /// <summary>
        /// Set by CloseFromSessionEnd so the Closing handler allows the close instead of
        /// minimizing.
        /// </summary>
        private bool _closingFromSessionEnd;
        /// <summary>
        /// Set once by the disconnect button. It allows closing and disables admin, registration
        /// and elevation actions.
        /// </summary>
        private bool _disconnectRequested;
        private bool _isFullScreen;
        /// <summary>
        /// Holds the view mode from before fullscreen, which forces fit, so leaving fullscreen can
        /// restore it.
        /// </summary>
        private bool _viewBeforeFullscreen;
        private bool _pixel1To1View;
        private bool _toolbarHidden;
        /// <summary>
        /// A BGRA32 WriteableBitmap shared by the hybrid, H.264 and UZSC paths. The whole-image
        /// path sets it to null, so the next hybrid delta frame finds no surface and asks for a key
        /// frame.
        /// </summary>
        private WriteableBitmap _hybridSurface;
        /// <summary>
        /// Set after a hybrid key-frame request. Delta frames are dropped until a key frame arrives
        /// or a UZSC frame rewrites the surface.
        /// </summary>
        private bool _hybridKeyFrameRequired;
        private IXVEZA.Remote.DxgiH264Decoder _h264Decoder;
        /// <summary>
        /// Counts consecutive non-parameter H.264 packets that produced no picture. It is reset on
        /// success, on a new stream and on restart.
        /// </summary>
        private int _h264DecodeFailureCount;
        /// <summary>
        /// Once set, neither further restarts nor another fallback report are sent. It is cleared
        /// only on reconnect or session replacement.
        /// </summary>
        private bool _h264FallbackFeedbackSent;
        /// <summary>
        /// The drag outline hides 900 ms after the last preview unless a frame or a reset clears it
        /// sooner.
        /// </summary>
        private readonly DispatcherTimer _dragPreviewTimeout =
            new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(900) };
        private IXVEZA.Remote.WindowDragPreviewData _dragPreview;
        /// <summary>
        /// Holds the buttons whose press was sent to the remote and not yet released. It drives
        /// mouse capture, edge clamping and the releases on capture loss or close.
        /// </summary>
        private readonly HashSet<MouseButton> _forwardedMouseButtons = new HashSet<MouseButton>();

        /// <summary>
        /// These three store the window's style, resize mode and state from before fullscreen, for
        /// restoring on exit.
        /// </summary>
        private WindowStyle _previousWindowStyle;
        private ResizeMode _previousResizeMode;
        private WindowState _previousWindowState;
        /// <summary>
        /// True while ApplyMonitorLayout rebuilds the selector, so the selection changes it causes
        /// are not sent to the remote.
        /// </summary>
        private bool _isUpdatingMonitorSelector;

        /// <summary>
        /// Wires handlers, applies saved defaults and the language, and clears _initializing only
        /// at the end. The SetComboByTag selections below therefore do not trigger settings saves
        /// or sends.
        /// </summary>
        public RemoteSessionWindow(
            IXVEZA.Remote.RemoteSession session,
            string remoteDeviceName,
            string language,
            AppSettings settings)
        {
            InitializeComponent();
            // When the drag-preview timeout fires, the outline is removed.
            _dragPreviewTimeout.Tick += (_, _) => ClearDragPreview();
            // The timer is stopped first so it fires only once per request. Fallback is requested
            // only if the restart is still pending, because a new-stream frame sets
            // _h264RestartRequestedAt to 0.
            _h264RestartTimeout.Tick += (_, _) =>
            {
                _h264RestartTimeout.Stop();
                if (_h264RestartRequestedAt != 0)
                    RequestH264Fallback("H264 restart response timed out.");
            };
            // The outline is repositioned whenever the canvas or image is resized or the view
            // scrolls, because its placement depends on all three.
            DragPreviewCanvas.SizeChanged += (_, _) => PositionDragPreview();
            RemoteImage.SizeChanged += (_, _) => PositionDragPreview();
            RemoteScrollViewer.ScrollChanged += (_, _) => PositionDragPreview();

            _session = session;
            // A blank device name falls back to "IXVEZA" for the title text and tooltip.
            _remoteDeviceName = string.IsNullOrWhiteSpace(remoteDeviceName) ? "IXVEZA" : remoteDeviceName;
            _language = IXVEZA.Services.LocalizationService.Normalize(language);
            _settings = settings;
            // The saved view mode is matched without regard to case. Any value other than
            // "Pixel1To1" means fit.
            _pixel1To1View = string.Equals(
                _settings.DefaultViewMode,
                "Pixel1To1",
                StringComparison.OrdinalIgnoreCase);

            // Each combo selects the item whose Tag matches the saved default, or its first item
            // when none matches.
            SetComboByTag(DisplayProfileComboBox, _settings.DefaultDisplayProfile);
            SetComboByTag(MotionTransferComboBox, _settings.DefaultMotionTransferMode);
            SetComboByTag(RemoteResolutionComboBox, _settings.DefaultResolutionMode);
            SetComboByTag(ColorModeComboBox, _settings.DefaultColorMode);

            ApplyLanguage(_language);
            // Handlers are attached before the window is shown. Any frame that arrives early is
            // queued to the dispatcher and drawn once the dispatcher runs.
            AttachSessionHandlers(_session);

            SourceInitialized += RemoteSessionWindow_SourceInitialized;
            Loaded += RemoteSessionWindow_Loaded;
            Closing += RemoteSessionWindow_Closing;
            Closed += RemoteSessionWindow_Closed;

            PreviewKeyDown += RemoteSessionWindow_PreviewKeyDown;
            PreviewMouseMove += RemoteSessionWindow_PreviewMouseMove;
            PreviewMouseDown += RemoteSessionWindow_PreviewMouseDown;
            PreviewMouseUp += RemoteSessionWindow_PreviewMouseUp;
            PreviewMouseWheel += RemoteSessionWindow_PreviewMouseWheel;
            RemoteScrollViewer.SizeChanged += RemoteScrollViewer_SizeChanged;
            InitializePerformanceTest();
            _initializing = false;
        }

        /// <summary>
        /// Public so the owner can switch language during a session. It normalizes the code,
        /// relabels fixed controls, and rebuilds the monitor selector so its item labels follow the
        /// new language.
        /// </summary>
        public void ApplyLanguage(string language)
        {
            _language = IXVEZA.Services.LocalizationService.Normalize(language);

            IXVEZA.Services.LocalizationService.ApplyToVisualTree(this, _language);
            RefreshPerformanceLanguage();
            Title = "IXVEZA";
            WindowTitleText.Text = _remoteDeviceName;
            WindowTitleText.ToolTip = L("DeviceConnected", _remoteDeviceName);
            ConnectionStatusText.Text = L("ConnectionEstablished");
            ChatButtonLabel.Text = L("Chat");
            UpdateSystemAudioButton();
            OpenFilesButtonLabel.Text = L("Files");
            // For Turkish the label is the fixed short word used here; other languages use the
            // localized EndConnection text.
            DisconnectButtonLabel.Text = string.Equals(_language, "tr", StringComparison.OrdinalIgnoreCase) ? "Bitir" : L("EndConnection");
            ChatButton.ToolTip = L("Chat");
            OpenFilesButton.ToolTip = L("FileTransfer");
            AdminToolsButton.ToolTip = L("AdminActions");
            MonitorSelectorComboBox.ToolTip = L("AllDisplays");
            DisplayProfileComboBox.ToolTip = L("Profile");
            RemoteResolutionComboBox.ToolTip = L("Resolution");
            ColorModeComboBox.ToolTip = L("ColorMode");
            DisplayProfileLabelText.Text = L("Profile");
            RemoteResolutionLabelText.Text = L("Resolution");
            MotionTransferLabelText.Text = "FPS";
            ColorModeLabelText.Text = L("ColorMode");
            // Only the first two admin menu items are relabeled, and only when the menu has at
            // least two. Both labels carry the "not ready" suffix.
            if (AdminToolsButton.ContextMenu is ContextMenu adminMenu && adminMenu.Items.Count >= 2)
            {
                if (adminMenu.Items[0] is MenuItem elevation)
                    elevation.Header = L("AdminElevate") + " — " + L("AdminNotReady");
                if (adminMenu.Items[1] is MenuItem switchUser)
                    switchUser.Header = L("AdminSwitchUser") + " — " + L("AdminNotReady");
            }
            DisconnectButton.ToolTip = L("EndConnection");
            DisplayProfileAutoItem.Content = L("Automatic");
            DisplayProfilePerformanceItem.Content = L("Performance");
            DisplayProfileBalancedItem.Content = L("Balanced");
            DisplayProfileQualityItem.Content = L("Quality");
            // The motion items are addressed by position. The 3 FPS and 30 FPS labels are the same
            // literal text in every language.
            if (MotionTransferComboBox.Items.Count >= 4)
            {
                ((ComboBoxItem)MotionTransferComboBox.Items[0]).Content = L("Automatic");
                ((ComboBoxItem)MotionTransferComboBox.Items[1]).Content = L("MotionOff");
                ((ComboBoxItem)MotionTransferComboBox.Items[2]).Content = "3 FPS";
                ((ComboBoxItem)MotionTransferComboBox.Items[3]).Content = "30 FPS";
            }
            MotionTransferComboBox.ToolTip = L("MotionTransfer");
            ResolutionAutoItem.Content = L("Automatic");
            ResolutionOriginalItem.Content = L("Original");
            ColorModeAutoItem.Content = L("Automatic");
            ColorModeColorItem.Content = L("FullColor");
            ColorModeGrayscaleItem.Content = L("Grayscale");
            ColorModeLowColorItem.Content = L("LowColor");
            WaitingImageTitleText.Text = L("ConnectionEstablished");
            // The waiting subtitle starts with a size of 0 until a real frame reports its size.
            WaitingImageSubtitleText.Text = L("ReceivingImage", 0);

            UpdateViewModeButton();

            // A layout that arrived earlier is reapplied so its selector labels use the new
            // language.
            if (_monitorLayout != null)
            {
                ApplyMonitorLayout(_monitorLayout);
            }
        }

        /// <summary>
        /// Subscribes to every session event this window uses. Each handler queues its work on the
        /// dispatcher, except the frame barrier, which returns a dispatcher task.
        /// </summary>
        private void AttachSessionHandlers(IXVEZA.Remote.RemoteSession session)
        {
            session.SystemAudioStateChanged += OnSystemAudioStateChanged;
            session.WindowDragPreviewReceived += Session_WindowDragPreviewReceived;
            session.AppliedFrameBarrier += Session_AppliedFrameBarrier;
            session.FrameReceived += Session_FrameReceived;
            session.HybridFrameReceived += Session_HybridFrameReceived;
            session.H264FrameReceived += Session_H264FrameReceived;
            session.UzscFrameReceived += Session_UzscFrameReceived;
            session.MonitorLayoutReceived += Session_MonitorLayoutReceived;
            session.CursorShapeReceived += Session_CursorShapeReceived;
        }

        /// <summary>
        /// The drag preview is cleared while detaching, so an outline from the old session does not
        /// stay on screen.
        /// </summary>
        private void DetachSessionHandlers(IXVEZA.Remote.RemoteSession session)
        {
            session.SystemAudioStateChanged -= OnSystemAudioStateChanged;
            session.WindowDragPreviewReceived -= Session_WindowDragPreviewReceived;
            ClearDragPreview();
            session.AppliedFrameBarrier -= Session_AppliedFrameBarrier;
            session.FrameReceived -= Session_FrameReceived;
            session.HybridFrameReceived -= Session_HybridFrameReceived;
            session.H264FrameReceived -= Session_H264FrameReceived;
            session.UzscFrameReceived -= Session_UzscFrameReceived;
            session.MonitorLayoutReceived -= Session_MonitorLayoutReceived;
            session.CursorShapeReceived -= Session_CursorShapeReceived;
        }

        /// <summary>
        /// Called for each reconnect attempt. It remembers whether audio should resume, bumps the
        /// display generation so queued frames from the lost stream are dropped, and discards
        /// decoder state. RemoteImage keeps its last picture, so EmptyState appears only if no
        /// image was ever shown.
        /// </summary>
        public void ShowReconnecting(int attempt)
        {
            // If audio was wanted before the drop, that wish carries into ReplaceSessionAsync.
            _audioResumeAfterRecovery = _systemAudioWanted;
            Interlocked.Increment(ref _displayGeneration);
            _decodedRegions.Reset();
            _h264RestartTimeout.Stop();
            // Restart bookkeeping is cleared so the new stream starts with no pending restart and
            // no 30 s window from the old one.
            _h264RestartRequestedAt = _h264LastRestartAttempt = 0;
            NotePerformanceRecoveryStart();
            // The overlay closes because its counters belong to the dropped stream. The recovery
            // fields set just before keep timing until the first new image.
            StopPerformanceTest();
            ClearDragPreview();
            _receivedFirstFrame = false;
            _hybridSurface = null;
            _hybridKeyFrameRequired = false;
            // Dispose is wrapped in a catch because a failing decoder must not stop the reconnect
            // UI from updating.
            try { _h264Decoder?.Dispose(); } catch { }
            _h264Decoder = null;
            _h264DecodeFailureCount = 0;
            _h264FallbackFeedbackSent = false;
            EmptyState.Visibility = RemoteImage.Source == null ? Visibility.Visible : Visibility.Collapsed;
            ConnectionStatusText.Text = L("Reconnecting");
            ConnectionStatusDot.Fill = new SolidColorBrush(Color.FromRgb(0xF5, 0xB0, 0x41));
            WaitingImageTitleText.Text = L("Reconnecting");
            WaitingImageSubtitleText.Text = L("ReconnectAttempt", attempt);
            // These actions stay disabled until ReplaceSessionAsync re-enables them for the new
            // session.
            ChatButton.IsEnabled = false;
            SystemAudioButton.IsEnabled = false;
            OpenFilesButton.IsEnabled = false;
            AdminToolsButton.IsEnabled = false;
        }

        /// <summary>
        /// Unlike ShowReconnecting, this clears the last picture and shows the failure state in
        /// red.
        /// </summary>
        public void ShowReconnectFailed()
        {
            ClearDragPreview();
            RemoteImage.Source = null;
            EmptyState.Visibility = Visibility.Visible;
            ConnectionStatusText.Text = L("ReconnectFailed");
            ConnectionStatusDot.Fill = new SolidColorBrush(Color.FromRgb(0xEF, 0x53, 0x50));
            WaitingImageTitleText.Text = L("ReconnectFailed");
            WaitingImageSubtitleText.Text = L("ReconnectFailedHint");
        }

        /// <summary>
        /// Swaps in a reconnected session object. Handlers come off the old session before the
        /// field changes and go onto the new one after, so no single event reaches this window from
        /// both. Audio resumes only if it was on before the drop and both sessions report the same
        /// nonblank RemoteDeviceId.
        /// </summary>
        public async Task ReplaceSessionAsync(IXVEZA.Remote.RemoteSession session)
        {
            // Passing the current session again changes nothing.
            if (_session == session)
                return;
            // Example: audio was on and both sessions report device id "A", so resumeAudio is
            // true. If the ids differ or are blank, _systemAudioWanted becomes false and audio
            // stays off.
            bool resumeAudio = _audioResumeAfterRecovery && _systemAudioWanted &&
                !string.IsNullOrWhiteSpace(_session.RemoteDeviceId) &&
                string.Equals(_session.RemoteDeviceId, session.RemoteDeviceId, StringComparison.Ordinal);
            _audioResumeAfterRecovery = false;
            _systemAudioWanted = resumeAudio;
            Interlocked.Increment(ref _displayGeneration);
            _decodedRegions.Reset();
            _h264RestartTimeout.Stop();
            _h264RestartRequestedAt = _h264LastRestartAttempt = 0;
            DetachSessionHandlers(_session);
            _session = session;
            // Performance baselines are taken from the new session's counters, so rates compare
            // against those instead of the old session's.
            ResetPerformanceTest();
            AttachSessionHandlers(_session);

            // The old layout is discarded. The selector stays hidden until the new session sends
            // MonitorLayoutReceived.
            _monitorLayout = null;
            _selectedMonitorIndex = -1;
            // A reconnect does not repeat the automatic switch from 1:1 to fit; the current view
            // mode is kept.
            _viewModeInitializationPending = false;
            _receivedFirstFrame = false;
            _hybridSurface = null;
            _hybridKeyFrameRequired = false;
            try { _h264Decoder?.Dispose(); } catch { }
            _h264Decoder = null;
            _h264DecodeFailureCount = 0;
            _h264FallbackFeedbackSent = false;
            EmptyState.Visibility = RemoteImage.Source == null ? Visibility.Visible : Visibility.Collapsed;
            MonitorSelectorComboBox.Items.Clear();
            MonitorSelectorComboBox.Visibility = Visibility.Collapsed;
            ConnectionStatusText.Text = L("Reconnected");
            ConnectionStatusDot.Fill = new SolidColorBrush(Color.FromRgb(0x35, 0xD3, 0x9A));
            WaitingImageTitleText.Text = L("Reconnected");
            WaitingImageSubtitleText.Text = L("ReceivingImage", 0);
            ChatButton.IsEnabled = true;
            SystemAudioButton.IsEnabled = true;
            UpdateSystemAudioButton();
            OpenFilesButton.IsEnabled = true;
            // The admin button is re-enabled only if EnableAdvancedAdministrativeControls made it
            // visible earlier.
            if (AdminToolsButton.Visibility == Visibility.Visible)
                AdminToolsButton.IsEnabled = true;

            // The current combo choices are pushed to the new session. A failure here is ignored
            // so audio resumption and focus still happen.
            try
            {
                await SendCurrentDisplaySettingsAsync();
            }
            catch
            {
            }

            // Audio is requested only when the check above found the same device. A failed request
            // is ignored, and the button label follows later state-change events.
            if (_systemAudioWanted)
            {
                try
                {
                    await session.SetSystemAudioAsync(true);
                }
                catch
                {
                }
            }

            RemoteImage.Focus();
        }

        /// <summary>
        /// _closingFromSessionEnd is set before Close, so the Closing handler lets the close
        /// proceed instead of minimizing. Any later call returns at once.
        /// </summary>
        public void CloseFromSessionEnd()
        {
            if (_closingFromSessionEnd)
                return;

            _closingFromSessionEnd = true;

            try
            {
                if (IsVisible)
                    Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The hook can be added only once the window has an HWND. If that fails, the window keeps
        /// default non-client behaviour with no custom drag or resize areas.
        /// </summary>
        private void RemoteSessionWindow_SourceInitialized(object sender, EventArgs e)
        {
            try
            {
                var handle = new WindowInteropHelper(this).Handle;
                _windowHwndSource = HwndSource.FromHwnd(handle);
                _windowHwndSource?.AddHook(RemoteSessionWindowHitTestProc);
            }
            catch
            {
                _windowHwndSource = null;
            }
        }

        /// <summary>
        /// Answers WM_NCHITTEST for the borderless window. Points within 8 DIPs of an edge become
        /// resize codes when the window can resize and is not maximized. The top 46 DIPs become the
        /// caption except over interactive controls. Everything else, and all of fullscreen,
        /// returns zero with handled left false, so default handling applies.
        /// </summary>
        private IntPtr RemoteSessionWindowHitTestProc(
            IntPtr hwnd,
            int msg,
            IntPtr wParam,
            IntPtr lParam,
            ref bool handled)
        {
            if (msg != WmNcHitTest || _isFullScreen)
                return IntPtr.Zero;

            // lParam holds the screen x in its low 16 bits and y in its high 16 bits as signed
            // values. The short cast keeps negative coordinates on monitors left of or above the
            // primary; for example, 0xFFF6 becomes -10.
            int x = unchecked((short)(lParam.ToInt64() & 0xFFFF));
            int y = unchecked((short)((lParam.ToInt64() >> 16) & 0xFFFF));
            Point point;
            try
            {
                // PointFromScreen converts screen pixels into this window's DIPs, so the DIP
                // constants can be compared directly.
                point = PointFromScreen(new Point(x, y));
            }
            catch
            {
                return IntPtr.Zero;
            }

            // Points outside the window's bounds are left to default handling.
            if (point.X < 0 || point.X > ActualWidth || point.Y < 0 || point.Y > ActualHeight)
                return IntPtr.Zero;

            if (WindowState != WindowState.Maximized &&
                (ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip))
            {
                bool left = point.X <= NativeResizeBorder;
                bool right = point.X >= ActualWidth - NativeResizeBorder;
                bool top = point.Y <= NativeResizeBorder;
                bool bottom = point.Y >= ActualHeight - NativeResizeBorder;
                // Corners are tested before single edges. For example, a point at (3, 4) in a
                // 1000×700 window is both top and left, so it gives HtTopLeft.
                int resizeHit =
                    (top && left) ? HtTopLeft :
                    (top && right) ? HtTopRight :
                    (bottom && left) ? HtBottomLeft :
                    (bottom && right) ? HtBottomRight :
                    left ? HtLeft :
                    right ? HtRight :
                    top ? HtTop :
                    bottom ? HtBottom :
                    HtClient;

                if (resizeHit != HtClient)
                {
                    handled = true;
                    return new IntPtr(resizeHit);
                }
            }

            // Below the header band the point is normal client area and gets default handling.
            if (point.Y > NativeHeaderHeight)
                return IntPtr.Zero;

            DependencyObject target = null;
            try
            {
                target = InputHitTest(point) as DependencyObject;
            }
            catch
            {
            }

            // Buttons, combos and text inputs in the header return HTCLIENT so they still get
            // clicks. The rest of the band returns HTCAPTION, so the system drags the window from
            // there.
            if (IsInteractiveHeaderTarget(target) || _isFullScreen)
            {
                handled = true;
                return new IntPtr(HtClient);
            }

            handled = true;
            return new IntPtr(HtCaption);
        }

        /// <summary>
        /// On first load the view is laid out, fullscreen is entered, and the current display
        /// settings are sent.
        /// </summary>
        private async void RemoteSessionWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ApplyViewMode();

            if (!_isFullScreen)
                ToggleFullScreen();

            RemoteImage.Focus();

            await SendCurrentDisplaySettingsAsync();
        }

        /// <summary>
        /// Any close not started by the disconnect button or a session end is turned into
        /// minimizing, so closing the window does not end the session.
        /// </summary>
        private void RemoteSessionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!_disconnectRequested && !_closingFromSessionEnd)
            {
                e.Cancel = true;

                if (WindowState != WindowState.Minimized)
                    WindowState = WindowState.Minimized;
            }
        }

        /// <summary>
        /// Removes every subscription and resource this window holds. Held buttons are released
        /// before DetachSessionHandlers, because the release uses _session.
        /// </summary>
        private void RemoteSessionWindow_Closed(object sender, EventArgs e)
        {
            _h264RestartTimeout.Stop();
            StopPerformanceTest();
            PreviewMouseMove -= RemoteSessionWindow_PreviewMouseMove;
            PreviewMouseDown -= RemoteSessionWindow_PreviewMouseDown;
            PreviewMouseUp -= RemoteSessionWindow_PreviewMouseUp;
            PreviewMouseWheel -= RemoteSessionWindow_PreviewMouseWheel;
            RemoteScrollViewer.SizeChanged -= RemoteScrollViewer_SizeChanged;
            ReleaseForwardedMouseButtonsBestEffort();
            DetachSessionHandlers(_session);
            try { _h264Decoder?.Dispose(); } catch { }
            _h264Decoder = null;

            try
            {
                _windowHwndSource?.RemoveHook(RemoteSessionWindowHitTestProc);
            }
            catch
            {
            }

            _windowHwndSource = null;
        }
        /// <summary>
        /// Sends a button-up for each button still held on the remote without awaiting, since the
        /// window is closing. The set is copied and cleared first, so any re-entrant call finds it
        /// empty.
        /// </summary>
        private void ReleaseForwardedMouseButtonsBestEffort()
        {
            if (_forwardedMouseButtons.Count == 0) return;
            var buttons = _forwardedMouseButtons.ToArray();
            _forwardedMouseButtons.Clear();
            foreach (var button in buttons)
            {
                // Only left, right and middle are ever added to the set; any other value is
                // skipped.
                var name = button == MouseButton.Left ? "Left" : button == MouseButton.Right ? "Right" : button == MouseButton.Middle ? "Middle" : null;
                if (name != null)
                    try { _ = _session.SendMouseButtonAsync(name, false); } catch { }
            }
            // Capture is released after the set is cleared. The LostMouseCapture handler that this
            // raises then finds nothing left to release.
            try { if (RemoteImage.IsMouseCaptured) RemoteImage.ReleaseMouseCapture(); } catch { }
        }

        /// <summary>
        /// This handler runs in the tunnelling phase before RemoteImage's key handlers. F11 and
        /// Escape in fullscreen are marked handled, so they are not sent to the remote.
        /// </summary>
        private void RemoteSessionWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F11)
            {
                ToggleFullScreen();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape && _isFullScreen)
            {
                ToggleFullScreen();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns a task that completes once the dispatcher has run an empty Normal-priority item.
        /// Frame work queued earlier with BeginInvoke at the default Normal priority runs first, so
        /// awaiting this means earlier frames have been handled.
        /// </summary>
        private Task Session_AppliedFrameBarrier()
        {
            return Dispatcher.InvokeAsync(() => { }, DispatcherPriority.Normal).Task;
        }

        private void Session_WindowDragPreviewReceived(
            IXVEZA.Remote.WindowDragPreviewData preview)
        {
            // The session is captured on the calling thread. If ReplaceSessionAsync swaps sessions
            // before the dispatcher runs, the stale preview is ignored.
            var sourceSession = _session;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (!ReferenceEquals(sourceSession, _session) || !IsLoaded || !IsVisible)
                    return;
                // An invalid preview, or one before any frame is shown, clears any outline instead
                // of drawing one.
                if (!preview.IsValid || !_receivedFirstFrame)
                {
                    ClearDragPreview();
                    return;
                }
                _dragPreview = preview;
                DragPreviewCanvas.Visibility = Visibility.Visible;
                PositionDragPreview();
                // Stop then Start restarts the 900 ms countdown, so the outline stays up only
                // while previews keep arriving.
                _dragPreviewTimeout.Stop();
                _dragPreviewTimeout.Start();
            }));
        }

        /// <summary>
        /// Each of the four Show*Frame paths calls this, so a newly applied frame removes the
        /// outline.
        /// </summary>
        private void ClearDragPreview()
        {
            _dragPreviewTimeout.Stop();
            _dragPreview = null;
            DragPreviewCanvas.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Maps the 0–1 preview rectangle onto the canvas. In fit mode the picture is letterboxed,
        /// so its size is the uniform fit of the bitmap and the origin is the centred offset; in
        /// 1:1 mode the Image's own size is used. Example: a 1920×1080 bitmap in a 1600×1000 Image
        /// fits at 0.8333, giving 1600×900 at y offset 50; a preview at X 0.25, Y 0.5 lands at
        /// (400, 500).
        /// </summary>
        private void PositionDragPreview()
        {
            if (!IsLoaded || _dragPreview == null ||
                !(RemoteImage.Source is BitmapSource source) ||
                RemoteImage.ActualWidth <= 0 || RemoteImage.ActualHeight <= 0)
                return;

            double canvasWidth = RemoteImage.ActualWidth;
            double canvasHeight = RemoteImage.ActualHeight;
            double displayWidth = canvasWidth;
            double displayHeight = canvasHeight;
            if (!_pixel1To1View)
            {
                double fit = Math.Min(canvasWidth / source.PixelWidth, canvasHeight / source.PixelHeight);
                displayWidth = source.PixelWidth * fit;
                displayHeight = source.PixelHeight * fit;
            }
            // TranslatePoint moves the origin from image space into canvas space, which takes in
            // scroll offset and layout position.
            var origin = RemoteImage.TranslatePoint(
                new Point((canvasWidth - displayWidth) / 2, (canvasHeight - displayHeight) / 2),
                DragPreviewCanvas);
            // The shadow and the outline share the same geometry.
            foreach (var rectangle in new[] { DragPreviewShadow, DragPreviewOutline })
            {
                Canvas.SetLeft(rectangle, origin.X + _dragPreview.X * displayWidth);
                Canvas.SetTop(rectangle, origin.Y + _dragPreview.Y * displayHeight);
                rectangle.Width = _dragPreview.Width * displayWidth;
                rectangle.Height = _dragPreview.Height * displayHeight;
            }
        }

        /// <summary>
        /// The generation is read on the receiving thread before the frame is queued. A reconnect
        /// that bumps it before the dispatcher runs makes this frame be dropped.
        /// </summary>
        private void Session_FrameReceived(byte[] bytes)
        {
            int generation = Volatile.Read(ref _displayGeneration);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (generation == Volatile.Read(ref _displayGeneration))
                    ShowFrame(bytes);
            }));
        }

        /// <summary>
        /// Hybrid patches use the same generation check as whole frames.
        /// </summary>
        private void Session_HybridFrameReceived(IXVEZA.Remote.HybridFrameData frame)
        {
            int generation = Volatile.Read(ref _displayGeneration);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (generation == Volatile.Read(ref _displayGeneration))
                    ShowHybridFrame(frame);
            }));
        }

        /// <summary>
        /// H.264 packets use the same generation check, so no packet from an old stream reaches the
        /// decoder of a new one.
        /// </summary>
        private void Session_H264FrameReceived(IXVEZA.Remote.H264FrameData frame)
        {
            int generation = Volatile.Read(ref _displayGeneration);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (generation == Volatile.Read(ref _displayGeneration))
                    ShowH264Frame(frame);
            }));
        }

        /// <summary>
        /// UZSC frames use the same generation check.
        /// </summary>
        private void Session_UzscFrameReceived(IXVEZA.ScreenCodec.DecodedFrame frame)
        {
            int generation = Volatile.Read(ref _displayGeneration);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (generation == Volatile.Read(ref _displayGeneration))
                    ShowUzscFrame(frame);
            }));
        }

        /// <summary>
        /// Draws a fully decoded BGRA32 frame. Receiving one means H.264 is not in use, so the
        /// decoder and restart state are discarded. The shared surface is reused when its size
        /// matches and reallocated otherwise.
        /// </summary>
        private void ShowUzscFrame(IXVEZA.ScreenCodec.DecodedFrame frame)
        {
            ClearDragPreview();
            try
            {
                try { _h264Decoder?.Dispose(); } catch { }
                _h264Decoder = null;
                _h264RestartTimeout.Stop();
                _h264RestartRequestedAt = 0;
                _h264DecodeFailureCount = 0;
                _decodedRegions.Reset();

                // checked makes an overflowing stride throw into the catch below instead of
                // wrapping. For example, a width of 1920 gives a stride of 7680.
                int stride = checked(frame.Width * 4);
                if (_hybridSurface == null ||
                    _hybridSurface.PixelWidth != frame.Width ||
                    _hybridSurface.PixelHeight != frame.Height)
                {
                    _hybridSurface = new WriteableBitmap(
                        frame.Width, frame.Height,
                        96, 96, PixelFormats.Bgra32, null);
                }
                _hybridSurface.WritePixels(
                    new System.Windows.Int32Rect(
                        0, 0, frame.Width, frame.Height),
                    frame.Bgra32, stride, 0);
                // The whole surface has just been written, so a pending hybrid key-frame wait is
                // no longer needed.
                _hybridKeyFrameRequired = false;
                // Source and layout are updated only when the surface object changed. Writing
                // pixels into the same bitmap updates the display in place.
                if (!ReferenceEquals(RemoteImage.Source, _hybridSurface))
                {
                    RemoteImage.Source = _hybridSurface;
                    ApplyViewMode();
                }
                EmptyState.Visibility = Visibility.Collapsed;
                NotePerformanceImageApplied("UZSC");

                if (!_receivedFirstFrame)
                {
                    _receivedFirstFrame = true;
                    // The first-frame status shows the raw pixel size in KiB. For example,
                    // 1920×1080×4 bytes shows as 8100.0.
                    ConnectionStatusText.Text =
                        L("ReceivingImage",
                          frame.Bgra32.Length / 1024.0);
                }
            }
            catch (Exception ex)
            {
                ConnectionStatusText.Text = L("ImageDecodeFailed");
                IXVEZA.Remote.ScreenCaptureService.WriteLog(
                    "RemoteSessionWindow UZSC render error: " + ex);
                // The key-frame request is not awaited. ContinueWith reads Exception, so a failed
                // request is observed and not raised as an unobserved task exception.
                _ = _session.RequestUzscKeyFrameAsync()
                    .ContinueWith(
                        static task => { _ = task.Exception; },
                        TaskScheduler.Default);
            }
        }

        /// <summary>
        /// Layouts are applied on the UI thread without a generation check, and ApplyMonitorLayout
        /// replaces whatever layout came before.
        /// </summary>
        private void Session_MonitorLayoutReceived(IXVEZA.Remote.MonitorLayoutData data)
        {
            Dispatcher.BeginInvoke(new Action(() => ApplyMonitorLayout(data)));
        }

        /// <summary>
        /// Decodes a complete encoded image (reported as "JPEG" engine) into a new frozen
        /// BitmapImage and makes it the Source. _hybridSurface is dropped, so a later hybrid delta
        /// frame finds no surface and requests a key frame.
        /// </summary>
        private void ShowFrame(byte[] bytes)
        {
            ClearDragPreview();
            try
            {
                _hybridSurface = null;
                try { _h264Decoder?.Dispose(); } catch { }
                _h264Decoder = null;
                _h264RestartTimeout.Stop();
                _h264RestartRequestedAt = 0;
                _h264DecodeFailureCount = 0;
                _decodedRegions.Reset();
                using (var stream = new MemoryStream(bytes))
                {
                    var image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad decodes all pixels during EndInit, so the bitmap stays valid after
                    // the using block disposes the stream.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    // Freezing makes the bitmap immutable, so WPF can render it without change
                    // tracking.
                    image.Freeze();

                    RemoteImage.Source = image;
                    ApplyViewMode();
                    EmptyState.Visibility = Visibility.Collapsed;
                    NotePerformanceImageApplied("JPEG");

                    if (!_receivedFirstFrame)
                    {
                        _receivedFirstFrame = true;
                        ConnectionStatusText.Text = L("ReceivingImage", bytes.Length / 1024.0);
                    }
                }
            }
            catch (Exception ex)
            {
                ConnectionStatusText.Text = L("ImageDecodeFailed");
                IXVEZA.Remote.ScreenCaptureService.WriteLog(
                    "RemoteSessionWindow frame decode error: " + ex);
            }
        }
        /// <summary>
        /// Writes a JPEG patch at (X, Y) on a CanvasWidth×CanvasHeight surface. Key frames start a
        /// fresh surface; delta frames go onto the existing one. A delta is dropped, and one key
        /// frame requested, when the surface is missing, has another size, or a key frame is
        /// already awaited. Any decode error also requests a key frame.
        /// </summary>
        private void ShowHybridFrame(IXVEZA.Remote.HybridFrameData frame)
        {
            ClearDragPreview();
            try
            {
                using (var stream = new MemoryStream(frame.JpegPayload))
                {
                    var jpegFrame = BitmapFrame.Create(
                        stream,
                        BitmapCreateOptions.PreservePixelFormat,
                        BitmapCacheOption.OnLoad);
                    // The patch is converted to Bgra32 when needed, so the bytes from CopyPixels
                    // match the surface's pixel format.
                    var patch = jpegFrame.Format == PixelFormats.Bgra32
                        ? (BitmapSource)jpegFrame
                        : new FormatConvertedBitmap(jpegFrame, PixelFormats.Bgra32, null, 0);
                    // Example: a delta for a 1920×1080 canvas arrives while the surface is
                    // 1280×720. One key frame is requested and the delta is dropped.
                    if (!frame.IsKeyFrame &&
                        (_hybridKeyFrameRequired ||
                         _hybridSurface == null ||
                         _hybridSurface.PixelWidth != frame.CanvasWidth ||
                         _hybridSurface.PixelHeight != frame.CanvasHeight))
                    {
                        // Only the first dropped delta sends a request. Later ones are dropped
                        // quietly until the key frame arrives.
                        if (!_hybridKeyFrameRequired)
                            RequestHybridKeyFrame();
                        return;
                    }
                    // A mismatch between the header and the decoded size throws into the catch
                    // below, which requests a key frame.
                    if (patch.PixelWidth != frame.Width ||
                        patch.PixelHeight != frame.Height)
                        throw new InvalidDataException(
                            "Hybrid image dimensions do not match header.");

                    WriteableBitmap surface = _hybridSurface;
                    // A key frame starts the hybrid stream over, so H.264 state is discarded and a
                    // new surface of the canvas size is allocated.
                    if (frame.IsKeyFrame)
                    {
                        try { _h264Decoder?.Dispose(); } catch { }
                        _h264Decoder = null;
                        _h264RestartTimeout.Stop();
                        _h264RestartRequestedAt = 0;
                        _decodedRegions.Reset();
                        _h264DecodeFailureCount = 0;
                        surface = new WriteableBitmap(
                            frame.CanvasWidth,
                            frame.CanvasHeight,
                            96,
                            96,
                            PixelFormats.Bgra32,
                            null);
                    }

                    // The copy is limited to the smaller of the header and decoded sizes. A
                    // zero-size patch is ignored.
                    int copyWidth = Math.Min(frame.Width, patch.PixelWidth);
                    int copyHeight = Math.Min(frame.Height, patch.PixelHeight);
                    if (copyWidth <= 0 || copyHeight <= 0)
                        return;
                    int stride = copyWidth * 4;
                    var pixels = new byte[stride * copyHeight];
                    patch.CopyPixels(
                        new Int32Rect(0, 0, copyWidth, copyHeight),
                        pixels,
                        stride,
                        0);
                    // WritePixels throws if the rectangle reaches past the surface. That error
                    // reaches the catch and requests a key frame.
                    surface.WritePixels(
                        new Int32Rect(frame.X, frame.Y, copyWidth, copyHeight),
                        pixels,
                        stride,
                        0);

                    // The surface is stored only after a successful write, so a key frame that
                    // fails keeps the previous surface in place.
                    _hybridSurface = surface;
                    if (frame.IsKeyFrame)
                        _hybridKeyFrameRequired = false;
                    if (!ReferenceEquals(RemoteImage.Source, _hybridSurface))
                    {
                        RemoteImage.Source = _hybridSurface;
                        ApplyViewMode();
                    }
                    EmptyState.Visibility = Visibility.Collapsed;
                    NotePerformanceImageApplied("Adaptive Hybrid");

                    if (!_receivedFirstFrame)
                    {
                        _receivedFirstFrame = true;
                        ConnectionStatusText.Text =
                            L("ReceivingImage", frame.JpegPayload.Length / 1024.0);
                    }
                }
            }
            catch (Exception ex)
            {
                ConnectionStatusText.Text = L("ImageDecodeFailed");
                IXVEZA.Remote.ScreenCaptureService.WriteLog(
                    "RemoteSessionWindow hybrid frame decode error: " + ex);
                RequestHybridKeyFrame();
            }
        }

        /// <summary>
        /// Sets the wait flag before sending, so deltas arriving while the request is in flight are
        /// dropped without asking again.
        /// </summary>
        private void RequestHybridKeyFrame()
        {
            _hybridKeyFrameRequired = true;
            _ = _session.RequestHybridKeyFrameAsync()
                .ContinueWith(
                    static task => { _ = task.Exception; },
                    TaskScheduler.Default);
        }

        /// <summary>
        /// Decodes one H.264 packet with the decoder and copies the BGRA result into the shared
        /// surface. While a restart is pending, packets that do not start a new stream are skipped.
        /// Eight failed non-parameter decodes in a row, or any exception, call
        /// TryRequestH264Restart, which may escalate to fallback.
        /// </summary>
        private void ShowH264Frame(IXVEZA.Remote.H264FrameData frame)
        {
            ClearDragPreview();
            try
            {
                // The 5 s limit is also checked here, so old-stream packets can trigger fallback
                // as well as the timer.
                if (_h264RestartRequestedAt != 0 && !frame.StartsNewStream)
                {
                    if (Stopwatch.GetElapsedTime(_h264RestartRequestedAt).TotalSeconds >= 5)
                        RequestH264Fallback("H264 restart response timed out.");
                    return;
                }
                // A new stream ends the pending restart and clears failure counts and region
                // diagnostics.
                if (frame.StartsNewStream)
                {
                    _h264RestartTimeout.Stop();
                    _h264RestartRequestedAt = 0;
                    _h264DecodeFailureCount = 0;
                    _decodedRegions.Reset();
                    IXVEZA.Remote.ScreenCaptureService.WriteLog(
                        $"H264 decoder stream start: {frame.Width}x{frame.Height}, ts={frame.Timestamp}");
                }
                // The decoder is created on first use and after any disposal.
                if (_h264Decoder == null)
                    _h264Decoder = new IXVEZA.Remote.DxgiH264Decoder();
                long decodeStarted = Stopwatch.GetTimestamp();
                if (!_h264Decoder.TryDecode(frame, out var decoded) || decoded == null)
                {
                    // Parameter-only packets carry no picture, so they do not count as failures.
                    // For example, the eighth failed picture packet in a row triggers a restart
                    // request.
                    if (!IXVEZA.Remote.AnnexBInspector.IsParameterOnly(frame.AnnexBPayload) && ++_h264DecodeFailureCount >= 8)
                        TryRequestH264Restart("H264 decoder did not produce frames.");
                    return;
                }
                _h264DecodeFailureCount = 0;
                // The decoded pixels go to the region diagnostics with their row stride and a
                // label holding the decoder and packet timestamps and the key-frame flag.
                _decodedRegions.Observe(decoded.Bgra32, decoded.Width, decoded.Height, checked(decoded.Width * 4), true, $"decode ts={decoded.Timestamp} packetTs={frame.Timestamp} idr={frame.IsKeyFrame}");
                // Only successful decodes record a decode time.
                _session.Performance.RecordH264Decode(Stopwatch.GetElapsedTime(decodeStarted).TotalMilliseconds);
                if (_hybridSurface == null ||
                    _hybridSurface.PixelWidth != decoded.Width ||
                    _hybridSurface.PixelHeight != decoded.Height)
                {
                    _hybridSurface = new WriteableBitmap(decoded.Width, decoded.Height, 96, 96, PixelFormats.Bgra32, null);
                }
                int stride = decoded.Width * 4;
                _hybridSurface.WritePixels(new System.Windows.Int32Rect(0, 0, decoded.Width, decoded.Height), decoded.Bgra32, stride, 0);
                if (!ReferenceEquals(RemoteImage.Source, _hybridSurface))
                {
                    RemoteImage.Source = _hybridSurface;
                    ApplyViewMode();
                }
                EmptyState.Visibility = Visibility.Collapsed;
                NotePerformanceImageApplied("H.264");
                if (!_receivedFirstFrame)
                {
                    _receivedFirstFrame = true;
                    ConnectionStatusText.Text = L("ReceivingImage", frame.AnnexBPayload.Length / 1024.0);
                }
            }
            catch (Exception ex)
            {
                ConnectionStatusText.Text = L("ImageDecodeFailed");
                IXVEZA.Remote.ScreenCaptureService.WriteLog("RemoteSessionWindow H264 frame decode error: " + ex);
                try { _h264Decoder?.Dispose(); } catch { }
                _h264Decoder = null;
                // The exception's type name is sent as the restart reason.
                TryRequestH264Restart(ex.GetType().Name);
            }
        }

        /// <summary>
        /// Allows at most one outstanding restart and none after fallback. A request within 30 s of
        /// the previous attempt escalates to fallback. Example: a restart at t=0 recovers, a
        /// failure at t=12 leads to fallback, while a failure at t=45 would get another restart.
        /// </summary>
        private void TryRequestH264Restart(string reason)
        {
            if (_h264FallbackFeedbackSent || _h264RestartRequestedAt != 0)
                return;
            long now = Stopwatch.GetTimestamp();
            if (_h264LastRestartAttempt != 0 && Stopwatch.GetElapsedTime(_h264LastRestartAttempt).TotalSeconds < 30)
            {
                RequestH264Fallback(reason);
                return;
            }
            // Both fields take the same timestamp. The first marks the pending request; the second
            // starts the 30 s window.
            _h264LastRestartAttempt = _h264RestartRequestedAt = now;
            _h264RestartTimeout.Stop();
            _h264RestartTimeout.Start();
            _h264DecodeFailureCount = 0;
            // The decoder is discarded so a fresh one starts with the new stream. The last decoded
            // picture stays on screen meanwhile.
            try { _h264Decoder?.Dispose(); } catch { }
            _h264Decoder = null;
            IXVEZA.Remote.ScreenCaptureService.WriteLog("Requesting H264 restart, retaining last displayed frame: " + reason);
            _ = _session.RequestH264RestartAsync(reason)
                .ContinueWith(static task => { _ = task.Exception; }, TaskScheduler.Default);
        }

        /// <summary>
        /// Sends the decode-failure report once per session or reconnect and stops the restart
        /// timer, so the report is not repeated.
        /// </summary>
        private void RequestH264Fallback(string reason)
        {
            if (_h264FallbackFeedbackSent)
                return;
            _h264FallbackFeedbackSent = true;
            _h264RestartTimeout.Stop();
            _ = _session.ReportH264DecodeFailureAsync(reason)
                .ContinueWith(static task => { _ = task.Exception; }, TaskScheduler.Default);
        }

        /// <summary>
        /// Rebuilds the selector with an "All displays" entry tagged -1 and one entry per monitor
        /// tagged with its index. It then selects the entry matching SelectedMonitor, or the first.
        /// The flag is held throughout so these selection changes are not sent back. With one or no
        /// monitor the selector is hidden.
        /// </summary>
        private void ApplyMonitorLayout(IXVEZA.Remote.MonitorLayoutData data)
        {
            ClearDragPreview();
            _monitorLayout = data;
            // The remote's reported selection becomes the current one, so a user pick of the same
            // monitor is later ignored.
            _selectedMonitorIndex = data.SelectedMonitor;

            _isUpdatingMonitorSelector = true;

            try
            {
                MonitorSelectorComboBox.Items.Clear();

                if (data.Monitors.Count <= 1)
                {
                    MonitorSelectorComboBox.Visibility = Visibility.Collapsed;
                    return;
                }

                MonitorSelectorComboBox.Visibility = Visibility.Visible;

                MonitorSelectorComboBox.Items.Add(new ComboBoxItem
                {
                    Content = L("AllDisplays"),
                    Tag = -1,
                    ToolTip = L("AllDisplays")
                });

                foreach (var monitor in data.Monitors)
                {
                    // Monitor labels count from 1, so index 0 shows as screen 1.
                    var label = L("ScreenN", monitor.Index + 1);

                    if (monitor.IsPrimary)
                        label += L("MainSuffix");

                    MonitorSelectorComboBox.Items.Add(new ComboBoxItem
                    {
                        Content = label,
                        Tag = monitor.Index,
                        ToolTip = label + " — " + monitor.Width + " × " + monitor.Height
                    });
                }

                for (int i = 0; i < MonitorSelectorComboBox.Items.Count; i++)
                {
                    if (MonitorSelectorComboBox.Items[i] is not ComboBoxItem item)
                        continue;

                    if (item.Tag is int monitorIndex &&
                        monitorIndex == data.SelectedMonitor)
                    {
                        MonitorSelectorComboBox.SelectedItem = item;
                        break;
                    }
                }

                // If no entry matches SelectedMonitor, "All displays" is selected.
                if (MonitorSelectorComboBox.SelectedIndex < 0)
                    MonitorSelectorComboBox.SelectedIndex = 0;
            }
            finally
            {
                _isUpdatingMonitorSelector = false;
            }
        }

        /// <summary>
        /// Sends a user's display choice to the remote. Same-index picks and changes made while
        /// rebuilding are ignored, and a failed send rebuilds the selector from the last layout.
        /// </summary>
        private async void MonitorSelectorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_isUpdatingMonitorSelector)
                return;

            if (MonitorSelectorComboBox.SelectedItem is not ComboBoxItem item)
                return;

            if (item.Tag is not int monitorIndex)
                return;

            if (monitorIndex == _selectedMonitorIndex)
                return;

            try
            {
                // The index is stored before the await, so a repeat event for the same index
                // during the send is ignored.
                _selectedMonitorIndex = monitorIndex;
                await _session.SelectMonitorAsync(monitorIndex);
            }
            catch
            {
                // Rebuilding from the last layout also restores _selectedMonitorIndex to the
                // remote's reported value.
                if (_monitorLayout != null)
                    ApplyMonitorLayout(_monitorLayout);
            }
        }

        /// <summary>
        /// Converts a mouse position on RemoteImage into 0–1 remote coordinates. Fit mode subtracts
        /// the letterbox margins; 1:1 mode divides by the Image's own size. Points outside the
        /// picture are rejected unless clampToImage is set, which snaps them to its edge. Example:
        /// a 1920×1080 bitmap in a 1600×1000 Image has scale 0.8333 and top 50, so (800, 500) maps
        /// to (0.5, 0.5).
        /// </summary>
        private bool TryGetRemoteNormalizedPoint(
            MouseEventArgs e,
            out double x,
            out double y,
            bool clampToImage = false)
        {
            x = 0;
            y = 0;

            // Nothing is mapped before the first frame or while the Image has no size.
            if (!_receivedFirstFrame ||
                !(RemoteImage.Source is BitmapSource bitmap) ||
                RemoteImage.ActualWidth <= 0 ||
                RemoteImage.ActualHeight <= 0)
            {
                return false;
            }

            if (bitmap.PixelWidth <= 0 || bitmap.PixelHeight <= 0)
                return false;

            var p = e.GetPosition(RemoteImage);

            if (_pixel1To1View)
            {
                if (!clampToImage &&
                    (p.X < 0 || p.X > RemoteImage.ActualWidth ||
                     p.Y < 0 || p.Y > RemoteImage.ActualHeight))
                    return false;
                double clampedX = clampToImage
                    ? Math.Clamp(p.X, 0, RemoteImage.ActualWidth) : p.X;
                double clampedY = clampToImage
                    ? Math.Clamp(p.Y, 0, RemoteImage.ActualHeight) : p.Y;
                // Math.Max(1, …) keeps a tiny Image width from inflating the ratio, and the clamp
                // keeps the result within 0–1.
                x = Math.Clamp(clampedX / Math.Max(1, RemoteImage.ActualWidth), 0, 1);
                y = Math.Clamp(clampedY / Math.Max(1, RemoteImage.ActualHeight), 0, 1);
                return true;
            }

            double scale = Math.Min(
                RemoteImage.ActualWidth / bitmap.PixelWidth,
                RemoteImage.ActualHeight / bitmap.PixelHeight);
            double imageWidth = bitmap.PixelWidth * scale;
            double imageHeight = bitmap.PixelHeight * scale;
            double imageLeft = (RemoteImage.ActualWidth - imageWidth) / 2;
            double imageTop = (RemoteImage.ActualHeight - imageHeight) / 2;

            // Example: with the picture spanning y 50–950, a point at y 20 is rejected. With
            // clampToImage it is moved to 50 and maps to y 0.
            if (!clampToImage &&
                (p.X < imageLeft || p.X > imageLeft + imageWidth ||
                 p.Y < imageTop || p.Y > imageTop + imageHeight))
                return false;
            double pointX = clampToImage
                ? Math.Clamp(p.X, imageLeft, imageLeft + imageWidth) : p.X;
            double pointY = clampToImage
                ? Math.Clamp(p.Y, imageTop, imageTop + imageHeight) : p.Y;
            x = Math.Clamp((pointX - imageLeft) / imageWidth, 0, 1);
            y = Math.Clamp((pointY - imageTop) / imageHeight, 0, 1);
            return true;
        }

        private async void RemoteImage_MouseMove(object sender, MouseEventArgs e)
        {
            // While any forwarded button is held, positions are clamped, so dragging past the
            // picture edge still moves the remote pointer to the edge.
            bool captured = _forwardedMouseButtons.Count > 0;
            if (!TryGetRemoteNormalizedPoint(e, out var x, out var y, captured))
                return;

            try
            {
                await _session.SendMouseMoveAsync(x, y);
            }
            catch
            {
            }
        }

        private async void RemoteImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Focus moves to RemoteImage first, so the keys that follow reach its key handlers.
            RemoteImage.Focus();

            string button = e.ChangedButton switch
            {
                MouseButton.Left => "Left",
                MouseButton.Right => "Right",
                MouseButton.Middle => "Middle",
                _ => null
            };

            // Clicks outside the picture and other mouse buttons are neither sent nor tracked.
            if (button == null ||
                !TryGetRemoteNormalizedPoint(e, out var x, out var y))
                return;
            // The button is tracked before the await, so a MouseUp handled during the send finds
            // it. Capture keeps mouse events coming when the pointer leaves the Image.
            _forwardedMouseButtons.Add(e.ChangedButton);
            try { if (!RemoteImage.IsMouseCaptured) RemoteImage.CaptureMouse(); } catch { }
            // If the press cannot be sent, the button is untracked, and capture is released when
            // nothing else is held.
            try { await _session.SendMouseButtonAtAsync(x, y, button, true); }
            catch { _forwardedMouseButtons.Remove(e.ChangedButton); if (_forwardedMouseButtons.Count == 0) try { if (RemoteImage.IsMouseCaptured) RemoteImage.ReleaseMouseCapture(); } catch { } }
            e.Handled = true;
        }

        /// <summary>
        /// Sends a release for left, right or middle even when the press was not tracked. It uses
        /// the mapped position when there is one, clamped while any button is held, and a
        /// position-less release otherwise.
        /// </summary>
        private async void RemoteImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            string button = e.ChangedButton switch
            {
                MouseButton.Left => "Left",
                MouseButton.Right => "Right",
                MouseButton.Middle => "Middle",
                _ => null
            };

            if (button == null)
                return;

            bool tracked = TryGetRemoteNormalizedPoint(
                e, out var x, out var y,
                _forwardedMouseButtons.Count > 0);

            try
            {
                if (tracked)
                    await _session.SendMouseButtonAtAsync(x, y, button, false);
                else
                    await _session.SendMouseButtonAsync(button, false);
            }
            catch
            {
            }
            finally
            {
                // The button is untracked whether or not the send worked, and capture is released
                // once no button remains.
                _forwardedMouseButtons.Remove(e.ChangedButton);
                if (_forwardedMouseButtons.Count == 0)
                    try
                    {
                        if (RemoteImage.IsMouseCaptured)
                            RemoteImage.ReleaseMouseCapture();
                    }
                    catch
                    {
                    }
            }
            e.Handled = true;
        }

        /// <summary>
        /// If capture is taken away while buttons are held, a release is sent for each so the
        /// remote is not left with a stuck button. MouseUp and the close path clear the set before
        /// releasing capture, so this handler finds it empty then.
        /// </summary>
        private async void RemoteImage_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (_forwardedMouseButtons.Count == 0)
                return;
            var buttons = _forwardedMouseButtons.ToArray();
            _forwardedMouseButtons.Clear();
            foreach (var button in buttons)
            {
                string name = button == MouseButton.Left ? "Left" :
                    button == MouseButton.Right ? "Right" :
                    button == MouseButton.Middle ? "Middle" : null;
                if (name == null)
                    continue;
                try { await _session.SendMouseButtonAsync(name, false); }
                catch { }
            }
        }
        /// <summary>
        /// The raw WPF delta is sent as is. A standard wheel notch is 120 per step.
        /// </summary>
        private async void RemoteImage_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                await _session.SendWheelAsync(e.Delta);
            }
            catch
            {
            }
        }

        private async void RemoteImage_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt combinations arrive as Key.System with the real key in SystemKey; for example,
            // Alt+F reports SystemKey F. KeyInterop turns the key into a Win32 virtual-key code.
            int vk = KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);
            // Marking the key handled keeps WPF from acting on it locally, for example moving
            // focus with Tab. It is set before the send, since routing ends at the first await.
            e.Handled = true;

            try
            {
                await _session.SendKeyAsync(vk, true);
            }
            catch
            {
            }
        }

        private async void RemoteImage_KeyUp(object sender, KeyEventArgs e)
        {
            int vk = KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);
            // The key-up is marked handled before the await, like the key-down, so WPF does not
            // act on it locally.
            e.Handled = true;

            try
            {
                await _session.SendKeyAsync(vk, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the chosen profile as the default and sends all four current settings. A missing
        /// Tag is saved as "Auto".
        /// </summary>
        private async void DisplayProfileComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_initializing)
                return;

            if (DisplayProfileComboBox.SelectedItem is not ComboBoxItem item)
                return;

            _settings.DefaultDisplayProfile = item.Tag?.ToString() ?? "Auto";
            SettingsService.Save(_settings);

            await SendCurrentDisplaySettingsAsync();
        }

        /// <summary>
        /// Same save-and-send sequence as the profile combo, for the motion transfer choice.
        /// </summary>
        private async void MotionTransferComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_initializing)
                return;

            if (MotionTransferComboBox.SelectedItem is not ComboBoxItem item)
                return;

            _settings.DefaultMotionTransferMode = item.Tag?.ToString() ?? "Auto";
            SettingsService.Save(_settings);

            await SendCurrentDisplaySettingsAsync();
        }

        /// <summary>
        /// Same save-and-send sequence, for the remote resolution.
        /// </summary>
        private async void RemoteResolutionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_initializing)
                return;

            if (RemoteResolutionComboBox.SelectedItem is not ComboBoxItem item)
                return;

            _settings.DefaultResolutionMode = item.Tag?.ToString() ?? "Auto";
            SettingsService.Save(_settings);

            await SendCurrentDisplaySettingsAsync();
        }

        /// <summary>
        /// Same save-and-send sequence, for the color mode.
        /// </summary>
        private async void ColorModeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_initializing)
                return;

            if (ColorModeComboBox.SelectedItem is not ComboBoxItem item)
                return;

            _settings.DefaultColorMode = item.Tag?.ToString() ?? "Auto";
            SettingsService.Save(_settings);

            await SendCurrentDisplaySettingsAsync();
        }

        /// <summary>
        /// Reads all four combos each time, so every send carries the full set. A combo with no
        /// selection or a null Tag sends "Auto", and send errors are swallowed so callers need no
        /// handling.
        /// </summary>
        private async Task SendCurrentDisplaySettingsAsync()
        {
            string profile = "Auto";
            string motionTransfer = "Auto";
            string remoteResolution = "Auto";
            string colorMode = "Auto";

            if (DisplayProfileComboBox.SelectedItem is ComboBoxItem profileItem)
            {
                profile = profileItem.Tag?.ToString() ?? "Auto";
            }

            if (MotionTransferComboBox.SelectedItem is ComboBoxItem transferItem)
            {
                motionTransfer = transferItem.Tag?.ToString() ?? "Auto";
            }

            if (RemoteResolutionComboBox.SelectedItem is ComboBoxItem resolutionItem)
            {
                remoteResolution = resolutionItem.Tag?.ToString() ?? "Auto";
            }

            if (ColorModeComboBox.SelectedItem is ComboBoxItem colorModeItem)
            {
                colorMode = colorModeItem.Tag?.ToString() ?? "Auto";
            }

            try
            {
                await _session.SendDisplaySettingsAsync(
                    profile,
                    motionTransfer,
                    remoteResolution,
                    colorMode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks up from the hit element and returns true at the first button, combo, combo item or
        /// text input. A click on text inside a Button therefore counts. The logical parent is a
        /// fallback for elements with no visual parent, and the catches cover GetParent throwing
        /// for non-visual objects.
        /// </summary>
        private static bool IsInteractiveHeaderTarget(DependencyObject target)
        {
            DependencyObject current = target;

            while (current != null)
            {
                if (current is ButtonBase ||
                    current is ComboBox ||
                    current is ComboBoxItem ||
                    current is TextBoxBase ||
                    current is PasswordBox)
                {
                    return true;
                }

                DependencyObject parent = null;

                try
                {
                    parent = VisualTreeHelper.GetParent(current);
                }
                catch
                {
                }

                if (parent == null)
                {
                    try
                    {
                        parent = LogicalTreeHelper.GetParent(current);
                    }
                    catch
                    {
                    }
                }

                current = parent;
            }

            return false;
        }

        /// <summary>
        /// Uses the same parent walk as IsInteractiveHeaderTarget. It returns true when ancestor is
        /// the target itself or any parent on the way up.
        /// </summary>
        private static bool IsWithinElement(
            DependencyObject target,
            DependencyObject ancestor)
        {
            DependencyObject current = target;

            while (current != null)
            {
                if (ReferenceEquals(current, ancestor))
                    return true;

                DependencyObject parent = null;

                try
                {
                    parent = VisualTreeHelper.GetParent(current);
                }
                catch
                {
                }

                if (parent == null)
                {
                    try
                    {
                        parent = LogicalTreeHelper.GetParent(current);
                    }
                    catch
                    {
                    }
                }

                current = parent;
            }

            return false;
        }

        /// <summary>
        /// In fullscreen, input on the non-interactive parts of SessionHeaderBar is forwarded to
        /// the remote as if it had hit RemoteImage. The header's buttons and combos keep working.
        /// </summary>
        private bool ShouldForwardHeaderInput(DependencyObject target)
        {
            return _isFullScreen &&
                   IsWithinElement(target, SessionHeaderBar) &&
                   !IsInteractiveHeaderTarget(target);
        }

        private void RemoteSessionWindow_PreviewMouseDown(
            object sender,
            MouseButtonEventArgs e)
        {
            var target = e.OriginalSource as DependencyObject;

            if (!ShouldForwardHeaderInput(target))
                return;

            // Marking the event handled stops it reaching header elements. The direct call then
            // treats it as a click on the remote image.
            e.Handled = true;
            RemoteImage_MouseDown(RemoteImage, e);
        }

        private void RemoteSessionWindow_PreviewMouseUp(
            object sender,
            MouseButtonEventArgs e)
        {
            var target = e.OriginalSource as DependencyObject;

            if (!ShouldForwardHeaderInput(target))
                return;

            e.Handled = true;
            RemoteImage_MouseUp(RemoteImage, e);
        }

        private void RemoteSessionWindow_PreviewMouseWheel(
            object sender,
            MouseWheelEventArgs e)
        {
            var target = e.OriginalSource as DependencyObject;

            if (!ShouldForwardHeaderInput(target))
                return;

            e.Handled = true;
            RemoteImage_MouseWheel(RemoteImage, e);
        }
        private void Session_CursorShapeReceived(IXVEZA.Remote.CursorShapeData data)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Only the four resize shapes are recognized. Any other name shows the arrow
                // cursor.
                RemoteImage.Cursor = data.Shape == "SizeWE" ? Cursors.SizeWE : data.Shape == "SizeNS" ? Cursors.SizeNS : data.Shape == "SizeNWSE" ? Cursors.SizeNWSE : data.Shape == "SizeNESW" ? Cursors.SizeNESW : Cursors.Arrow;
            }));
        }
        /// <summary>
        /// A manual toggle ends the automatic 1:1-to-fit switch, saves the new mode, and sends the
        /// settings.
        /// </summary>
        private async void ViewModeButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModeInitializationPending = false;
            _pixel1To1View = !_pixel1To1View;
            _settings.DefaultViewMode = _pixel1To1View ? "Pixel1To1" : "Fit";
            SettingsService.Save(_settings);
            ApplyViewMode();
            UpdateViewModeButton();
            await SendCurrentDisplaySettingsAsync();
            RemoteImage.Focus();
        }

        private void RemoteScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Fit mode sizes the Image to the viewer explicitly, so it must be recomputed when the
            // viewer resizes. 1:1 uses bitmap size and does not need this.
            if (!_pixel1To1View && RemoteImage.Source is BitmapSource) ApplyViewMode();
        }

        /// <summary>
        /// Sets scroll bars, alignment, explicit Image size and scaling for the current mode. 1:1
        /// sizes the Image to bitmap pixels divided by the DPI scale, so one remote pixel fills one
        /// device pixel, with nearest-neighbour scaling and scroll bars. Fit sizes it to the viewer
        /// with Uniform stretch and high-quality scaling.
        /// </summary>
        private void ApplyViewMode()
        {
            if (RemoteImage == null || RemoteScrollViewer == null)
                return;
            // Entering fullscreen ends any pending first-time view check.
            if (_isFullScreen)
                _viewModeInitializationPending = false;
            if (_viewModeInitializationPending &&
                RemoteImage.Source is BitmapSource initialBitmap)
            {
                // The viewport can be 0 before layout has run, so the viewer's ActualWidth and
                // ActualHeight are used instead.
                double availableWidth = RemoteScrollViewer.ViewportWidth;
                double availableHeight = RemoteScrollViewer.ViewportHeight;
                if (availableWidth <= 1)
                    availableWidth = RemoteScrollViewer.ActualWidth;
                if (availableHeight <= 1)
                    availableHeight = RemoteScrollViewer.ActualHeight;
                if (availableWidth > 1 && availableHeight > 1)
                {
                    double deviceScaleX = 1;
                    double deviceScaleY = 1;
                    try
                    {
                        var source = PresentationSource.FromVisual(this);
                        if (source?.CompositionTarget != null)
                        {
                            var transformToDevice = source.CompositionTarget.TransformToDevice;
                            deviceScaleX = Math.Max(0.1, transformToDevice.M11);
                            deviceScaleY = Math.Max(0.1, transformToDevice.M22);
                        }
                    }
                    catch
                    {
                    }
                    // The remote size comes from the selected monitor, or from the only monitor of
                    // a one-monitor layout, or else from the bitmap itself.
                    var remoteMonitor = _monitorLayout?.Monitors
                        .FirstOrDefault(m => m.Index == _selectedMonitorIndex);
                    remoteMonitor ??= _monitorLayout?.Monitors.Count == 1
                        ? _monitorLayout.Monitors[0] : null;
                    int remoteWidth = remoteMonitor?.Width ?? initialBitmap.PixelWidth;
                    int remoteHeight = remoteMonitor?.Height ?? initialBitmap.PixelHeight;
                    // Example: a 2560×1440 remote at DPI scale 1.25 needs 2048×1152 DIPs. A
                    // 1900×1000 viewport is too small, so 1:1 switches to fit. The +1 allows for
                    // rounding.
                    bool oversized = remoteWidth / deviceScaleX > availableWidth + 1 ||
                        remoteHeight / deviceScaleY > availableHeight + 1;
                    if (_pixel1To1View && oversized)
                    {
                        _pixel1To1View = false;
                        UpdateViewModeButton();
                    }
                    // The pending flag clears only once a sized viewport was measured. Otherwise a
                    // later call retries.
                    _viewModeInitializationPending = false;
                }
            }

            if (_pixel1To1View && RemoteImage.Source is BitmapSource bitmap)
            {
                RemoteScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                RemoteScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                RemoteScrollViewer.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                RemoteScrollViewer.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                RemoteImage.Stretch = Stretch.None;
                double deviceScaleXForLayout = 1;
                double deviceScaleYForLayout = 1;
                try
                {
                    var source = PresentationSource.FromVisual(this);
                    if (source?.CompositionTarget != null)
                    {
                        var transformToDevice = source.CompositionTarget.TransformToDevice;
                        deviceScaleXForLayout = Math.Max(0.1, transformToDevice.M11);
                        deviceScaleYForLayout = Math.Max(0.1, transformToDevice.M22);
                    }
                }
                catch
                {
                }
                // Example: a 1920-pixel-wide bitmap at DPI scale 1.5 becomes 1280 DIPs wide.
                RemoteImage.Width = bitmap.PixelWidth / deviceScaleXForLayout;
                RemoteImage.Height = bitmap.PixelHeight / deviceScaleYForLayout;
                RemoteImage.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                RemoteImage.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                RenderOptions.SetBitmapScalingMode(RemoteImage, BitmapScalingMode.NearestNeighbor);
            }
            else
            {
                RemoteScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                RemoteScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                RemoteScrollViewer.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
                RemoteScrollViewer.VerticalContentAlignment = System.Windows.VerticalAlignment.Stretch;
                // Math.Max keeps the size at least 1 while the viewer has not been laid out yet.
                RemoteImage.Width = Math.Max(1, RemoteScrollViewer.ActualWidth);
                RemoteImage.Height = Math.Max(1, RemoteScrollViewer.ActualHeight);
                RemoteImage.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                RemoteImage.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                RemoteImage.Stretch = Stretch.Uniform;
                RenderOptions.SetBitmapScalingMode(RemoteImage, BitmapScalingMode.HighQuality);
            }
        }

        private void UpdateViewModeButton()
        {
            if (ViewModeButton == null)
                return;

            // The button shows the mode a click switches to, not the current one.
            ViewModeButton.Content = _pixel1To1View ? "⤢" : "1:1";
            ViewModeButton.ToolTip = _pixel1To1View ? L("FitToScreen") : L("Pixel1To1");
        }

        private void RemoteSessionWindow_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var target = e.OriginalSource as DependencyObject;

            if (!ShouldForwardHeaderInput(target))
                return;

            // Unlike the button and wheel forwarding, moves are not marked handled, so header
            // elements still receive them.
            RemoteImage_MouseMove(RemoteImage, e);
        }

        /// <summary>
        /// The header can be hidden only in fullscreen.
        /// </summary>
        private void ToolbarToggleButton_Click(object sender, RoutedEventArgs e)
        {
            if (!_isFullScreen)
                return;

            if (_toolbarHidden)
                ShowSessionToolbar();
            else
                HideSessionToolbar();
        }

        /// <summary>
        /// Slides the header back when it was hidden and animate is true; otherwise snaps it into
        /// place. Clearing the animation first is required, because a running or held animation
        /// would override the plain Y value set afterwards.
        /// </summary>
        private void ShowSessionToolbar(bool animate = true)
        {
            bool wasHidden = _toolbarHidden;
            _toolbarHidden = false;
            if (!animate || !wasHidden)
            {
                SessionHeaderTranslate.BeginAnimation(TranslateTransform.YProperty, null);
                SessionHeaderTranslate.Y = 0;
            }
            else
            {
                var animation = new DoubleAnimation
                {
                    To = 0,
                    Duration = TimeSpan.FromMilliseconds(170),
                    EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
                };
                SessionHeaderTranslate.BeginAnimation(
                    TranslateTransform.YProperty, animation, HandoffBehavior.SnapshotAndReplace);
            }
            ToolbarToggleButton.Content = "⌃";
            // The toggle button sits just below the shown header.
            ToolbarToggleButton.Margin = new Thickness(
                0, SessionHeaderBar.ActualHeight + SessionHeaderBar.Margin.Top, 0, 0);
        }

        /// <summary>
        /// Slides the header up out of view and moves the toggle button to the top edge. It does
        /// nothing outside fullscreen or when already hidden.
        /// </summary>
        private void HideSessionToolbar()
        {
            if (!_isFullScreen || _toolbarHidden)
                return;

            _toolbarHidden = true;
            ToolbarToggleButton.Content = "⌄";
            ToolbarToggleButton.Margin = new Thickness(0);
            // The slide distance is the header height plus its top margin plus 1, at least 5. For
            // example, a 46-high header with no margin moves to -47.
            var animation = new DoubleAnimation
            {
                To = -Math.Max(5, SessionHeaderBar.ActualHeight + SessionHeaderBar.Margin.Top + 1),
                Duration = TimeSpan.FromMilliseconds(190),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseIn }
            };
            SessionHeaderTranslate.BeginAnimation(
                TranslateTransform.YProperty, animation, HandoffBehavior.SnapshotAndReplace);
        }

        /// <summary>
        /// Sends without awaiting. Send errors are handled inside SendCurrentDisplaySettingsAsync.
        /// </summary>
        public void ResendDisplaySettings()
        {
            try
            {
                _ = SendCurrentDisplaySettingsAsync();
            }
            catch
            {
            }
        }

        public void SetChatUnreadCount(int count)
        {
            // Negative counts become 0 and hide the badge. For example, 150 shows as "99+".
            count = Math.Max(0, count);
            ChatUnreadBadge.Visibility = count > 0
                ? Visibility.Visible
                : Visibility.Collapsed;
            ChatUnreadBadgeText.Text = count > 99 ? "99+" : count.ToString();
        }

        private void OnSystemAudioStateChanged()
        {
            // Audio state changes may come from another thread, so the label update is queued to
            // the dispatcher.
            Dispatcher.BeginInvoke(new Action(UpdateSystemAudioButton));
        }

        private void UpdateSystemAudioButton()
        {
            if (SystemAudioButton == null)
                return;
            bool tr = string.Equals(_language, "tr", StringComparison.OrdinalIgnoreCase);
            // The label reflects the session's audio state. The default case covers the off state
            // and any other value.
            switch (_session.SystemAudioState)
            {
                case IXVEZA.Remote.SystemAudioTransport.On: SystemAudioButton.Content = tr ? "Ses Kapat" : "Mute"; break;
                case IXVEZA.Remote.SystemAudioTransport.Pending: SystemAudioButton.Content = tr ? "Ses Bekleniyor" : "Audio pending"; break;
                case IXVEZA.Remote.SystemAudioTransport.Unavailable: SystemAudioButton.Content = tr ? "Ses Yok" : "Audio unavailable"; break;
                default: SystemAudioButton.Content = tr ? "Ses Aç" : "Audio on"; break;
            }
            SystemAudioButton.ToolTip = tr
                ? "Karşı bilgisayarın sistem sesleri (bağlantı izni kapsamında)"
                : "Remote system sounds (within desktop session permission)";
        }

        private async void SystemAudioButton_Click(object sender, RoutedEventArgs e)
        {
            int state = _session.SystemAudioState;
            // A click asks for audio on unless it is on or pending, so clicking while pending
            // turns it off. The wish is also kept for resuming after a reconnect.
            _systemAudioWanted = state != IXVEZA.Remote.SystemAudioTransport.On && state != IXVEZA.Remote.SystemAudioTransport.Pending;
            try
            {
                await _session.SetSystemAudioAsync(_systemAudioWanted);
            }
            catch
            {
            }
        }

        private void ChatButton_Click(object sender, RoutedEventArgs e)
        {
            ChatRequested?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Sets fixed Turkish labels for the registered and unregistered states. The button is
        /// disabled while busy or after a disconnect request.
        /// </summary>
        public void UpdateRegistrationButton(bool registered, bool busy = false)
        {
            DeviceRegistrationButton.Content = registered ? "Bilgileri Düzenle" : "Cihazı Kaydet";
            DeviceRegistrationButton.ToolTip = registered
                ? "Kayıtlı cihazın kişi ve kurum bilgilerini düzenle"
                : "Aktif oturum üzerinden cihaz kayıt izni iste";
            DeviceRegistrationButton.IsEnabled = !busy && !_disconnectRequested;
        }
        private void DeviceRegistrationButton_Click(object sender, RoutedEventArgs e)
        {
            // The event is raised only while the button is visible, enabled and no disconnect has
            // been requested.
            if (!_disconnectRequested && DeviceRegistrationButton.IsEnabled && DeviceRegistrationButton.Visibility == Visibility.Visible)
                DeviceRegistrationRequested?.Invoke(this, EventArgs.Empty);
        }
        private void OpenFilesButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFilesRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the admin context menu below the button, using the same guards as the registration
        /// button.
        /// </summary>
        private void AdminToolsButton_Click(object sender, RoutedEventArgs e)
        {
            if (AdminToolsButton.Visibility != Visibility.Visible || !AdminToolsButton.IsEnabled || _disconnectRequested)
                return;
            if (!(AdminToolsButton.ContextMenu is ContextMenu menu))
                return;
            menu.PlacementTarget = AdminToolsButton;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            menu.IsOpen = true;
        }

        private void AdminElevationMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (!_disconnectRequested)
                AdministratorElevationRequested?.Invoke(this, EventArgs.Empty);
        }

        private void SwitchWindowsUserMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (!_disconnectRequested)
                WindowsUserSwitchRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The disconnect event is raised only once. Close then proceeds, because
        /// _disconnectRequested lets the Closing handler pass.
        /// </summary>
        private void DisconnectButton_Click(object sender, RoutedEventArgs e)
        {
            if (!_disconnectRequested)
            {
                _disconnectRequested = true;
                DisconnectRequested?.Invoke(this, EventArgs.Empty);
            }

            Close();
        }

        private void FullScreenButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleFullScreen();
        }

        /// <summary>
        /// Entering fullscreen saves the style, resize mode and state, removes the chrome,
        /// maximizes and forces fit view. Leaving restores all of these and the view mode from
        /// before. A saved Minimized state comes back as Normal, so the window does not vanish on
        /// exit.
        /// </summary>
        private void ToggleFullScreen()
        {
            if (!_isFullScreen)
            {
                _previousWindowStyle = WindowStyle;
                _previousResizeMode = ResizeMode;
                _previousWindowState = WindowState;

                WindowStyle = WindowStyle.None;
                ResizeMode = ResizeMode.NoResize;
                // WindowStyle None is set before maximizing, so the maximized window has no title
                // bar or border.
                WindowState = WindowState.Maximized;
                _viewBeforeFullscreen = _pixel1To1View;
                _pixel1To1View = false;
                _viewModeInitializationPending = false;

                _isFullScreen = true;
                ToolbarToggleButton.Visibility = Visibility.Visible;
                // The header is shown without animation on every toggle, so it never starts
                // hidden.
                ShowSessionToolbar(false);
            }
            else
            {
                WindowStyle = _previousWindowStyle;
                ResizeMode = _previousResizeMode;
                WindowState = _previousWindowState == WindowState.Minimized
                    ? WindowState.Normal
                    : _previousWindowState;

                _isFullScreen = false;
                _pixel1To1View = _viewBeforeFullscreen;
                ToolbarToggleButton.Visibility = Visibility.Collapsed;
                ShowSessionToolbar(false);
            }

            ApplyViewMode();
            UpdateViewModeButton();
            // The settings are sent again after the view change, without waiting for the result.
            _ = SendCurrentDisplaySettingsAsync();
            RemoteImage.Focus();
        }

        private string L(string key, params object[] args)
        {
            // Looks up a localized string for the current language and formats it with the
            // arguments.
            return IXVEZA.Services.LocalizationService.T(_language, key, args);
        }

        /// <summary>
        /// Selects the first item whose Tag text equals the given tag, ignoring case, so "auto"
        /// matches "Auto". If nothing matches, the first item is selected, and a null tag matches
        /// only an item with a null Tag.
        /// </summary>
        private static void SetComboByTag(ComboBox combo, string tag)
        {
            foreach (var item in combo.Items)
            {
                if (item is ComboBoxItem comboItem)
                {
                    string itemTag = comboItem.Tag?.ToString();

                    if (string.Equals(itemTag, tag, StringComparison.OrdinalIgnoreCase))
                    {
                        combo.SelectedItem = comboItem;
                        return;
                    }
                }
            }

            if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }
    }
}
