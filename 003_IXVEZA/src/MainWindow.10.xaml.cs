using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Every control and transform below is created by a field initializer, so each field is
    /// non-null from the start of construction, before any constructor body or handler runs. A
    /// control only shows and takes input once it sits in the visual tree. Assigning a new instance
    /// to one of these fields later leaves the handlers wired in InitializeLayoutEvents on the old
    /// object.
    /// </summary>
    private Grid BackgroundImage = new();
    private Border WorkspaceSidebarBackdrop = new();
    private Border MainShellBorder = new();
    private Viewbox ShellViewbox = new();
    private Canvas ShellCanvas = new();
    private Border SidebarSurface = new();
    private Canvas SidebarContentCanvas = new();
    private Image SidebarLogoImage = new();
    private Button SessionNavButton = new();
    private TextBlock SessionNavText = new();
    private Button FilesNavButton = new();
    private TextBlock FilesNavText = new();
    private Button QuickHelpNavButton = new();
    private TextBlock QuickHelpNavText = new();
    private Button SettingsNavButton = new();
    private TextBlock SettingsNavText = new();
    private Button SupportNavButton = new();
    private TextBlock SupportNavText = new();
    private Button HelpNavButton = new();
    private TextBlock HelpNavText = new();
    private Button AboutButton = new();
    private Canvas ConnectPage = new();
    private TextBlock HeroTitleText = new();
    private TextBlock HeroSubtitleText = new();
    private TextBlock MyDeviceIdText = new();
    private TextBlock MyDeviceNameText = new();
    private TextBlock ConnectFlowText = new();
    private TextBox RemoteIdTextBox = new();
    private TextBlock CenterBrandTaglineText = new();
    private Canvas QuantumLinkCore = new();
    private RotateTransform QuantumDiamond = new();
    private RotateTransform QuantumRingA = new();
    private RotateTransform QuantumRingB = new();
    private RotateTransform QuantumSweep = new();
    private RotateTransform SatelliteOrbit1 = new();
    private RotateTransform SatelliteOrbit2 = new();
    private RotateTransform SatelliteOrbit3 = new();
    private TranslateTransform QTopPacketMove = new();
    private TranslateTransform QLeftPacketMove = new();
    private TranslateTransform QRightPacketMove = new();
    private TranslateTransform QBottomPacketMove = new();
    private ScaleTransform QuantumCoreScale = new();
    private Ellipse QuantumCoreGlow = new();
    private TranslateTransform QTopFloat = new();
    private TranslateTransform QLeftFloat = new();
    private TranslateTransform QRightFloat = new();
    private TranslateTransform QBottomFloat = new();
    private Border ConnectionPresenceBadge = new();
    private TranslateTransform QuantumStatusShimmer = new();
    private Ellipse ConnectionPresenceDot = new();
    private TextBlock ConnectionPresenceText = new();
    private Canvas IdentityPanelGroup = new();
    private Border IdentityCard = new();
    private Grid IdentityCardContent = new();
    private TextBlock ThisComputerTitleText = new();
    private TextBlock ThisComputerSubtitleText = new();
    private TextBlock MyIdLabelText = new();
    private TextBlock DeviceIdPart1Text = new();
    private TextBlock DeviceIdPart2Text = new();
    private TextBlock DeviceIdPart3Text = new();
    private Button CopyDeviceIdButton = new();
    private TextBlock TemporaryPasswordLabelText = new();
    private TextBlock TemporaryPasswordText = new();
    private Button RefreshTemporaryPasswordButton = new();
    private Button CopyPasswordButton = new();
    private Border BasicActiveSessionBar = new();
    private TextBlock BasicActiveSessionDeviceText = new();
    private Button ActiveSessionOpenButton = new();
    private TextBlock BasicActiveSessionOpenText = new();
    private Button ActiveSessionEndButton = new();
    private TextBlock BasicActiveSessionEndText = new();
    private Border RemoteConnectCard = new();
    private Grid RemoteConnectCardContent = new();
    private TextBlock RemoteConnectTitleText = new();
    private TextBlock RemoteConnectSubtitleText = new();
    private TextBlock RemoteIdLabelText = new();
    private Button ConnectionModeIdButton = new();
    private TextBlock ConnectionModeIdText = new();
    private Button ConnectionModeIp4Button = new();
    private Button ConnectionModeIp6Button = new();
    private Canvas RemoteIdEntryPanel = new();
    private TextBox RemoteIdPart1 = new();
    private TextBox RemoteIdPart2 = new();
    private TextBox RemoteIdPart3 = new();
    private Grid RemoteIpEntryPanel = new();
    private TextBlock RemoteIpAddressLabelText = new();
    private Button DirectIpPortButton = new();
    private Grid RemoteIpv4AddressPanel = new();
    private TextBox RemoteIpv4Part1 = new();
    private TextBox RemoteIpv4Part2 = new();
    private TextBox RemoteIpv4Part3 = new();
    private TextBox RemoteIpv4Part4 = new();
    private TextBox RemoteIpv6AddressTextBox = new();
    private Grid RemoteIpPortEntryPanel = new();
    private TextBox RemoteIpPortTextBox = new();
    private Button RequestConnectionButton = new();
    private PasswordBox RemotePasswordBox = new();
    private TextBox RemotePasswordRevealTextBox = new();
    private TextBlock RemotePasswordPlaceholder = new();
    private Button RemotePasswordEyeButton = new();
    private TextBlock RemotePasswordEyeGlyph = new();
    private Button PasswordConnectButton = new();
    private TextBlock ConnectButtonText = new();
    private Grid FilesPage = new();
    private TextBlock FilesHeaderText = new();
    private TextBlock FilesSubtitleText = new();
    private Button ReturnToActiveConnectionButton = new();
    private TextBlock ReturnToActiveConnectionButtonText = new();
    private TextBlock SecureFileSessionText = new();
    private TextBlock LocalComputerText = new();
    private TextBlock LocalFilesCaptionText = new();
    private Button LocalUpButton = new();
    private TextBlock LocalFolderText = new();
    private ListView LocalFilesList = new();
    private Button UploadButton = new();
    private TextBlock UploadButtonText = new();
    private Button DownloadButton = new();
    private TextBlock DownloadButtonText = new();
    private TextBlock RemoteComputerText = new();
    private TextBlock RemoteFilesCaptionText = new();
    private Button RemoteUpButton = new();
    private TextBlock RemoteFolderText = new();
    private ListView RemoteFilesList = new();
    private TextBlock TransferStatusText = new();
    private ProgressBar TransferProgressBar = new();
    private TextBlock TransferPercentText = new();
    private ScrollViewer SettingsPage = new();
    private TextBlock SettingsHeaderText = new();
    private TextBlock LanguageLabelText = new();
    private ComboBox LanguageComboBox = new();
    private TextBlock ThemeLabelText = new();
    private ComboBox ThemeComboBox = new();
    private CheckBox StartWithWindowsCheckBox = new();
    private TextBlock StartWithWindowsCheckBoxText = new();
    private CheckBox TrayMinimizeNotificationCheckBox = new();
    private TextBlock TrayMinimizeNotificationCheckBoxText = new();
    private CheckBox ChatNotificationSoundCheckBox = new();
    private TextBlock ChatNotificationSoundCheckBoxText = new();
    private TextBlock PermanentAccessTitleText = new();
    private CheckBox PermanentPasswordEnabledCheckBox = new();
    private TextBlock PermanentAccessOptionsHeading = new();
    private CheckBox AllowApprovalRequestCheckBox = new();
    private TextBlock AllowApprovalRequestText = new();
    private CheckBox PermanentAllowRelayCheckBox = new();
    private TextBlock PermanentAllowRelayText = new();
    private CheckBox AllowFileTransferAccessCheckBox = new();
    private TextBlock AllowFileTransferAccessText = new();
    private CheckBox AllowRemotePrintingBasicCheckBox = new();
    private TextBlock AllowRemotePrintingBasicText = new();
    private CheckBox AllowRemoteCommandBasicCheckBox = new();
    private TextBlock AllowRemoteCommandBasicText = new();
    private PasswordBox PermanentPasswordBox = new();
    private TextBox PermanentPasswordRevealTextBox = new();
    private Button PermanentPasswordEyeButton = new();
    private PasswordBox PermanentPasswordConfirmBox = new();
    private TextBox PermanentPasswordConfirmRevealTextBox = new();
    private Button PermanentPasswordConfirmEyeButton = new();
    private Button SaveSecurityButton = new();
    private TextBlock SaveSecurityButtonText = new();
    private Button EditPermanentPasswordButton = new();
    private TextBlock EditPermanentPasswordButtonText = new();
    private Button DeletePermanentPasswordButton = new();
    private TextBlock DeletePermanentPasswordButtonText = new();
    private TextBlock SecurityInfoText = new();
    private TextBlock UpdateTitleText = new();
    private TextBlock UpdateSubtitleText = new();
    private CheckBox AutomaticUpdatesCheckBox = new();
    private TextBlock UpdateStatusText = new();
    private TextBlock CurrentVersionLabelText = new();
    private TextBlock CurrentVersionValueText = new();
    private Button UpdateCheckButton = new();
    private TextBlock UpdateCheckButtonText = new();
    private TextBlock DiagnosticsTitleText = new();
    private TextBlock DiagnosticsSubtitleText = new();
    private TextBlock ConnectionStatusLabelText = new();
    private Ellipse ConnectionTestStatusDot = new();
    private TextBlock ConnectionTestStatusText = new();
    private Button ConnectionTestButton = new();
    private TextBlock ConnectionTestButtonText = new();
    private TextBlock ConnectionTestResultText = new();
    private TextBlock ServerRegionSectionTitleText = new();
    private TextBlock ServerRegionSectionSubtitleText = new();
    private TextBlock ServerRegionLabelText = new();
    private TextBlock ServerRegionValueText = new();
    private TextBlock NetworkConnectionTitleText = new();
    private TextBlock NetworkConnectionSubtitleText = new();
    private TextBlock ConnectionMethodLabelText = new();
    private TextBlock AutomaticRecommendedText = new();
    private CheckBox PreferDirectConnectionCheckBox = new();
    private CheckBox AllowRelayFallbackCheckBox = new();
    private CheckBox LanDiscoveryEnabledCheckBox = new();
    private CheckBox LosslessLanCheckBox = new();
    private TextBlock ApiEndpointValueText = new();
    private TextBlock SelectedRelayLabelText = new();
    private TextBlock SelectedRelayValueText = new();
    private TextBlock AssignedRelayLabelText = new();
    private TextBlock RelayAssignmentValueText = new();
    private TextBlock TlsValueText = new();
    private TextBlock PresenceLabelText = new();
    private TextBlock PresenceValueText = new();
    private TextBlock LanDiscoveryDiagLabelText = new();
    private TextBlock LanDiscoveryValueText = new();
    private TextBlock DirectConnectionDiagLabelText = new();
    private TextBlock DirectConnectionValueText = new();
    private TextBlock AdvancedEnrollmentCardTitleText = new();
    private TextBlock AdvancedEnrollmentSummaryText = new();
    private StackPanel AdvancedEnrollmentListPanel = new();
    private TextBlock AdvancedEnrollmentPrivacyText = new();
    private Grid SupportPage = new();
    private TextBlock SupportHeaderText = new();
    private TextBlock SupportSloganText = new();
    private TextBlock SupportCardTitleText = new();
    private TextBlock SupportCardSubtitleText = new();
    private TextBlock SupportIntroText = new();
    private TextBlock SupportOptionalNoteText = new();
    private TextBlock SupportClosingText = new();
    private TextBlock SupportAmountTitleText = new();
    private TextBlock SupportAmountSubtitleText = new();
    private Button SupportAmount50Button = new();
    private Button SupportAmount100Button = new();
    private Button SupportAmount250Button = new();
    private Button SupportAmount500Button = new();
    private Button SupportAmount10Button = new();
    private Button SupportCustomAmountButton = new();
    private TextBlock SupportCustomAmountButtonText = new();
    private StackPanel SupportCustomAmountPanel = new();
    private TextBlock SupportCustomAmountLabelText = new();
    private TextBox SupportCustomAmountTextBox = new();
    private TextBlock SupportSelectedAmountText = new();
    private Button SupportActionButton = new();
    private TextBlock SupportActionButtonText = new();
    private TextBlock SupportPaymentSecurityText = new();
    private Grid QuickHelpPage = new();
    private TextBlock QuickHelpTitleText = new();
    private TextBlock QuickHelpSubtitleText = new();
    private TextBlock QuickHelpNowTitleText = new();
    private TextBlock QuickHelpNowBodyText = new();
    private Button QuickHelpCopyIdButton = new();
    private TextBlock QuickHelpFutureTitleText = new();
    private TextBlock QuickHelpLinkTitleText = new();
    private TextBlock QuickHelpLinkBodyText = new();
    private TextBlock QuickHelpFamilyTitleText = new();
    private TextBlock QuickHelpFamilyBodyText = new();
    private TextBlock QuickHelpSafetyTitleText = new();
    private TextBlock QuickHelpSafetyBodyText = new();
    private TextBlock QuickHelpWebTitleText = new();
    private TextBlock QuickHelpWebBodyText = new();
    private Grid HelpPage = new();
    private TextBlock HelpPageTitleText = new();
    private TextBlock HelpPageSubtitleText = new();
    private TextBlock HelpQuickStartTitleText = new();
    private TextBlock HelpQuickStartBodyText = new();
    private TextBlock HelpConnectionTitleText = new();
    private TextBlock HelpConnectionBodyText = new();
    private TextBlock HelpPasswordTitleText = new();
    private TextBlock HelpPasswordBodyText = new();
    private TextBlock HelpFilesTitleText = new();
    private TextBlock HelpFilesBodyText = new();
    private TextBlock HelpDisplayTitleText = new();
    private TextBlock HelpDisplayBodyText = new();
    private TextBlock HelpSecurityTitleText = new();
    private TextBlock HelpSecurityBodyText = new();
    private TextBlock HelpDiagnosticsTitleText = new();
    private TextBlock HelpDiagnosticsBodyText = new();
    private Button CreateDiagnosticsPackageButton = new();
    private Grid ConnectionOverlay = new();
    private Ellipse RadarRing1 = new();
    private ScaleTransform RadarRing1Scale = new();
    private Ellipse RadarRing2 = new();
    private ScaleTransform RadarRing2Scale = new();
    private TextBlock ConnectingTitleText = new();
    private TextBlock ConnectingStatusText = new();
    private Grid CaptionButtonsGrid = new();
    private ColumnDefinition MinimizeCaptionColumn = new();
    private ColumnDefinition MaximizeCaptionColumn = new();
    private ColumnDefinition CloseCaptionColumn = new();
    private Button MinimizeButton = new();
    private Button MaximizeButton = new();
    private Button CloseButton = new();

    /// <summary>
    /// Each subscription here uses +=, so calling this method a second time attaches every handler
    /// again, and each event then runs its handler twice. It has to run once per window, and only
    /// against the instances these fields hold at that moment.
    /// </summary>
    private void InitializeLayoutEvents()
    {
        SessionNavButton.Click += SessionNavButton_Click;
        FilesNavButton.Click += FilesNavButton_Click;
        QuickHelpNavButton.Click += QuickHelpNavButton_Click;
        SettingsNavButton.Click += SettingsNavButton_Click;
        SupportNavButton.Click += SupportNavButton_Click;
        HelpNavButton.Click += HelpButton_Click;
        AboutButton.Click += AboutButton_Click;

        // PreviewTextInput is not raised for pasted text. TextChanged is the event that sees every
        // change, including pastes the preview filter never checked.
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

        // All three ID parts share both handlers, so the handlers must work out from the sender
        // which part fired rather than assume one.
        RemoteIdPart1.PreviewTextInput += RemoteIdPart_PreviewTextInput;
        RemoteIdPart1.TextChanged += RemoteIdPart_TextChanged;
        RemoteIdPart2.PreviewTextInput += RemoteIdPart_PreviewTextInput;
        RemoteIdPart2.TextChanged += RemoteIdPart_TextChanged;
        RemoteIdPart3.PreviewTextInput += RemoteIdPart_PreviewTextInput;
        RemoteIdPart3.TextChanged += RemoteIdPart_TextChanged;

        DirectIpPortButton.Click += DirectIpPortButton_Click;

        // The four octet boxes share the same three handlers, and only the sender tells which
        // octet changed.
        RemoteIpv4Part1.PreviewTextInput += RemoteIpv4Part_PreviewTextInput;
        // Keys that produce no text, such as Backspace and the arrow keys, reach the box only
        // through PreviewKeyDown, never through PreviewTextInput.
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

        // PasswordBox.Password is not a dependency property, so PasswordChanged is the only
        // notification it gives. Setting Password from code raises PasswordChanged, and setting
        // Text raises TextChanged, so a handler that copies one box into its reveal twin triggers
        // the other handler. The copying has to stop once both hold the same text, or the two
        // handlers keep calling each other.
        RemotePasswordBox.PasswordChanged += RemotePasswordBox_PasswordChanged;
        RemotePasswordRevealTextBox.TextChanged += RemotePasswordRevealTextBox_TextChanged;
        RemotePasswordEyeButton.Click += RemotePasswordEyeButton_Click;
        PasswordConnectButton.Click += PasswordConnectButton_Click;

        ReturnToActiveConnectionButton.Click += ReturnToActiveConnectionButton_Click;
        LocalUpButton.Click += LocalUpButton_Click;

        // MouseDoubleClick is raised for a double click anywhere on the ListView, including empty
        // space and the scroll bar. The handler cannot assume an item was hit or that SelectedItem
        // is set.
        LocalFilesList.MouseDoubleClick += LocalFilesList_MouseDoubleClick;
        // The press is caught in the tunneling Preview phase, so it runs before the ListView's own
        // item selection on mouse down. Together with MouseMove, this is the pair of events a drag
        // start needs.
        LocalFilesList.PreviewMouseLeftButtonDown += LocalFilesList_PreviewMouseLeftButtonDown;
        // Both file lists send right presses and drag-leave to the same handlers, so those
        // handlers have to tell the lists apart by sender.
        LocalFilesList.PreviewMouseRightButtonDown += FileList_PreviewMouseRightButtonDown;
        LocalFilesList.MouseMove += LocalFilesList_MouseMove;
        // DragOver and Drop are raised only when AllowDrop is true on the list.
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

        // SelectionChanged also fires when SelectedItem or SelectedIndex is set from code, not
        // only when the user picks an entry.
        LanguageComboBox.SelectionChanged += LanguageComboBox_SelectionChanged;
        ThemeComboBox.SelectionChanged += ThemeComboBox_SelectionChanged;

        // Checked and Unchecked go to one handler, so it must read IsChecked rather than infer the
        // new state from which event fired. Assigning IsChecked from code raises these events too,
        // so loading saved values after this method runs invokes the handlers.
        StartWithWindowsCheckBox.Checked += StartWithWindowsCheckBox_Changed;
        StartWithWindowsCheckBox.Unchecked += StartWithWindowsCheckBox_Changed;
        TrayMinimizeNotificationCheckBox.Checked += TrayMinimizeNotificationCheckBox_Changed;
        TrayMinimizeNotificationCheckBox.Unchecked += TrayMinimizeNotificationCheckBox_Changed;
        ChatNotificationSoundCheckBox.Checked += ChatNotificationSoundCheckBox_Changed;
        ChatNotificationSoundCheckBox.Unchecked += ChatNotificationSoundCheckBox_Changed;

        // One handler serves these four boxes in both directions. The event alone does not say
        // which option changed; only the sender does.
        AllowApprovalRequestCheckBox.Checked += PermanentAccessOption_Changed;
        AllowApprovalRequestCheckBox.Unchecked += PermanentAccessOption_Changed;
        AllowFileTransferAccessCheckBox.Checked += PermanentAccessOption_Changed;
        AllowFileTransferAccessCheckBox.Unchecked += PermanentAccessOption_Changed;
        AllowRemotePrintingBasicCheckBox.Checked += PermanentAccessOption_Changed;
        AllowRemotePrintingBasicCheckBox.Unchecked += PermanentAccessOption_Changed;
        AllowRemoteCommandBasicCheckBox.Checked += PermanentAccessOption_Changed;
        AllowRemoteCommandBasicCheckBox.Unchecked += PermanentAccessOption_Changed;

        // Each permanent-password field follows the same pairing as the remote password, with a
        // hidden box and a reveal box. Copying between them raises the other box's change event.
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

        // The three connection options share one handler. It runs on every toggle, including
        // toggles made from code.
        PreferDirectConnectionCheckBox.Checked += ConnectionOption_Changed;
        PreferDirectConnectionCheckBox.Unchecked += ConnectionOption_Changed;
        AllowRelayFallbackCheckBox.Checked += ConnectionOption_Changed;
        AllowRelayFallbackCheckBox.Unchecked += ConnectionOption_Changed;
        LanDiscoveryEnabledCheckBox.Checked += ConnectionOption_Changed;
        LanDiscoveryEnabledCheckBox.Unchecked += ConnectionOption_Changed;
        LosslessLanCheckBox.Checked += LosslessLanCheckBox_Changed;
        LosslessLanCheckBox.Unchecked += LosslessLanCheckBox_Changed;

        // Five preset buttons share one handler. The amount has to come from the clicked button
        // passed as sender, since the event carries nothing else.
        SupportAmount50Button.Click += SupportAmountButton_Click;
        SupportAmount100Button.Click += SupportAmountButton_Click;
        SupportAmount250Button.Click += SupportAmountButton_Click;
        SupportAmount500Button.Click += SupportAmountButton_Click;
        SupportAmount10Button.Click += SupportAmountButton_Click;
        SupportCustomAmountButton.Click += SupportCustomAmountButton_Click;
        // As with the ID boxes, a pasted amount bypasses PreviewTextInput and only shows up in
        // TextChanged.
        SupportCustomAmountTextBox.PreviewTextInput += SupportCustomAmountTextBox_PreviewTextInput;
        SupportCustomAmountTextBox.TextChanged += SupportCustomAmountTextBox_TextChanged;
        SupportActionButton.Click += SupportActionButton_Click;

        // The quick-help copy button reuses the device-ID copy handler, so that handler must not
        // depend on sender being CopyDeviceIdButton.
        QuickHelpCopyIdButton.Click += CopyDeviceIdButton_Click;
        CreateDiagnosticsPackageButton.Click += CreateDiagnosticsPackageButton_Click;

        MinimizeButton.Click += MinimizeButton_Click;
        MaximizeButton.Click += MaximizeButton_Click;
        CloseButton.Click += CloseButton_Click;
    }
}
