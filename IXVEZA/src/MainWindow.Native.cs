/*
 * Decides whether two path strings name the same location by resolving each to a full path and
 * comparing them without regard to case.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using FormsApplication = System.Windows.Forms.Application;
using FormsButton = System.Windows.Forms.Button;
using FormsButtonStyle = System.Windows.Forms.FlatStyle;
using FormsCheckBox = System.Windows.Forms.CheckBox;
using FormsComboBox = System.Windows.Forms.ComboBox;
using FormsComboBoxStyle = System.Windows.Forms.ComboBoxStyle;
using FormsDockStyle = System.Windows.Forms.DockStyle;
using FormsFolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using FormsFormBorderStyle = System.Windows.Forms.FormBorderStyle;
using FormsFormStartPosition = System.Windows.Forms.FormStartPosition;
using FormsLabel = System.Windows.Forms.Label;
using FormsOpenFileDialog = System.Windows.Forms.OpenFileDialog;
using FormsPictureBox = System.Windows.Forms.PictureBox;
using FormsPictureBoxSizeMode = System.Windows.Forms.PictureBoxSizeMode;
using FormsProgressBar = System.Windows.Forms.ProgressBar;
using FormsRadioButton = System.Windows.Forms.RadioButton;
using FormsSaveFileDialog = System.Windows.Forms.SaveFileDialog;
using FormsScreen = System.Windows.Forms.Screen;
using FormsTextBox = System.Windows.Forms.TextBox;
using FormsTrackBar = System.Windows.Forms.TrackBar;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow
{
    /// <summary>
    /// Blank input is never equal, even when both sides are blank. Trailing separators are trimmed,
    /// so "C:\a\" matches "C:\a", and the comparison ignores case as Windows paths do. If
    /// GetFullPath throws, the raw strings are compared ignoring case.
    /// </summary>
    private static bool PathsEqual(string left, string right)
    {
        // This check runs before any normalisation, so blank input returns false without being
        // resolved.
        if (string.IsNullOrWhiteSpace(left) || string.IsNullOrWhiteSpace(right))
            return false;

        try
        {
            // Relative input is resolved against the process's current directory. For example,
            // with current directory C:\work, "docs\" becomes "C:\work\docs", which matches
            // "C:\WORK\docs". A drive root such as "C:\" trims to "C:" on both sides, so two roots
            // still match.
            var a = Path.GetFullPath(left).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var b = Path.GetFullPath(right).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            // This fallback trims nothing and resolves nothing, so here "C:\a\" and "C:\a" do not
            // match.
            return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
        }
    }
}
