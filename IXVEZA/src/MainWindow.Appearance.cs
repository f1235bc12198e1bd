/*
 * Drives the main window's look and its side panels: highlighting the chosen support amount, the
 * help, about and diagnostics buttons, and the language and theme pickers. Both pickers persist
 * their choice through SettingsService before applying it, and both ignore selection events while
 * _initializingUi is set. ApplyTheme works by replacing brush and image entries in
 * Application.Current.Resources, so any control that refers to those keys by resource reference
 * repaints without being touched here. Support state lives in _supportCustomAmountSelected and
 * _selectedSupportAmount, which UpdateSupportAmountSelection reads to recolor the buttons and the
 * summary line.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.Net.Http;
using System.Net.NetworkInformation;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Recolors every support button and rewrites the summary text. When
    /// _supportCustomAmountSelected is set, only the custom button is highlighted. Otherwise the
    /// highlighted buttons are the preset ones whose Tag parses to _selectedSupportAmount.
    /// </summary>
    private void UpdateSupportAmountSelection()
    {
        Button[] supportButtons =
        {
            SupportAmount50Button,
            SupportAmount100Button,
            SupportAmount250Button,
            SupportAmount500Button,
            SupportAmount10Button,
            SupportCustomAmountButton,
        };

        foreach (Button button in supportButtons)
        {
            // For example, with custom off and _selectedSupportAmount at 100, the button tagged
            // "100" is selected. A button whose Tag is not a numeric string is never selected. The
            // custom button is recognised by reference, not by its Tag.
            bool isSelected = button == SupportCustomAmountButton
                ? _supportCustomAmountSelected
                : !_supportCustomAmountSelected &&
                  button.Tag is string rawAmount &&
                  int.TryParse(rawAmount, out int parsedAmount) &&
                  parsedAmount == _selectedSupportAmount;

            if (isSelected)
            {
                // Selected colors are fixed values rather than theme resources, so a selected
                // button looks the same in the light and the dark theme.
                button.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#E7F7F1"));
                button.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#13A875"));
                button.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0C9367"));
                button.BorderThickness = new Thickness(1.5);
            }
            else
            {
                // SetResourceReference is used instead of assigning a brush so that an unselected
                // button follows later ApplyTheme replacements of these keys. It also overrides
                // the local brushes set while the button was selected.
                button.SetResourceReference(Control.BackgroundProperty, "CardAltBrush");
                button.SetResourceReference(Control.BorderBrushProperty, "BorderBrushApp");
                button.SetResourceReference(Control.ForegroundProperty, "TextPrimaryBrush");
                button.BorderThickness = new Thickness(1.2);
            }
        }

        if (_supportCustomAmountSelected)
        {
            string rawCustom = SupportCustomAmountTextBox.Text.Trim();
            // The text is trimmed first, so " 25 " reads as 25. Zero, negative or non-numeric
            // input shows the prompt instead of an amount.
            if (int.TryParse(rawCustom, out int customAmount) && customAmount > 0)
            {
                SupportSelectedAmountText.Text = L("SupportSelectedAmount", customAmount);
            }
            else
            {
                SupportSelectedAmountText.Text = L("SupportCustomAmountPrompt");
            }
        }
        else
        {
            SupportSelectedAmountText.Text = L("SupportSelectedAmount", _selectedSupportAmount);
        }
    }

    /// <summary>
    /// A preset amount is used as it stands. A custom amount must parse to a positive integer,
    /// otherwise an info dialog is shown and the handler returns early.
    /// </summary>
    private void SupportActionButton_Click(object sender, RoutedEventArgs e)
    {
        int amount = _selectedSupportAmount;
        if (_supportCustomAmountSelected)
        {
            string raw = SupportCustomAmountTextBox.Text.Trim();
            if (!int.TryParse(raw, out amount) || amount <= 0)
            {
                ModernDialogWindow.ShowInfo(this, L("SupportAmountInvalidTitle"), L("SupportAmountInvalidBody"), L("Ok"), "!", false);
                return;
            }
        }

        string? url = string.Empty;

        if (string.IsNullOrWhiteSpace(url))
        {
            string amountMessage = L("SupportSelectedAmount", amount);
            string title = L("SupportPaymentNotConfiguredTitle");
            string body = $"{amountMessage}\n\n{title}";
            ModernDialogWindow.ShowInfo(this, title, body, L("Ok"), "♡", false);
            return;
        }

        try
        {
            string resolvedUrl = url
                .Replace("{amount}", amount.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal)
                .Replace("{currency}", SupportCurrencyCode, StringComparison.Ordinal);
            Process.Start(new ProcessStartInfo(resolvedUrl) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            ModernDialogWindow.ShowInfo(
                this,
                L("SupportPaymentOpenErrorTitle"),
                L("SupportPaymentOpenErrorBody", ex.Message),
                L("Ok"),
                "!",
                false);
        }
    }

private void HelpButton_Click(object sender, RoutedEventArgs e)
{
    ShowPage("help");
}

/// <summary>
/// Asks for a save path, snapshots the active transport fields into a DiagnosticContext and has
/// DiagnosticsService write the package there. Any exception from these steps is logged, and the
/// user sees a generic failure dialog without the exception text.
/// </summary>
private void CreateDiagnosticsPackageButton_Click(object sender, RoutedEventArgs e)
{
    try
    {
        // The default name carries the local date and time down to the second, so packages saved
        // in different seconds get distinct names.
        string supportDefaultFileName = $"IXVEZA-Diagnostics-{DateTime.Now:yyyyMMdd-HHmmss}.zip";
        var saveDialog = new SaveFileDialog
        {
            Title = L("DiagnosticPackageSaveTitle"),
            Filter = "ZIP (*.zip)|*.zip",
            FileName = supportDefaultFileName,
            AddExtension = true,
            DefaultExt = ".zip",
            OverwritePrompt = true
        };

        // ShowDialog returns a nullable bool; both false (cancel) and null end the handler without
        // creating anything.
        if (saveDialog.ShowDialog(this) != true)
            return;

        var context = new DiagnosticContext(
            _activeTransportKind,
            _activeRelayHost,
            _activeRelayProtocol,
            _selectedRelayRegion);

        DiagnosticsService.CreatePackage(saveDialog.FileName, context, this);

        ModernDialogWindow.ShowInfo(
            this,
            L("DiagnosticPackageSavedTitle"),
            L("DiagnosticPackageSavedBody", saveDialog.FileName),
            L("Ok"),
            "✓",
            false);
    }
    catch (Exception ex)
    {
            DiagnosticsService.LogException("CreateDiagnosticsPackage", ex, false);
            ModernDialogWindow.ShowInfo(
                this,
                L("DiagnosticPackageFailedTitle"),
                L("DiagnosticPackageFailedBody"),
                L("Ok"),
                "!",
                false);
        }
    }

    private void AboutButton_Click(object sender, RoutedEventArgs e)
    {
        // Owner keeps the about window above this one, and ShowDialog blocks until it closes. The
        // window receives the current language code.
        var window = new AboutWindow(_currentLanguage)
        {
            Owner = this
        };
        window.ShowDialog();
    }

    /// <summary>
    /// Rebuilds the list from LanguageOptions, storing each option's Code in Tag.
    /// LanguageComboBox_SelectionChanged later reads that Tag back.
    /// </summary>
    private void PopulateLanguageComboBox()
    {
        LanguageComboBox.Items.Clear();
        foreach (LanguageOption option in LocalizationService.LanguageOptions)
        {
            LanguageComboBox.Items.Add(new ComboBoxItem
            {
                Tag = option.Code,
                Content = option.NativeName
            });
        }
    }

    /// <summary>
    /// Updates only each item's Content, matched to an option by code case-insensitively. Items and
    /// selection stay as they are, and an item whose code matches no option keeps its old label.
    /// </summary>
    private void RefreshLanguageComboLabels()
    {
        foreach (var item in LanguageComboBox.Items)
        {
            if (item is not ComboBoxItem combo)
                continue;

            string code = combo.Tag?.ToString() ?? string.Empty;
            LanguageOption? option = LocalizationService.LanguageOptions
                .FirstOrDefault(x => string.Equals(x.Code, code, StringComparison.OrdinalIgnoreCase));
            if (option is not null)
            {
                combo.Content = option.NativeName;
            }
        }
    }

    private void ApplyEditionLayout()
    {
    }

    private void LanguageComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // While _initializingUi is set, selection changes made by setup code are ignored, so they
        // neither save settings nor reapply the language.
        if (_initializingUi || LanguageComboBox.SelectedItem is not ComboBoxItem item)
            return;

        // An item without a Tag falls back to "en". The setting is saved before ApplyLanguage
        // runs.
        string lang = item.Tag?.ToString() ?? "en";
        _settings.Language = lang;
        SettingsService.Save(_settings);
        ApplyLanguage(lang);
    }

    private void ThemeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_initializingUi || ThemeComboBox.SelectedItem is not ComboBoxItem item)
            return;

        // An item without a Tag falls back to "Light"; the saved value is the raw Tag string, so
        // "System" is stored as such and resolved on every apply.
        string theme = item.Tag?.ToString() ?? "Light";
        _settings.Theme = theme;
        SettingsService.Save(_settings);
        ApplyTheme(theme);
    }

    private void ApplyTheme(string theme)
    {
        // Only "Dark" in any casing, or "System" with the OS set to dark, gives the dark palette.
        // Any other value, for example "Blue", gets the light palette.
        bool isDark = string.Equals(theme, "Dark", StringComparison.OrdinalIgnoreCase);
        if (string.Equals(theme, "System", StringComparison.OrdinalIgnoreCase))
        {
            isDark = IsSystemDark();
        }

        // Base shell and surfaces
        SetBrush("AppBackdropBrush", isDark ? "#071A20" : "#E8FFF5");
        SetBrush("WindowBrush", isDark ? "#0C1A24" : "#F8FCFE");
        SetBrush("HeaderBrush", isDark ? "#112430" : "#FFFFFF");
        SetBrush("SidebarBrush", isDark ? "#091923" : "#F5FAFC");
        SetBrush("CardBrush", isDark ? "#152A36" : "#FFFFFF");
        SetBrush("CardAltBrush", isDark ? "#1B3441" : "#F1F7FA");
        SetBrush("InputSurfaceBrush", isDark ? "#274453" : "#F4F8FA");
        SetBrush("InputHoverBrush", isDark ? "#315363" : "#E8F3F1");

        SetBrush("TextPrimaryBrush", isDark ? "#F7FBFD" : "#0C1726");
        SetBrush("TextSecondaryBrush", isDark ? "#CDDAE1" : "#445261");
        SetBrush("BorderBrushApp", isDark ? "#35515E" : "#D7E3E7");

        // Accent roles
        SetBrush("AccentBrush", isDark ? "#2DDBA6" : "#10B981");
        SetBrush("AccentSoftBrush", isDark ? "#123F34" : "#DFF8EF");
        SetBrush("SidebarHoverBrush", isDark ? "#183D35" : "#E5F8F1");
        SetBrush("SidebarIconBrush", isDark ? "#D9E8EE" : "#17324D");
        SetBrush("NavSelectedBackgroundBrush", isDark ? "#14503F" : "#DDF7ED");
        SetBrush("NavSelectedForegroundBrush", isDark ? "#83F1C8" : "#078A61");
        SetBrush("NavSeparatorBrush", isDark ? "#2B424B" : "#DCEAE5");
        SetBrush("AccentReadableBrush", isDark ? "#91F0CC" : "#057653");

        // Semantic content surfaces
        SetBrush("SoftGreenSurfaceBrush", isDark ? "#15352D" : "#EAF9F3");
        SetBrush("SoftGreenBorderBrush", isDark ? "#2F6656" : "#9FD6C2");
        SetBrush("SoftBlueSurfaceBrush", isDark ? "#172C3A" : "#EEF8FF");
        SetBrush("SoftBlueBorderBrush", isDark ? "#315268" : "#B7D9F3");
        SetBrush("IconPrimaryBrush", isDark ? "#D9E8EE" : "#17324C");

        // Caption colors
        SetBrush("CaptionIconBrush", isDark ? "#F4FAFC" : "#182230");
        SetBrush("CaptionHoverBrush", isDark ? "#20313C" : "#E7EFEC");
        SetBrush("CaptionPressedBrush", isDark ? "#2B424F" : "#D8E4E0");
        SetBrush("CloseCaptionHoverBrush", isDark ? "#5A2026" : "#FDE7E7");
        SetBrush("CloseCaptionHoverForegroundBrush", isDark ? "#FFD6D9" : "#C52F37");
        SetBrush("CloseCaptionPressedBrush", isDark ? "#702830" : "#F7CCCC");

        // Semantic states
        SetBrush("DangerSurfaceBrush", isDark ? "#3B1F24" : "#FFF0F0");
        SetBrush("DangerForegroundBrush", isDark ? "#FFBEC4" : "#C13A3A");
        SetBrush("DangerBorderBrush", isDark ? "#74404A" : "#F1B8B8");
        // The header logo and pattern go into application resources, while the sidebar logo is set
        // straight on SidebarLogoImage.
        SetHeaderLogo(isDark);
        SetPatternSurface(isDark);
        SetSidebarLogo(isDark);

        // The background image is reset to full opacity on every theme change.
        BackgroundImage.Opacity = 1.0;
    }

    /// <summary>
    /// Loads the pattern from the Assets folder beside the executable. CacheOption.OnLoad reads the
    /// whole image at EndInit, and Freeze makes the bitmap immutable before it is shared through
    /// resources.
    /// </summary>
    private static void SetPatternSurface(bool dark)
    {
        string patternFile = dark
            ? "basic_pattern_dark_black_white_seamless.png"
            : "basic_pattern_pale_green_seamless.png";
        string patternPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", patternFile);

        var patternImage = new BitmapImage();
        patternImage.BeginInit();
        patternImage.CacheOption = BitmapCacheOption.OnLoad;
        patternImage.UriSource = new Uri(patternPath, UriKind.Absolute);
        patternImage.EndInit();
        patternImage.Freeze();

        // Each tile is a fixed 372 by 214 unit rectangle in absolute units, so the pattern keeps
        // its size whatever the size of the surface it fills.
        var imageBrush = new ImageBrush(patternImage)
        {
            TileMode = TileMode.Tile,
            Viewport = new System.Windows.Rect(0, 0, 372, 214),
            ViewportUnits = BrushMappingMode.Absolute,
            Stretch = Stretch.Fill,
            AlignmentX = AlignmentX.Center,
            AlignmentY = AlignmentY.Center
        };
        imageBrush.Freeze();
        Application.Current.Resources["PatternSurfaceBrush"] = imageBrush;
    }

    /// <summary>
    /// Uses the same file choice as SetSidebarLogo but publishes the image under the
    /// HeaderLogoImageSource resource key. This lets it be static.
    /// </summary>
    private static void SetHeaderLogo(bool dark)
    {
        string logoFile = dark
            ? "ixveza_logo_dark_rounded.png"
            : "ixveza_logo.png";
        string logoPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", logoFile);

        var logo = new BitmapImage();
        logo.BeginInit();
        logo.CacheOption = BitmapCacheOption.OnLoad;
        logo.UriSource = new Uri(logoPath, UriKind.Absolute);
        logo.EndInit();
        logo.Freeze();
        Application.Current.Resources["HeaderLogoImageSource"] = logo;
    }

    /// <summary>
    /// Needs an instance because it assigns the window's SidebarLogoImage directly instead of going
    /// through resources.
    /// </summary>
    private void SetSidebarLogo(bool dark)
    {
        string logoFile = dark
            ? "ixveza_logo_dark_rounded.png"
            : "ixveza_logo.png";
        string logoPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", logoFile);

        var logo = new BitmapImage();
        logo.BeginInit();
        logo.CacheOption = BitmapCacheOption.OnLoad;
        logo.UriSource = new Uri(logoPath, UriKind.Absolute);
        logo.EndInit();
        logo.Freeze();
        SidebarLogoImage.Source = logo;
    }

    /// <summary>
    /// Creates a new SolidColorBrush for each call instead of changing the existing one, so every
    /// resource lookup sees a fresh object. ColorConverter throws if the hex string cannot be
    /// parsed.
    /// </summary>
    private static void SetBrush(string key, string hex)
    {
        var color = (Color)ColorConverter.ConvertFromString(hex);
        Application.Current.Resources[key] = new SolidColorBrush(color);
    }

    /// <summary>
    /// Only a stored integer 0 under AppsUseLightTheme counts as dark. A missing value returns the
    /// default 1, and a missing key or any exception also ends in light.
    /// </summary>
    private static bool IsSystemDark()
    {
        try
        {
            object? value = Microsoft.Win32.Registry.GetValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize",
                "AppsUseLightTheme",
                1);

            return value is int i && i == 0;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Every localized string comes from the window's current language, so labels built before a
    /// language switch keep their old text until they are set again.
    /// </summary>
    private string L(string key, params object[] args) => LocalizationService.T(_currentLanguage, key, args);
}
