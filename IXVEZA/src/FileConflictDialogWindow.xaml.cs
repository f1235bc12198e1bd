using System;
using System.Windows;
using System.Windows.Input;
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA;

/// <summary>
/// Asks once for a whole transfer what to do with names that already exist in the target folder.
/// </summary>
public partial class FileConflictDialogWindow : Window
{
    // Any close other than one of the three choices, including the ✕ and Esc, is a cancel.
    private FileConflictChoice _choice = FileConflictChoice.Cancel;

    private FileConflictDialogWindow()
    {
        InitializeComponent();
        var language = LocalizationService.CurrentLanguage;
        LocalizationService.ApplyToVisualTree(this, language);
        var isTurkish = language.Equals("tr", StringComparison.OrdinalIgnoreCase);
        TitleText.Text = isTurkish ? "Aynı adlı öğeler" : "Items with the same name";
        MessageText.Text = isTurkish
            ? "Hedef klasörde aynı adı taşıyan öğeler olabilir. Bu aktarımda ne yapılsın?"
            : "The target folder may already hold items with the same names. What should this transfer do?";
        OverwriteButton.Content = isTurkish ? "Üzerine yaz" : "Overwrite";
        SkipButton.Content = isTurkish ? "Atla" : "Skip";
        RenameButton.Content = LocalizationService.T(language, "Rename");
        CancelButton.Content = LocalizationService.T(language, "Cancel");
    }

    public static FileConflictChoice ShowChoice(Window owner)
    {
        var dialog = new FileConflictDialogWindow();
        // Same rule as ModernDialogWindow: only a shown, loaded, not minimised owner is used.
        if (owner is not null && owner.IsLoaded && owner.IsVisible && owner.WindowState != WindowState.Minimized)
        {
            dialog.Owner = owner;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
        else
        {
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            dialog.Topmost = true;
        }

        dialog.ShowDialog();
        return dialog._choice;
    }

    private void Choose(FileConflictChoice choice)
    {
        _choice = choice;
        Close();
    }

    private void OverwriteButton_Click(object sender, RoutedEventArgs e) => Choose(FileConflictChoice.Overwrite);

    private void SkipButton_Click(object sender, RoutedEventArgs e) => Choose(FileConflictChoice.Skip);

    private void RenameButton_Click(object sender, RoutedEventArgs e) => Choose(FileConflictChoice.Rename);

    private void CancelButton_Click(object sender, RoutedEventArgs e) => Choose(FileConflictChoice.Cancel);

    private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
