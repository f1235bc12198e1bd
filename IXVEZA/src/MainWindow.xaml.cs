/*
 * Declares the state of the main WPF window: constants for its compact and workspace sizes,
 * references to the networking, session and recovery objects with their cancellation sources and
 * busy flags, and flags for the input editors. It also holds the Win32 message and hit-test codes
 * and the user32/gdi32 imports used for clipboard listening, window regions and DPI queries, plus
 * the tray icon and its menu items.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using IXVEZA.Networking;
using IXVEZA.Remote;
using IXVEZA.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using ListViewItem = System.Windows.Controls.ListViewItem;
using WindowState = System.Windows.WindowState;
using NotifyIcon = System.Windows.Forms.NotifyIcon;
using Icon = System.Drawing.Icon;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

namespace IXVEZA;

public partial class MainWindow : Window
{
    private const int TcpPort = 50551;

    /// <summary>
    /// The compact window keeps the compact shell's aspect ratio: 1180 / 1624 ≈ 0.7266, and 596 ×
    /// 0.7266 ≈ 433.05, which is why the height has a fraction.
    /// </summary>
    private const double CompactWindowWidth = 1180;
    private const double CompactWindowHeight = 433.05;
    private const double CompactShellWidth = 1624;
    private const double CompactShellHeight = 596;
    private const double WorkspaceShellWidth = 1648;
    private const double WorkspaceShellHeight = 820;
    private const double CompactOuterCornerRadius = 18;
    private string _deviceId;
    private readonly string _deviceName;
    private string _temporaryPassword;
    /// <summary>
    /// Custom data format names that let local and remote file drags be told apart from each other
    /// and from ordinary drag data.
    /// </summary>
    private const string LocalFileDragFormat = "IXVEZA.LocalFileEntries";
    private const string RemoteFileDragFormat = "IXVEZA.RemoteFileEntries";
    private System.Windows.Point _localDragStart;
    private System.Windows.Point _remoteDragStart;
    private ListViewItem? _dropHighlightItem;

    private readonly AppSettings _settings;
    private PasswordCredential _temporaryCredential;

    private LanDiscoveryService _discovery;
    private ConnectionHost _host;
    private SignalingClient? _signaling;
    private bool _initialSignalingCheckCompleted;
    /// <summary>
    /// Kept as int rather than bool because Interlocked.CompareExchange works on int but not on
    /// bool.
    /// </summary>
    private int _identityInfrastructureRebindBusy;
    private bool _identityInfrastructureRebindPending;
    private int _relayInboundBusy;
    private RemoteSession? _session;
    private DirectTelemetryRecorder? _directTelemetryRecorder;
    private RemoteSessionWindow? _remoteSessionWindow;
    private bool _filesOpenedFromActiveConnection;
    private CancellationTokenSource? _controllerRecoveryCts;
    private CancellationTokenSource? _controllerRecoveryAttemptCts;
    private CancellationTokenSource? _controlledRecoveryCts;
    private int _controllerRecoveryBusy;
    private bool _suppressAutomaticRecovery;
    private string? _recoveryPassword;
    private int _recoveryDirectPort;
    private bool _recoveryExplicitIp;
    private bool _controllerRecoveryAttemptIsDirect;
    /// <summary>
    /// With a 2-second retry spacing, at most about 22 retries fit in the 45-second window, and
    /// fewer if each attempt takes time itself.
    /// </summary>
    private const int SessionRecoveryWindowSeconds = 45;
    private const int SessionRecoveryRetrySeconds = 2;
    private CancellationTokenSource? _networkPathChangeCts;
    /// <summary>
    /// A 500 ms debounce lets a burst of network change events collapse into one event, and the
    /// 3-second cooldown spaces out recovery runs started by path changes.
    /// </summary>
    private const int NetworkPathDebounceMilliseconds = 500;
    private const int NetworkPathRecoveryCooldownSeconds = 3;
    private SessionChatWindow? _sessionChatWindow;
    private ActiveSessionIndicatorWindow? _activeSessionIndicatorWindow;
    private int _activeRelayPort;
    private int _selectedRelayPort;
    private CancellationTokenSource? _selectedRelayRefreshCts;
    private bool _isController;
    private bool _minimizedForControlledSession;
    private bool _formattingRemoteId;
    private bool _useDirectIpConnection;
    private bool _useIpv6DirectAddress;
    private enum DirectIpEditorMode { Ipv4, Ipv6, Port }
    private DirectIpEditorMode _directIpEditorMode = DirectIpEditorMode.Ipv4;
    private const string SupportPaymentUrlTemplate = "";
    private bool _supportCustomAmountSelected;
    private bool? _supportCurrencyUsesTry;
    private bool _remotePasswordVisible;
    private bool _syncingRemotePassword;
    private bool _permanentPasswordVisible;
    private bool _permanentPasswordConfirmVisible;
    private bool _syncingPermanentPassword;
    private bool _editingPermanentPassword;
    private string? _remoteParentPath;

    private HwndSource? _clipboardHwndSource;
    private int _clipboardSyncBusy;

    /// <summary>
    /// These are the standard Win32 message ids WM_CLIPBOARDUPDATE and WM_NCHITTEST.
    /// </summary>
    private const int WmClipboardUpdate = 0x031d;
    private const int WmNcHitTest = 0x0084;
    /// <summary>
    /// Standard WM_NCHITTEST return codes: returning HtCaption makes a client area drag the window,
    /// and returning the edge or corner codes makes it resize from that side.
    /// </summary>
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
    private const double NativeCaptionHeight = 54;
    private const double NativeResizeBorder = 7;
    private bool _customWorkspaceResizeEnabled;
    private bool _workspaceWorkAreaMaximized;
    /// <summary>
    /// A default Rect is all zeros rather than Rect.Empty, so the separate validity flag tells
    /// whether real restore bounds were ever saved.
    /// </summary>
    private Rect _workspaceRestoreBounds;
    private bool _workspaceRestoreBoundsValid;

    /// <summary>
    /// This registers the window to receive WM_CLIPBOARDUPDATE, and each registration should be
    /// matched by RemoveClipboardFormatListener on the same handle.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool AddClipboardFormatListener(IntPtr hwnd);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool RemoveClipboardFormatListener(IntPtr hwnd);

    /// <summary>
    /// This returns a region handle. Once SetWindowRgn succeeds with it, the system owns the
    /// region, and the caller must no longer delete it.
    /// </summary>
    [DllImport("gdi32.dll", SetLastError = true)]
    private static extern IntPtr CreateRoundRectRgn(
        int left,
        int top,
        int right,
        int bottom,
        int widthEllipse,
        int heightEllipse);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SetWindowRgn(
        IntPtr hWnd,
        IntPtr hRgn,
        bool redraw);

    /// <summary>
    /// NativeRect must match the Win32 RECT layout of four 32-bit ints, and the bounds come back in
    /// screen pixels.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool GetWindowRect(IntPtr hWnd, out NativeRect lpRect);

    /// <summary>
    /// Returns the window's DPI, where 96 means 100% scaling, so 144 gives a factor of 1.5 for
    /// converting between pixels and WPF units.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern uint GetDpiForWindow(IntPtr hWnd);

    private NotifyIcon? _trayIcon;
    private Icon? _ownedTrayIcon;
    private ToolStripMenuItem? _trayOpenMenuItem;
    private ToolStripMenuItem? _traySettingsMenuItem;
    private ToolStripMenuItem? _trayExitMenuItem;
    private bool _exitRequested;
    private bool _shutdownCleanupStarted;
    /// <summary>
    /// Starts as Normal so it holds a usable state before any value has been saved.
    /// </summary>
    private WindowState _windowStateBeforeTray = WindowState.Normal;

    private bool _localApprovalPending;
}
