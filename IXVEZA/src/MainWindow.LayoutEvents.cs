/*
 * Connects each named control of the main window to its event handler in one pass. It only
 * subscribes: no handler runs here, and each handler reads its control's state later, when the
 * event fires. Several controls share one handler, so those handlers receive the firing control as
 * sender. A few handlers serve a control whose name differs from theirs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Each += adds a subscription without removing earlier ones, so calling this twice makes every
    /// event run its handler twice. Each named control must already be assigned, as
    /// InitializeComponent does for XAML names, or the += on a null field throws
    /// NullReferenceException.
    /// </summary>
    private void InitializeLayoutEvents()
    {
        SessionNavButton.Click += SessionNavButton_Click;
        FilesNavButton.Click += FilesNavButton_Click;
        QuickHelpNavButton.Click += QuickHelpNavButton_Click;
        SettingsNavButton.Click += SettingsNavButton_Click;
        SupportNavButton.Click += SupportNavButton_Click;
        // The help entry in the navigation reuses HelpButton_Click rather than a handler named
        // after it.
        HelpNavButton.Click += HelpButton_Click;
        AboutButton.Click += AboutButton_Click;

        // PreviewTextInput is raised before typed text enters the box, so its handler can set
        // Handled to keep characters out. TextChanged follows once the text has changed, whether
        // from typing, pasting or code.
        RemoteIdTextBox.PreviewTextInput += RemoteIdTextBox_PreviewTextInput;
        RemoteIdTextBox.TextChanged += RemoteIdTextBox_TextChanged;

        CopyDeviceIdButton.Click += CopyDeviceIdButton_Click;
        RefreshTemporaryPasswordButton.Click += RefreshTemporaryPasswordButton_Click;
        CopyPasswordButton.Click += CopyPasswordButton_Click;
        ActiveSessionOpenButton.Click += ActiveSessionOpenButton_Click;
        ActiveSessionEndButton.Click += ActiveSessionEndButton_Click;

        ConnectionModeIdButton.Click += ConnectionModeIdButton_Click;
        ConnectionModeIp4Button.Click += ConnectionModeIp4Button_Click;
        ConnectionModeIp6Button.Click += ConnectionModeIp6Button_Click;

        // The three ID parts share one pair of handlers, which tell the parts apart by sender.
        RemoteIdPart1.PreviewTextInput += RemoteIdPart_PreviewTextInput;
        RemoteIdPart1.TextChanged += RemoteIdPart_TextChanged;
        RemoteIdPart2.PreviewTextInput += RemoteIdPart_PreviewTextInput;
        RemoteIdPart2.TextChanged += RemoteIdPart_TextChanged;
        RemoteIdPart3.PreviewTextInput += RemoteIdPart_PreviewTextInput;
        RemoteIdPart3.TextChanged += RemoteIdPart_TextChanged;

        DirectIpPortButton.Click += DirectIpPortButton_Click;

        // The IPv4 parts also take PreviewKeyDown, which sees keys that raise no text input, such
        // as Back or the arrow keys. The ID parts above get no such handler.
        RemoteIpv4Part1.PreviewTextInput += RemoteIpv4Part_PreviewTextInput;
        RemoteIpv4Part1.PreviewKeyDown += RemoteIpv4Part_PreviewKeyDown;
        RemoteIpv4Part1.TextChanged += RemoteIpv4Part_TextChanged;
        RemoteIpv4Part2.PreviewTextInput += RemoteIpv4Part_PreviewTextInput;
        RemoteIpv4Part2.PreviewKeyDown += RemoteIpv4Part_PreviewKeyDown;
        RemoteIpv4Part2.TextChanged += RemoteIpv4Part_TextChanged;
        RemoteIpv4Part3.PreviewTextInput += RemoteIpv4Part_PreviewTextInput;
        RemoteIpv4Part3.PreviewKeyDown += RemoteIpv4Part_PreviewKeyDown;
        RemoteIpv4Part3.TextChanged += RemoteIpv4Part_TextChanged;
        RemoteIpv4Part4.PreviewTextInput += RemoteIpv4Part_PreviewTextInput;
        RemoteIpv4Part4.PreviewKeyDown += RemoteIpv4Part_PreviewKeyDown;
        RemoteIpv4Part4.TextChanged += RemoteIpv4Part_TextChanged;

        RemoteIpPortTextBox.PreviewTextInput += RemoteIpPortTextBox_PreviewTextInput;
        RequestConnectionButton.Click += RequestConnectionButton_Click;

        // The hidden and the revealed entry each have their own change handler, so an edit in
        // either box reaches code.
        RemotePasswordBox.PasswordChanged += RemotePasswordBox_PasswordChanged;
        RemotePasswordRevealTextBox.TextChanged += RemotePasswordRevealTextBox_TextChanged;
        RemotePasswordEyeButton.Click += RemotePasswordEyeButton_Click;
        PasswordConnectButton.Click += PasswordConnectButton_Click;

        ReturnToActiveConnectionButton.Click += ReturnToActiveConnectionButton_Click;
        LocalUpButton.Click += LocalUpButton_Click;

        LocalFilesList.MouseDoubleClick += LocalFilesList_MouseDoubleClick;
        // The preview press tunnels down and reaches the handler before the list itself reacts to
        // the click, and ahead of the MouseMove that follows.
        LocalFilesList.PreviewMouseLeftButtonDown += LocalFilesList_PreviewMouseLeftButtonDown;
        // The right press and DragLeave go to handlers shared with RemoteFilesList below, so those
        // handlers get the list as sender.
        LocalFilesList.PreviewMouseRightButtonDown += FileList_PreviewMouseRightButtonDown;
        LocalFilesList.MouseMove += LocalFilesList_MouseMove;
        LocalFilesList.DragOver += LocalFilesList_DragOver;
        LocalFilesList.DragLeave += FileList_DragLeave;
        LocalFilesList.Drop += LocalFilesList_Drop;

        UploadButton.Click += UploadButton_Click;
        DownloadButton.Click += DownloadButton_Click;
        RemoteUpButton.Click += RemoteUpButton_Click;

        RemoteFilesList.MouseDoubleClick += RemoteFilesList_MouseDoubleClick;
        RemoteFilesList.PreviewMouseLeftButtonDown += RemoteFilesList_PreviewMouseLeftButtonDown;
        RemoteFilesList.PreviewMouseRightButtonDown += FileList_PreviewMouseRightButtonDown;
        RemoteFilesList.MouseMove += RemoteFilesList_MouseMove;
        RemoteFilesList.DragOver += RemoteFilesList_DragOver;
        RemoteFilesList.DragLeave += FileList_DragLeave;
        RemoteFilesList.Drop += RemoteFilesList_Drop;

        LanguageComboBox.SelectionChanged += LanguageComboBox_SelectionChanged;
        ThemeComboBox.SelectionChanged += ThemeComboBox_SelectionChanged;

        // Checked and Unchecked both go to one handler, which therefore runs on either change and
        // has to read IsChecked. WPF also raises these events when IsChecked is set from code, so
        // setting the boxes after this method runs, for example when loading saved values, will
        // call the handlers.
        StartWithWindowsCheckBox.Checked += StartWithWindowsCheckBox_Changed;
        StartWithWindowsCheckBox.Unchecked += StartWithWindowsCheckBox_Changed;
        TrayMinimizeNotificationCheckBox.Checked += TrayMinimizeNotificationCheckBox_Changed;
        TrayMinimizeNotificationCheckBox.Unchecked += TrayMinimizeNotificationCheckBox_Changed;
        ChatNotificationSoundCheckBox.Checked += ChatNotificationSoundCheckBox_Changed;
        ChatNotificationSoundCheckBox.Unchecked += ChatNotificationSoundCheckBox_Changed;

        // All four access boxes feed PermanentAccessOption_Changed in both directions, so any of
        // these eight events runs the same code.
        AllowApprovalRequestCheckBox.Checked += PermanentAccessOption_Changed;
        AllowApprovalRequestCheckBox.Unchecked += PermanentAccessOption_Changed;
        AllowFileTransferAccessCheckBox.Checked += PermanentAccessOption_Changed;
        AllowFileTransferAccessCheckBox.Unchecked += PermanentAccessOption_Changed;
        AllowRemotePrintingBasicCheckBox.Checked += PermanentAccessOption_Changed;
        AllowRemotePrintingBasicCheckBox.Unchecked += PermanentAccessOption_Changed;
        AllowRemoteCommandBasicCheckBox.Checked += PermanentAccessOption_Changed;
        AllowRemoteCommandBasicCheckBox.Unchecked += PermanentAccessOption_Changed;

        PermanentPasswordBox.PasswordChanged += PermanentPasswordBox_PasswordChanged;
        PermanentPasswordRevealTextBox.TextChanged += PermanentPasswordRevealTextBox_TextChanged;
        PermanentPasswordEyeButton.Click += PermanentPasswordEyeButton_Click;
        PermanentPasswordConfirmBox.PasswordChanged += PermanentPasswordConfirmBox_PasswordChanged;
        PermanentPasswordConfirmRevealTextBox.TextChanged += PermanentPasswordConfirmRevealTextBox_TextChanged;
        PermanentPasswordConfirmEyeButton.Click += PermanentPasswordConfirmEyeButton_Click;
        SaveSecurityButton.Click += SaveSecurityButton_Click;
        EditPermanentPasswordButton.Click += EditPermanentPasswordButton_Click;
        DeletePermanentPasswordButton.Click += DeletePermanentPasswordButton_Click;

        AutomaticUpdatesCheckBox.Checked += AutomaticUpdatesCheckBox_Changed;
        AutomaticUpdatesCheckBox.Unchecked += AutomaticUpdatesCheckBox_Changed;
        UpdateCheckButton.Click += UpdateCheckButton_Click;
        ConnectionTestButton.Click += ConnectionTestButton_Click;

        // The three connection options share ConnectionOption_Changed, while the lossless LAN box
        // below has its own handler.
        PreferDirectConnectionCheckBox.Checked += ConnectionOption_Changed;
        PreferDirectConnectionCheckBox.Unchecked += ConnectionOption_Changed;
        AllowRelayFallbackCheckBox.Checked += ConnectionOption_Changed;
        AllowRelayFallbackCheckBox.Unchecked += ConnectionOption_Changed;
        LanDiscoveryEnabledCheckBox.Checked += ConnectionOption_Changed;
        LanDiscoveryEnabledCheckBox.Unchecked += ConnectionOption_Changed;
        LosslessLanCheckBox.Checked += LosslessLanCheckBox_Changed;
        LosslessLanCheckBox.Unchecked += LosslessLanCheckBox_Changed;

        // All five preset amount buttons share SupportAmountButton_Click and differ only by
        // sender.
        SupportAmount50Button.Click += SupportAmountButton_Click;
        SupportAmount100Button.Click += SupportAmountButton_Click;
        SupportAmount250Button.Click += SupportAmountButton_Click;
        SupportAmount500Button.Click += SupportAmountButton_Click;
        SupportAmount10Button.Click += SupportAmountButton_Click;
        SupportCustomAmountButton.Click += SupportCustomAmountButton_Click;
        SupportCustomAmountTextBox.PreviewTextInput += SupportCustomAmountTextBox_PreviewTextInput;
        SupportCustomAmountTextBox.TextChanged += SupportCustomAmountTextBox_TextChanged;
        SupportActionButton.Click += SupportActionButton_Click;

        // The quick-help copy button reuses the device-ID copy handler, so both buttons act the
        // same.
        QuickHelpCopyIdButton.Click += CopyDeviceIdButton_Click;
        CreateDiagnosticsPackageButton.Click += CreateDiagnosticsPackageButton_Click;

        MinimizeButton.Click += MinimizeButton_Click;
        MaximizeButton.Click += MaximizeButton_Click;
        CloseButton.Click += CloseButton_Click;
    }
}
