/*
 * Shows the about dialog. The constructor localizes the whole visual tree and then sets the title,
 * subtitle, version and button texts itself, and dragging the header moves the borderless window.
 */
using System.Windows;
using System.Windows.Input;
using IXVEZA.Services;

namespace IXVEZA;

/// <summary>
/// Product name and the running version.
/// </summary>
public partial class AboutWindow : Window
{
    public AboutWindow(string language)
    {
        InitializeComponent();
        // Normalized once, so ApplyToVisualTree and every T lookup below use the same language.
        language = LocalizationService.Normalize(language);
        LocalizationService.ApplyToVisualTree(this, language);
        TitleText.Text = LocalizationService.T(language, "About");
        SubtitleText.Text = LocalizationService.T(language, "SecureRemoteAccess");
        VersionText.Text = LocalizationService.T(language, "CurrentVersion") + ": " + new UpdateService().CurrentVersion;
        PrimaryButton.Content = LocalizationService.T(language, "Ok");
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e) => Close();

    private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // DragMove throws unless the left button is down, so presses of other buttons are ignored.
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
