/*
 * Shows a modal, localized dialog for confirmations, text input, information and connection
 * results. Each public static method builds a new window, chooses its owner and placement, fills
 * in its texts and visible parts, then blocks in ShowDialog. The button handlers store a true or
 * false outcome and close the window, and the calling method reads that outcome once ShowDialog
 * returns. Connection results also show a route card whose icon and wording depend on the route
 * kind and the current language.
 */
using System;
using System.Windows;
using System.Windows.Input;
using IXVEZA.Services;

namespace IXVEZA;

public partial class ModernDialogWindow : Window
{
    /// <summary>
    /// Stays false unless the primary button is clicked, so any other way of closing counts as a
    /// decline.
    /// </summary>
    private bool _result;

    /// <summary>
    /// Only the static Show methods create instances. Localization runs before those methods set
    /// their texts, so caller-supplied texts replace the localized ones.
    /// </summary>
    private ModernDialogWindow()
    {
        InitializeComponent();
        var language = LocalizationService.CurrentLanguage;
        LocalizationService.ApplyToVisualTree(this, language);
        HeaderSubtitleText.Text = LocalizationService.T(language, "SecureRemoteAccess");
    }

    /// <summary>
    /// Uses the owner only when it is loaded, visible and not minimized. Otherwise the dialog is
    /// centered on the screen and kept topmost so it stays above other windows.
    /// </summary>
    private static void SetSafeOwner(ModernDialogWindow dialog, Window? owner)
    {
        if (owner is not null &&
            owner.IsLoaded &&
            owner.WindowState != WindowState.Minimized &&
            owner.IsVisible)
        {
            dialog.Owner = owner;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            return;
        }

        dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        dialog.Topmost = true;
    }

    public static bool ShowConfirm(Window owner, string title, string message, string primaryText, string secondaryText, string icon = "?", bool alwaysOnTop = false)
    {
        var dialog = new ModernDialogWindow();
        SetSafeOwner(dialog, owner);
        if (alwaysOnTop)
        {
            dialog.Topmost = true;
            dialog.ShowInTaskbar = true;
            // Topmost is set again and the window activated once it has loaded, so it takes focus
            // when shown.
            dialog.Loaded += (_, _) =>
            {
                dialog.Topmost = true;
                dialog.Activate();
                dialog.Focus();
            };
        }
        dialog.TitleText.Text = title;
        dialog.MessageText.Text = message;
        dialog.PrimaryButton.Content = primaryText;
        dialog.SecondaryButton.Content = secondaryText;
        dialog.IconText.Text = icon;
        dialog.SecondaryButton.Visibility = Visibility.Visible;

        // Blocks until a button handler or the window itself closes the dialog.
        dialog.ShowDialog();
        return dialog._result;
    }

    public static string? ShowInput(Window owner, string title, string message, string primaryText, string secondaryText, string initialValue = "", string icon = "?", bool alwaysOnTop = false)
    {
        var dialog = new ModernDialogWindow();
        SetSafeOwner(dialog, owner);
        dialog.TitleText.Text = title;
        dialog.MessageText.Text = message;
        dialog.PrimaryButton.Content = primaryText;
        dialog.SecondaryButton.Content = secondaryText;
        dialog.IconText.Text = icon;
        dialog.SecondaryButton.Visibility = Visibility.Visible;
        dialog.InputTextBox.Visibility = Visibility.Visible;
        dialog.InputTextBox.Text = initialValue ?? string.Empty;
        // Focusing and selecting all text after load means the first keystroke replaces the
        // initial value.
        dialog.Loaded += (_, _) =>
        {
            dialog.InputTextBox.Focus();
            dialog.InputTextBox.SelectAll();
        };

        dialog.ShowDialog();
        // Null means declined. A confirmed input is trimmed, so "  abc " returns "abc", and
        // confirmed blank input returns an empty string rather than null.
        return dialog._result ? dialog.InputTextBox.Text.Trim() : null;
    }

    public static void ShowInfo(Window owner, string title, string message, string primaryText = "OK", string icon = "?", bool alwaysOnTop = false)
    {
        var dialog = new ModernDialogWindow();
        SetSafeOwner(dialog, owner);
        dialog.TitleText.Text = title;
        dialog.MessageText.Text = message;
        dialog.PrimaryButton.Content = primaryText;
        dialog.IconText.Text = icon;
        dialog.SecondaryButton.Visibility = Visibility.Collapsed;

        dialog.ShowDialog();
    }

    public static void ShowConnectionResult(
        Window? owner,
        string message,
        string? remoteDeviceName,
        string? routeKind,
        string primaryText)
    {
        var dialog = new ModernDialogWindow();
        SetSafeOwner(dialog, owner);
        dialog.TitleText.Text = "IXVEZA";
        // With message "Connected" and device "PC-1" the text reads "Connected: PC-1"; a null or
        // blank device name leaves the message alone.
        dialog.MessageText.Text = string.IsNullOrWhiteSpace(remoteDeviceName)
            ? message
            : $"{message}: {remoteDeviceName}";
        dialog.PrimaryButton.Content = primaryText;
        dialog.IconText.Text = "✓";
        dialog.SecondaryButton.Visibility = Visibility.Collapsed;
        dialog.ConfigureConnectionRoute(routeKind);

        dialog.ShowDialog();
    }

    private void ConfigureConnectionRoute(string? routeKind)
    {
        // Trimming and lowercasing make " LAN " match the "lan" case.
        var normalized = (routeKind ?? string.Empty).Trim().ToLowerInvariant();
        // Everything is hidden first so that exactly one icon is shown, and a null or blank route
        // leaves the card hidden.
        ConnectionRouteCard.Visibility = Visibility.Collapsed;
        RouteLanIcon.Visibility = Visibility.Collapsed;
        RouteP2PIcon.Visibility = Visibility.Collapsed;
        RouteRelayIcon.Visibility = Visibility.Collapsed;
        RouteUnknownIcon.Visibility = Visibility.Collapsed;

        if (normalized.Length == 0)
        {
            return;
        }

        // Only the language code "tr", in any letter case, gets Turkish text; every other language
        // gets English.
        var isTurkish = LocalizationService.CurrentLanguage.Equals("tr", StringComparison.OrdinalIgnoreCase);
        switch (normalized)
        {
            case "lan":
                RouteLanIcon.Visibility = Visibility.Visible;
                RouteNameText.Text = "LAN";
                RouteDescriptionText.Text = isTurkish ? "Yerel Ağ Üzerinden" : "Over Local Network";
                break;
            case "p2p":
                RouteP2PIcon.Visibility = Visibility.Visible;
                RouteNameText.Text = "P2P";
                RouteDescriptionText.Text = isTurkish ? "Doğrudan İnternet Üzerinden" : "Over Direct Internet";
                break;
            case "relay":
                RouteRelayIcon.Visibility = Visibility.Visible;
                RouteNameText.Text = "RELAY";
                RouteDescriptionText.Text = isTurkish ? "Sunucular Üzerinden" : "Via Servers";
                break;
            // Any unrecognized route kind still shows the card, with the unknown icon and a
            // fallback label.
            default:
                RouteUnknownIcon.Visibility = Visibility.Visible;
                RouteNameText.Text = isTurkish ? "Doğrudan" : "Direct";
                RouteDescriptionText.Text = isTurkish ? "Bağlantı yolu belirlenemedi" : "Network path unavailable";
                break;
        }

        ConnectionRouteCard.Visibility = Visibility.Visible;
    }

    private void PrimaryButton_Click(object sender, RoutedEventArgs e)
    {
        _result = true;
        Close();
    }

    private void SecondaryButton_Click(object sender, RoutedEventArgs e)
    {
        _result = false;
        Close();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        _result = false;
        Close();
    }

    private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Lets the user drag the borderless window by its header with the left mouse button.
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
