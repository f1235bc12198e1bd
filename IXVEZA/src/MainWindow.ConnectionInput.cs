/*
 * Handles the connect panel's input. It normalizes the nine-digit device ID, which can be typed in
 * one box or in three three-digit boxes, and it drives the IPv4, IPv6 and port editors used for
 * direct-IP mode. It then turns the current input into a PeerDevice target, or into null with an
 * optional dialog. Both connect buttons call ResolveConnectionTarget, which branches on
 * _useDirectIpConnection, and then pass the peer to ConnectWithModeAsync. The _formattingRemoteId
 * and _syncingRemotePassword flags stop change handlers from reacting to text that code itself
 * writes. The file also keeps peer online state, the temporary password and the language-dependent
 * support amounts.
 */
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.ComponentModel;
using System.Threading.Tasks;
using IOPath = System.IO.Path;
using WpfColor = System.Windows.Media.Color;
using WpfFontFamily = System.Windows.Media.FontFamily;
using WpfImage = System.Windows.Controls.Image;
using WpfButton = System.Windows.Controls.Button;
using WpfPath = System.Windows.Shapes.Path;
using WpfOrientation = System.Windows.Controls.Orientation;
using WpfApplication = System.Windows.Application;
using IXVEZA.Models;
using IXVEZA.Networking;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// A null value becomes empty, and then every non-digit is dropped; for example "123 456-789"
    /// becomes "123456789".
    /// </summary>
    private static string DigitsOnly(string value) => new((value ?? "").Where(char.IsDigit).ToArray());

    /// <summary>
    /// Groups up to nine digits as "ddd ddd ddd". For example "12345" gives "123 45" and "1234567"
    /// gives "123 456 7". Digits after the ninth are cut off.
    /// </summary>
    private static string FormatDeviceId(string digits)
    {
        // Filtering again here lets callers pass raw text, and Take(9) caps the length before the
        // range slices below.
        digits = new string(digits.Where(char.IsDigit).Take(9).ToArray());
        return digits.Length <= 3
            ? digits
            : digits.Length <= 6
                ? digits[..3] + " " + digits[3..]
                : digits[..3] + " " + digits.Substring(3, 3) + " " + digits[6..];
    }

    /// <summary>
    /// Rejects typed text if any character is not a digit; the TextChanged handler below still
    /// filters whatever reaches the box by other routes.
    /// </summary>
    private void RemoteIdTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e) => e.Handled = !e.Text.All(char.IsDigit);

    private void RemoteIdTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Setting Text below raises TextChanged again, and this flag makes that nested call return
        // at once. RemoteIdPart_TextChanged also sets the flag, so its mirrored write is not
        // reformatted here.
        if (_formattingRemoteId) return;
        _formattingRemoteId = true;
        string d = FormatDeviceId(DigitsOnly(RemoteIdTextBox.Text));
        // Text is only written when the formatted value differs, and the caret is put at the end
        // so typing continues after the last digit.
        if (RemoteIdTextBox.Text != d) { RemoteIdTextBox.Text = d; RemoteIdTextBox.CaretIndex = d.Length; }
        _formattingRemoteId = false;
    }

    /// <summary>
    /// Shows this device's ID as three groups of three. Short IDs get leading zeros, so "4512"
    /// shows as "000", "004", "512". A longer value shows only its first nine digits.
    /// </summary>
    private void UpdateDeviceIdParts()
    {
        string d = DigitsOnly(_deviceId).PadLeft(9, '0');
        DeviceIdPart1Text.Text = d[..3]; DeviceIdPart2Text.Text = d.Substring(3, 3); DeviceIdPart3Text.Text = d.Substring(6, 3);
    }

    /// <summary>
    /// Joins the three boxes and strips non-digits; when the boxes are only partly filled the
    /// result has fewer than nine digits.
    /// </summary>
    private string GetRemoteIdDigits() => DigitsOnly(RemoteIdPart1.Text + RemoteIdPart2.Text + RemoteIdPart3.Text);

    /// <summary>
    /// showMessage only decides whether a failure opens a dialog; an invalid input returns null
    /// either way.
    /// </summary>
    private IXVEZA.Models.PeerDevice? ResolveConnectionTarget(bool showMessage)
    {
        if (!_useDirectIpConnection)
            return ResolveRemotePeer(showMessage);

        return ResolveDirectIpTarget(showMessage);
    }

    /// <summary>
    /// Checks run in a fixed order: address parse and family, then scope, then port. The first
    /// check that fails returns null.
    /// </summary>
    private IXVEZA.Models.PeerDevice? ResolveDirectIpTarget(bool showMessage)
    {
        // The address must both parse and match the selected family, so IPv4 mode refuses an IPv6
        // literal and IPv6 mode refuses an IPv4 one.
        if (!IPAddress.TryParse(GetDirectIpAddressText(), out IPAddress? address) ||
            (_useIpv6DirectAddress ? address.AddressFamily != AddressFamily.InterNetworkV6 : address.AddressFamily != AddressFamily.InterNetwork))
        {
            if (showMessage)
            {
                // The sample IPv4 address inside the localized message is swapped for a sample of
                // the active family, and that sample is appended after a blank line with a family
                // label.
                string example = _useIpv6DirectAddress ? "2001:db8::25" : "192.168.1.25";
                string message = L("InvalidIp").Replace("192.168.1.25", example);
                ShowInfoDialog(message + "\n\n" + (_useIpv6DirectAddress ? "IPv6: " : "IPv4: ") + example, "IXVEZA", "!");
            }
            return null;
        }

        // TryResolveScope yields socketAddress, which later becomes the peer's address. On failure
        // the help text is chosen only by whether the language is "tr".
        if (!DirectIpAddress.TryResolveScope(address, out IPAddress? socketAddress))
        {
            if (showMessage)
                ShowInfoDialog(_currentLanguage == "tr"
                    ? DirectIpAddress.ScopeHelpTr
                    : DirectIpAddress.ScopeHelpEn, "IXVEZA", "!");
            return null;
        }

        int port = TcpPort;
        // The port box must hold an integer from 1 to 65535; for example "0", "70000" or an empty
        // box all fail.
        if (!int.TryParse(RemoteIpPortTextBox.Text, out port) || port < 1 || port > 65535)
        {
            if (showMessage) ShowInfoDialog(L("InvalidPort"), "IXVEZA", "!");
            return null;
        }

        // The peer is built from socketAddress rather than the raw input, so its name and IP are
        // the same text. DeviceId stays empty because a direct target has no device ID.
        var addressText = socketAddress.ToString();

        return new IXVEZA.Models.PeerDevice
        {
            DeviceId = "",
            DeviceName = addressText,
            IpAddress = addressText,
            TcpPort = port,
            LastSeen = DateTime.Now,
            IsOnline = true
        };
    }

    /// <summary>
    /// IPv6 mode returns the trimmed box text. IPv4 mode joins the four trimmed octets with dots,
    /// so empty boxes leave adjacent dots that the parse in ResolveDirectIpTarget then judges.
    /// </summary>
    private string GetDirectIpAddressText()
    {
        if (_useIpv6DirectAddress)
            return (RemoteIpv6AddressTextBox.Text ?? "").Trim();

        return string.Join(".", new[]
        {
            RemoteIpv4Part1.Text?.Trim() ?? "",
            RemoteIpv4Part2.Text?.Trim() ?? "",
            RemoteIpv4Part3.Text?.Trim() ?? "",
            RemoteIpv4Part4.Text?.Trim() ?? ""
        });
    }

    private void ConnectionModeIdButton_Click(object sender, RoutedEventArgs e) => SetConnectionInputMode(false);

    private void ConnectionModeIp4Button_Click(object sender, RoutedEventArgs e)
    {
        // The family is set before SetConnectionInputMode so that its button highlighting already
        // sees IPv4 as the choice.
        _useIpv6DirectAddress = false;
        SetConnectionInputMode(true);
        SetDirectIpEditorMode(DirectIpEditorMode.Ipv4);
    }

    private void ConnectionModeIp6Button_Click(object sender, RoutedEventArgs e)
    {
        _useIpv6DirectAddress = true;
        SetConnectionInputMode(true);
        SetDirectIpEditorMode(DirectIpEditorMode.Ipv6);
    }

    /// <summary>
    /// The mode flag is stored even before initialization; only the UI updates wait for
    /// IsInitialized, so early calls just record the mode.
    /// </summary>
    private void SetConnectionInputMode(bool useIp)
    {
        _useDirectIpConnection = useIp;
        if (!IsInitialized) return;

        RemoteIdEntryPanel.Visibility = useIp ? Visibility.Collapsed : Visibility.Visible;
        RemoteIpEntryPanel.Visibility = useIp ? Visibility.Visible : Visibility.Collapsed;

        // Brushes are parsed from hex text on every call, and all three mode buttons share the
        // same active fill and text colors.
        Brush active = (Brush)new BrushConverter().ConvertFrom("#E8F9F2")!;
        Brush activeText = (Brush)new BrushConverter().ConvertFrom("#07996A")!;
        Brush inactiveText = (Brush)new BrushConverter().ConvertFrom("#536C80")!;
        SetConnectionOptionButton(ConnectionModeIdButton, !useIp, active, activeText, inactiveText);
        // Exactly one button is highlighted: the ID button outside IP mode, otherwise IPv4 or IPv6
        // according to _useIpv6DirectAddress.
        SetConnectionOptionButton(ConnectionModeIp4Button, useIp && !_useIpv6DirectAddress, active, activeText, inactiveText);
        SetConnectionOptionButton(ConnectionModeIp6Button, useIp && _useIpv6DirectAddress, active, activeText, inactiveText);
        RemoteConnectSubtitleText.Text = useIp ? L("DirectIpSubtitle") : L("EnterDeviceIdentity");
        UpdateDirectIpLabel();
    }

    private static void SetConnectionOptionButton(WpfButton button, bool selected, Brush active, Brush activeText, Brush inactiveText)
    {
        button.Background = selected ? active : Brushes.Transparent;
        button.Foreground = selected ? activeText : inactiveText;
    }

    private void DirectIpPortButton_Click(object sender, RoutedEventArgs e) => SetDirectIpEditorMode(DirectIpEditorMode.Port);

    private void SetDirectIpVersion(bool useIpv6) => SetDirectIpEditorMode(useIpv6 ? DirectIpEditorMode.Ipv6 : DirectIpEditorMode.Ipv4);

    /// <summary>
    /// Records which sub-editor is shown (IPv4 boxes, IPv6 box or port box) and shows only that
    /// one. Port mode leaves _useIpv6DirectAddress unchanged, so the chosen family survives a
    /// switch to port editing.
    /// </summary>
    private void SetDirectIpEditorMode(DirectIpEditorMode mode)
    {
        _directIpEditorMode = mode;
        if (mode == DirectIpEditorMode.Ipv4) _useIpv6DirectAddress = false;
        if (mode == DirectIpEditorMode.Ipv6) _useIpv6DirectAddress = true;
        if (!IsInitialized) return;

        RemoteIpv4AddressPanel.Visibility = mode == DirectIpEditorMode.Ipv4 ? Visibility.Visible : Visibility.Collapsed;
        RemoteIpv6AddressTextBox.Visibility = mode == DirectIpEditorMode.Ipv6 ? Visibility.Visible : Visibility.Collapsed;
        RemoteIpPortEntryPanel.Visibility = mode == DirectIpEditorMode.Port ? Visibility.Visible : Visibility.Collapsed;
        DirectIpPortButton.Visibility = Visibility.Visible;

        Brush active = (Brush)new BrushConverter().ConvertFrom("#E8F9F2")!;
        Brush activeText = (Brush)new BrushConverter().ConvertFrom("#07996A")!;
        Brush activeBorder = (Brush)new BrushConverter().ConvertFrom("#10BE88")!;
        Brush text = (Brush)new BrushConverter().ConvertFrom("#536C80")!;
        Brush border = (Brush)new BrushConverter().ConvertFrom("#C7D8DF")!;
        DirectIpPortButton.Background = mode == DirectIpEditorMode.Port ? active : Brushes.White;
        DirectIpPortButton.Foreground = mode == DirectIpEditorMode.Port ? activeText : text;
        DirectIpPortButton.BorderBrush = mode == DirectIpEditorMode.Port ? activeBorder : border;

        // Re-applying the connection mode makes the IPv4/IPv6 highlight follow a family change
        // made just above.
        SetConnectionInputMode(_useDirectIpConnection);
        UpdateDirectIpLabel();
        // Focus only moves after load and in IP mode. The caret goes where typing continues: the
        // end of the IPv6 text, the whole port selected, or the first octet.
        if (IsLoaded && _useDirectIpConnection)
        {
            if (mode == DirectIpEditorMode.Ipv6) { RemoteIpv6AddressTextBox.Focus(); RemoteIpv6AddressTextBox.CaretIndex = RemoteIpv6AddressTextBox.Text?.Length ?? 0; }
            else if (mode == DirectIpEditorMode.Port) { RemoteIpPortTextBox.Focus(); RemoteIpPortTextBox.SelectAll(); }
            else RemoteIpv4Part1.Focus();
        }
    }

    /// <summary>
    /// "tr" and "en" get fixed label strings; any other language builds the label from localized
    /// pieces joined with " · ".
    /// </summary>
    private void UpdateDirectIpLabel()
    {
        if (!IsInitialized) return;
        RemoteIpAddressLabelText.Text = _useIpv6DirectAddress
            ? (_currentLanguage == "tr" ? "IP6 Adresi ve Port No" : (_currentLanguage == "en" ? "IP6 Address and Port No" : "IP6 · " + L("IpAddress") + " · " + L("Port")))
            : (_currentLanguage == "tr" ? "IP4 Adresi ve Port No" : (_currentLanguage == "en" ? "IP4 Address and Port No" : "IP4 · " + L("IpAddress") + " · " + L("Port")));
    }

    /// <summary>
    /// The order of this array defines forward and backward navigation between octets.
    /// </summary>
    private TextBox[] GetIpv4AddressBoxes() => new[] { RemoteIpv4Part1, RemoteIpv4Part2, RemoteIpv4Part3, RemoteIpv4Part4 };

    private void RemoteIpv4Part_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Typing "." jumps to the next octet instead of inserting the dot; any other non-digit is
        // rejected.
        if (e.Text == ".") { MoveIpv4Focus(sender, true); e.Handled = true; return; }
        e.Handled = !e.Text.All(char.IsDigit);
    }

    private void RemoteIpv4Part_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (sender is not TextBox box) return;
        // Period keys on the main keyboard and the numpad also jump forward. Backspace in an empty
        // box, with the caret at 0 and no selection, goes back one octet.
        if (e.Key == Key.OemPeriod || e.Key == Key.Decimal) { MoveIpv4Focus(box, true); e.Handled = true; return; }
        if (e.Key == Key.Back && string.IsNullOrEmpty(box.Text) && box.SelectionLength == 0 && box.CaretIndex == 0) { MoveIpv4Focus(box, false); e.Handled = true; return; }
    }

    private void DirectAddress_Pasting(object sender, DataObjectPastingEventArgs e)
    {
        // Only pasted text that DirectIpAddress.TryParseLiteral accepts is taken over; any other
        // paste goes through the normal paste and input filters.
        if (!e.DataObject.GetDataPresent(DataFormats.UnicodeText)) return;
        if (e.DataObject.GetData(DataFormats.UnicodeText) is not string text || !DirectIpAddress.TryParseLiteral(text, out IPAddress? address)) return;
        // Cancelling the default paste keeps the whole address from being inserted into a single
        // box.
        e.CancelCommand();
        // An IPv6 paste switches the panel into direct-IP IPv6 mode, whichever box received it. An
        // IPv4 paste fills the four boxes without changing the mode.
        if (address.AddressFamily == AddressFamily.InterNetworkV6)
        {
            SetConnectionInputMode(true);
            SetDirectIpEditorMode(DirectIpEditorMode.Ipv6);
            RemoteIpv6AddressTextBox.Text = address.ToString();
            RemoteIpv6AddressTextBox.CaretIndex = RemoteIpv6AddressTextBox.Text.Length;
            return;
        }
        var parts = address.ToString().Split('.');
        var boxes = GetIpv4AddressBoxes();
        for (int i = 0; i < boxes.Length; i++) boxes[i].Text = parts[i];
        boxes[^1].Focus(); boxes[^1].CaretIndex = boxes[^1].Text.Length;
    }

    private void RemoteIpv4Part_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is not TextBox box) return;
        // Keeps at most three digits per octet, and a third digit jumps to the next box. Values
        // above 255 are not checked here but in the address parse at connect time.
        string clean = new((box.Text ?? "").Where(char.IsDigit).Take(3).ToArray());
        if (box.Text != clean) { box.Text = clean; box.CaretIndex = clean.Length; }
        if (clean.Length == 3) MoveIpv4Focus(box, true);
    }

    /// <summary>
    /// Moves one box forward or back, clamped to the four boxes, so nothing happens at either end.
    /// A sender that is not one of the boxes is ignored.
    /// </summary>
    private void MoveIpv4Focus(object sender, bool forward)
    {
        if (sender is not TextBox box) return;
        var boxes = GetIpv4AddressBoxes();
        int index = Array.IndexOf(boxes, box);
        if (index < 0) return;
        int target = forward ? Math.Min(boxes.Length - 1, index + 1) : Math.Max(0, index - 1);
        if (target == index) return;
        boxes[target].Focus(); boxes[target].CaretIndex = boxes[target].Text.Length;
    }

    private void RemoteIpPortTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e) => e.Handled = !e.Text.All(char.IsDigit);

    /// <summary>
    /// Looks for a fresh LAN entry to use instead of requestedPeer. Any ID that is not exactly nine
    /// digits is returned unchanged.
    /// </summary>
    private async Task<PeerDevice> ResolveLanPeerForConnectionAsync(PeerDevice requestedPeer)
    {
        string requestedId = DigitsOnly(requestedPeer.DeviceId);
        if (requestedId.Length != 9) return requestedPeer;

        // A peer counts only if its list entry was seen within 4 s by local time and
        // PassivePresence also reports it within 4 s by UTC.
        PeerDevice? CurrentPeerForRequestedId()
        {
            return _peers.FirstOrDefault(x =>
                DigitsOnly(x.DeviceId) == requestedId &&
                (DateTime.Now - x.LastSeen).TotalSeconds <= 4.0 &&
                DateTime.UtcNow - PassivePresence.LastSeenUtc(DigitsOnly(x.DeviceId)) <= TimeSpan.FromSeconds(4));
        }

        PeerDevice? current = CurrentPeerForRequestedId();
        if (current != null) return current;

        // Discovery is started on demand; if starting it throws, the requested peer is returned as
        // given.
        if (_discovery == null)
        {
            try { await StartLanDiscoveryAsync(); }
            catch { return requestedPeer; }
        }

        // Polls for about 2.6 s. Each round waits 130 ms and then checks again, and a refresh runs
        // on attempts 0, 4, 8 and so on. Refresh errors are swallowed so polling goes on, and if
        // nothing appears the requested peer is returned.
        DateTime deadline = DateTime.UtcNow.AddMilliseconds(2600);
        int attempt = 0;
        while (DateTime.UtcNow < deadline)
        {
            try
            {
                if (attempt == 0 || attempt % 4 == 0) await _discovery.ForceRefreshAsync();
            }
            catch { }
            await Task.Delay(130);
            current = CurrentPeerForRequestedId();
            if (current != null) return current;
            attempt++;
        }

        return requestedPeer;
    }

    /// <summary>
    /// ID mode needs exactly nine digits. Any list entry with that ID is used whatever its online
    /// state; an unknown ID yields a new peer with only the ID, an empty address and port 0.
    /// </summary>
    private IXVEZA.Models.PeerDevice? ResolveRemotePeer(bool showMessage)
    {
        string requestedId = GetRemoteIdDigits();
        if (requestedId.Length != 9)
        {
            if (showMessage) ShowInfoDialog(L("RemoteIdInvalid"), "IXVEZA", "!");
            return null;
        }

        var found = _peers.FirstOrDefault(x => DigitsOnly(x.DeviceId) == requestedId);
        if (found != null) return found;

        return new IXVEZA.Models.PeerDevice { DeviceId = requestedId, DeviceName = IXVEZA.Services.DeviceIdentity.Pretty(requestedId), IpAddress = "", TcpPort = 0, LastSeen = DateTime.Now, IsOnline = true };
    }

    private void RemoteIdPart_PreviewTextInput(object sender, TextCompositionEventArgs e) => e.Handled = !e.Text.All(char.IsDigit);

    private void RemoteIdPart_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is not TextBox tb) return;
        string clean = new((tb.Text ?? "").Where(char.IsDigit).Take(3).ToArray());
        if (tb.Text != clean) { tb.Text = clean; tb.CaretIndex = clean.Length; }
        // A full first or second box moves focus onward; the third box has no successor.
        if (clean.Length == 3)
        {
            if (ReferenceEquals(tb, RemoteIdPart1)) RemoteIdPart2.Focus();
            else if (ReferenceEquals(tb, RemoteIdPart2)) RemoteIdPart3.Focus();
        }
        string digits = GetRemoteIdDigits();
        // The three parts are mirrored into RemoteIdTextBox with the flag set, so
        // RemoteIdTextBox_TextChanged does not reformat them back.
        _formattingRemoteId = true;
        RemoteIdTextBox.Text = FormatDeviceId(digits);
        _formattingRemoteId = false;
    }

    private async void RequestConnectionButton_Click(object sender, RoutedEventArgs e)
    {
        // A null target means the dialog was already shown, because showMessage is true.
        PeerDevice? peer = ResolveConnectionTarget(true);
        if (peer == null) return;
        await ConnectWithModeAsync(peer, "approval", "");
    }

    private async void PasswordConnectButton_Click(object sender, RoutedEventArgs e)
    {
        PeerDevice? peer = ResolveConnectionTarget(true);
        if (peer == null) return;
        string password = RemotePasswordBox.Password;
        // A password that is only whitespace counts as missing and stops the attempt before
        // connecting.
        if (string.IsNullOrWhiteSpace(password)) { ShowInfoDialog(L("PasswordRequiredConnect"), "IXVEZA", "!"); return; }
        await ConnectWithModeAsync(peer, "password", password);
    }

    private void CopyDeviceIdButton_Click(object sender, RoutedEventArgs e) => Clipboard.SetText(DeviceIdentity.Pretty(_deviceId));

    private void RefreshTemporaryPasswordButton_Click(object sender, RoutedEventArgs e)
    {
        // Each click replaces both the shown password and the credential built from it.
        _temporaryPassword = CreateTemporaryPassword();
        _temporaryCredential = PasswordAuthService.CreateCredential("temporary", _temporaryPassword, 180000);
        TemporaryPasswordText.Text = _temporaryPassword;
    }

    private void RemotePasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        // The hidden and revealed boxes hold the same password. Changes are copied across only
        // while reveal is on, and the sync flag stops the copy from echoing back.
        if (!_syncingRemotePassword && _remotePasswordVisible) { _syncingRemotePassword = true; RemotePasswordRevealTextBox.Text = RemotePasswordBox.Password; _syncingRemotePassword = false; }
        UpdateRemotePasswordPlaceholder();
    }

    private void RemotePasswordRevealTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (!_syncingRemotePassword && _remotePasswordVisible) { _syncingRemotePassword = true; RemotePasswordBox.Password = RemotePasswordRevealTextBox.Text; _syncingRemotePassword = false; }
        UpdateRemotePasswordPlaceholder();
    }

    private void RemotePasswordEyeButton_Click(object sender, RoutedEventArgs e)
    {
        // Toggling copies the text into the box about to be shown while the sync flag is set. The
        // eye glyph turns green when the password is visible and gray when it is hidden.
        _remotePasswordVisible = !_remotePasswordVisible;
        _syncingRemotePassword = true;
        if (_remotePasswordVisible)
        {
            RemotePasswordRevealTextBox.Text = RemotePasswordBox.Password;
            RemotePasswordBox.Visibility = Visibility.Collapsed;
            RemotePasswordRevealTextBox.Visibility = Visibility.Visible;
            RemotePasswordEyeGlyph.Foreground = new SolidColorBrush(WpfColor.FromRgb(16, 185, 129));
            RemotePasswordRevealTextBox.Focus(); RemotePasswordRevealTextBox.CaretIndex = RemotePasswordRevealTextBox.Text.Length;
        }
        else
        {
            RemotePasswordBox.Password = RemotePasswordRevealTextBox.Text;
            RemotePasswordRevealTextBox.Visibility = Visibility.Collapsed;
            RemotePasswordBox.Visibility = Visibility.Visible;
            RemotePasswordEyeGlyph.Foreground = new SolidColorBrush(WpfColor.FromRgb(130, 148, 165));
            RemotePasswordBox.Focus();
        }
        _syncingRemotePassword = false;
        UpdateRemotePasswordPlaceholder();
    }

    private void UpdateRemotePasswordPlaceholder()
    {
        // The placeholder follows whichever box is currently visible.
        string v = _remotePasswordVisible ? RemotePasswordRevealTextBox.Text : RemotePasswordBox.Password;
        RemotePasswordPlaceholder.Visibility = string.IsNullOrEmpty(v) ? Visibility.Visible : Visibility.Collapsed;
    }

    private void PeerPresenceTimer_Tick(object? sender, EventArgs e) => RefreshPeerStatuses();

    private void UpsertPeer(PeerDevice peer)
    {
        // Matches on the exact DeviceId string, not the digits-only form. New entries and updated
        // ones both get LastSeen set to now and are marked online.
        var found = _peers.FirstOrDefault(x => x.DeviceId == peer.DeviceId);
        if (found == null) { peer.LastSeen = DateTime.Now; peer.IsOnline = true; _peers.Add(peer); return; }
        found.DeviceName = peer.DeviceName; found.IpAddress = peer.IpAddress; found.TcpPort = peer.TcpPort;
        found.LastSeen = DateTime.Now; found.IsOnline = true;
    }

    private void RefreshPeerStatuses()
    {
        DateTime now = DateTime.Now;
        int deviceStatusSeconds = 5;
        // A peer stays online if it was seen within 5 s; for example, one last seen 6 s ago goes
        // offline on the next tick. The LAN lookup above uses a stricter 4 s window.
        foreach (var peer in _peers)
            peer.IsOnline = (now - peer.LastSeen).TotalSeconds <= deviceStatusSeconds;
    }

    private void SupportAmountButton_Click(object sender, RoutedEventArgs e)
    {
        // Preset buttons carry their amount as integer text in Tag, written by SetSupportPreset.
        // Picking one leaves custom mode and hides the custom panel.
        if (sender is WpfButton button && button.Tag is string tag && int.TryParse(tag, out int amount))
        {
            _selectedSupportAmount = amount; _supportCustomAmountSelected = false;
            SupportCustomAmountPanel.Visibility = Visibility.Collapsed; UpdateSupportAmountSelection();
        }
    }

    private void SupportCustomAmountButton_Click(object sender, RoutedEventArgs e)
    {
        _supportCustomAmountSelected = true; SupportCustomAmountPanel.Visibility = Visibility.Visible;
        UpdateSupportAmountSelection(); SupportCustomAmountTextBox.Focus(); SupportCustomAmountTextBox.SelectAll();
    }

    /// <summary>
    /// The custom amount accepts digits only.
    /// </summary>
    private void SupportCustomAmountTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e) => e.Handled = e.Text.Any(ch => !char.IsDigit(ch));
    private void SupportCustomAmountTextBox_TextChanged(object sender, TextChangedEventArgs e) { if (_supportCustomAmountSelected && IsInitialized) UpdateSupportAmountSelection(); }

    private void ConfigureSupportCurrencyForLanguage()
    {
        // Turkish uses TRY presets of 50/100/250/500 and hides the fifth button. Every other
        // language reuses the same buttons for 1/2/3/5/10 USD, so the button names do not match
        // the USD amounts.
        bool useTry = string.Equals(_currentLanguage, "tr", StringComparison.OrdinalIgnoreCase);
        bool currencyChanged = _supportCurrencyUsesTry.HasValue && _supportCurrencyUsesTry.Value != useTry;
        bool firstSetup = !_supportCurrencyUsesTry.HasValue;
        _supportCurrencyUsesTry = useTry;

        if (useTry)
        {
            SetSupportPreset(SupportAmount50Button, 50, "50 TL"); SetSupportPreset(SupportAmount100Button, 100, "100 TL");
            SetSupportPreset(SupportAmount250Button, 250, "250 TL"); SetSupportPreset(SupportAmount500Button, 500, "500 TL");
            SupportAmount10Button.Visibility = Visibility.Collapsed;
            if (currencyChanged || firstSetup) _selectedSupportAmount = 100;
        }
        else
        {
            SetSupportPreset(SupportAmount50Button, 1, "1 USD"); SetSupportPreset(SupportAmount100Button, 2, "2 USD");
            SetSupportPreset(SupportAmount250Button, 3, "3 USD"); SetSupportPreset(SupportAmount500Button, 5, "5 USD");
            SetSupportPreset(SupportAmount10Button, 10, "10 USD"); SupportAmount10Button.Visibility = Visibility.Visible;
            if (currencyChanged || firstSetup) _selectedSupportAmount = 2;
        }

        // The selection resets to the default (100 TL or 2 USD) and the custom amount is cleared
        // only on the first call or when the currency flips, so calling again with the same
        // language keeps the user's choice.
        if (currencyChanged || firstSetup)
        {
            _supportCustomAmountSelected = false; SupportCustomAmountTextBox.Text = string.Empty; SupportCustomAmountPanel.Visibility = Visibility.Collapsed;
        }
    }

    private static void SetSupportPreset(WpfButton button, int amount, string label)
    {
        // Invariant culture keeps the Tag as plain integer text that SupportAmountButton_Click
        // parses back.
        button.Tag = amount.ToString(System.Globalization.CultureInfo.InvariantCulture); button.Content = label;
    }

    /// <summary>
    /// An unset value (null) falls back to USD, as false does.
    /// </summary>
    private string SupportCurrencyCode => _supportCurrencyUsesTry == true ? "TRY" : "USD";
}
