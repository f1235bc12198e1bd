using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA;

/// <summary>
/// The chat of one session. It is created hidden when the session attaches and lives until the
/// session ends; closing it by hand only hides it.
/// </summary>
public partial class SessionChatWindow : Window
{
    private readonly RemoteSession _session;
    private readonly string _remoteDeviceName;
    private string _language;
    private bool _notificationSoundEnabled;
    private bool _closingFromSessionEnd;

    /// <summary>
    /// Raised on the UI thread with the new count.
    /// </summary>
    public event Action<int>? UnreadCountChanged;

    public int UnreadCount { get; private set; }

    public SessionChatWindow(RemoteSession session, string remoteDeviceName, string language, bool notificationSoundEnabled)
    {
        InitializeComponent();
        _session = session;
        _remoteDeviceName = remoteDeviceName;
        _language = LocalizationService.Normalize(language);
        _notificationSoundEnabled = notificationSoundEnabled;
        RemoteNameText.Text = remoteDeviceName;
        ApplyLanguage(_language);
        _session.ChatMessageReceived += Session_ChatMessageReceived;
        Activated += (_, _) => SetUnreadCount(0);
        Closing += SessionChatWindow_Closing;
    }

    public void ShowChat()
    {
        Show();
        if (WindowState == WindowState.Minimized)
            WindowState = WindowState.Normal;
        Activate();
        MessageTextBox.Focus();
        SetUnreadCount(0);
    }

    public void CloseFromSessionEnd()
    {
        if (_closingFromSessionEnd)
            return;

        _closingFromSessionEnd = true;
        _session.ChatMessageReceived -= Session_ChatMessageReceived;
        Close();
    }

    public void ApplyLanguage(string language)
    {
        _language = LocalizationService.Normalize(language);
        LocalizationService.ApplyToVisualTree(this, _language);
        TitleText.Text = LocalizationService.T(_language, "Chat");
        Title = "IXVEZA - " + TitleText.Text;
    }

    public void SetNotificationSoundEnabled(bool enabled) => _notificationSoundEnabled = enabled;

    private void Session_ChatMessageReceived(ChatTextData chat)
    {
        // The session raises this from its receive loop, off the UI thread.
        Dispatcher.BeginInvoke(new Action(() =>
        {
            AddMessage(chat.Text, _remoteDeviceName, false);
            if (IsVisible && IsActive)
                return;

            SetUnreadCount(UnreadCount + 1);
            if (_notificationSoundEnabled)
                SystemSounds.Asterisk.Play();
        }));
    }

    private void SetUnreadCount(int count)
    {
        if (UnreadCount == count)
            return;

        UnreadCount = count;
        UnreadCountChanged?.Invoke(count);
    }

    private void AddMessage(string text, string sender, bool own)
    {
        var bubble = new Border
        {
            Background = new SolidColorBrush(own ? Color.FromRgb(0x10, 0x7A, 0x5A) : Color.FromRgb(0x26, 0x28, 0x33)),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(10, 6, 10, 6),
            Margin = new Thickness(own ? 40 : 0, 4, own ? 0 : 40, 4),
            HorizontalAlignment = own ? HorizontalAlignment.Right : HorizontalAlignment.Left,
            Child = new StackPanel
            {
                Children =
                {
                    new TextBlock { Text = $"{sender}  {DateTime.Now:HH:mm}", Foreground = new SolidColorBrush(Color.FromRgb(0x9A, 0x9C, 0xAE)), FontSize = 10 },
                    new TextBlock { Text = text, Foreground = Brushes.White, FontSize = 13, TextWrapping = TextWrapping.Wrap }
                }
            }
        };
        MessagesPanel.Children.Add(bubble);
        MessagesScrollViewer.ScrollToEnd();
    }

    private async void SendButton_Click(object sender, RoutedEventArgs e)
    {
        var text = MessageTextBox.Text.Trim();
        if (text.Length == 0)
            return;

        MessageTextBox.Clear();
        try
        {
            await _session.SendChatAsync(text);
            AddMessage(text, Environment.MachineName, true);
        }
        catch (Exception ex)
        {
            // The text goes back into the box so it can be sent again.
            MessageTextBox.Text = text;
            ModernDialogWindow.ShowInfo(this, LocalizationService.T(_language, "Chat"), ex.Message, LocalizationService.T(_language, "Ok"), "!");
        }
    }

    private void MessageTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Enter)
            return;

        e.Handled = true;
        SendButton_Click(sender, e);
    }

    private void SessionChatWindow_Closing(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        // Only the end of the session closes the window for good; any other close hides it.
        if (_closingFromSessionEnd)
            return;

        e.Cancel = true;
        Hide();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e) => Hide();

    private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
