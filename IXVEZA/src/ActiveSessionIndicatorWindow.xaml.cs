using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using IXVEZA.Services;

namespace IXVEZA;

/// <summary>
/// The small panel the controlled computer shows while it is being controlled: who is connected,
/// the chat with its unread count, and a way to end the session. Closing it by hand is refused;
/// only the end of the session closes it.
/// </summary>
public partial class ActiveSessionIndicatorWindow : Window
{
    private readonly string _remoteDeviceName;
    private string _language;
    private bool _reconnecting;
    private bool _closingFromSessionEnd;

    public event EventHandler? ChatRequested;
    public event EventHandler? DisconnectRequested;

    public ActiveSessionIndicatorWindow(string remoteDeviceName, string remoteDeviceIdPretty, string language)
    {
        InitializeComponent();
        _remoteDeviceName = remoteDeviceName;
        _language = LocalizationService.Normalize(language);
        RemoteDeviceText.Text = string.IsNullOrWhiteSpace(remoteDeviceIdPretty)
            ? remoteDeviceName
            : remoteDeviceName + "  •  " + remoteDeviceIdPretty;
        ApplyLanguage(_language);
        // The panel sits in the lower right corner of the work area once its height is known.
        Loaded += (_, _) =>
        {
            Left = SystemParameters.WorkArea.Right - ActualWidth - 16;
            Top = SystemParameters.WorkArea.Bottom - ActualHeight - 16;
        };
        Closing += (_, e) => e.Cancel = !_closingFromSessionEnd;
    }

    public void ApplyLanguage(string language)
    {
        _language = LocalizationService.Normalize(language);
        LocalizationService.ApplyToVisualTree(this, _language);
        ChatButtonText.Text = LocalizationService.T(_language, "Chat");
        DisconnectButton.Content = LocalizationService.T(_language, "EndConnection");
        SetReconnecting(_reconnecting);
    }

    public void SetUnreadCount(int count)
    {
        // No badge at zero; more than 99 shows "99+".
        UnreadBadge.Visibility = count > 0 ? Visibility.Visible : Visibility.Collapsed;
        UnreadBadgeText.Text = count > 99 ? "99+" : count.ToString();
    }

    public void SetReconnecting(bool reconnecting)
    {
        _reconnecting = reconnecting;
        StatusText.Text = reconnecting
            ? LocalizationService.T(_language, "Reconnecting")
            : LocalizationService.T(_language, "DeviceConnected", _remoteDeviceName);
        StatusDot.Fill = new SolidColorBrush(reconnecting ? Color.FromRgb(0xFF, 0xB5, 0x47) : Color.FromRgb(0x3D, 0xDC, 0x84));
    }

    public void CloseFromSessionEnd()
    {
        if (_closingFromSessionEnd)
            return;

        _closingFromSessionEnd = true;
        Close();
    }

    private void ChatButton_Click(object sender, RoutedEventArgs e) => ChatRequested?.Invoke(this, EventArgs.Empty);

    private void DisconnectButton_Click(object sender, RoutedEventArgs e) => DisconnectRequested?.Invoke(this, EventArgs.Empty);

    private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
