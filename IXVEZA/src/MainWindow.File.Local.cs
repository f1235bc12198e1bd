/*
 * Drives drag-and-drop and transfer feedback between the local and remote file lists. A
 * left-button press stores the start point, and a later mouse move past the system drag distance
 * starts a copy drag. Local drags carry full paths under LocalFileDragFormat and the standard
 * FileDrop format, while remote drags carry the selected entries serialized to JSON. Each list's
 * DragOver accepts only data from the opposite side and highlights the folder row under the
 * pointer through _dropHighlightItem. Drop picks that folder or the list's current path as the
 * target, hands the entries to the transfer methods, and always clears the highlight.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow
{
    /// <summary>
    /// Stores the press point so MouseMove can measure how far the pointer has travelled.
    /// </summary>
    private void LocalFilesList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => _localDragStart = e.GetPosition(LocalFilesList);
    private void RemoteFilesList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => _remoteDragStart = e.GetPosition(RemoteFilesList);

    private void LocalFilesList_MouseMove(object sender, MouseEventArgs e)
    {
        // A drag starts only when the move passes the system drag distance on at least one axis;
        // movement below both thresholds returns.
        if (e.LeftButton != MouseButtonState.Pressed) return;
        var p = e.GetPosition(LocalFilesList);
        if (Math.Abs(p.X - _localDragStart.X) < SystemParameters.MinimumHorizontalDragDistance &&
            Math.Abs(p.Y - _localDragStart.Y) < SystemParameters.MinimumVerticalDragDistance) return;
        var selected = LocalFilesList.SelectedItems.Cast<FileEntryData>().ToArray();
        if (selected.Length == 0) return;
        var paths = selected.Select(x => x.FullPath).ToArray();
        var data = new DataObject();
        // The same path array goes under both formats, so any target that reads standard file
        // drops receives the paths too.
        data.SetData(LocalFileDragFormat, paths);
        data.SetData(DataFormats.FileDrop, paths);
        // DoDragDrop does not return until the drag operation has finished.
        DragDrop.DoDragDrop(LocalFilesList, data, DragDropEffects.Copy);
    }

    private void RemoteFilesList_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton != MouseButtonState.Pressed) return;
        var p = e.GetPosition(RemoteFilesList);
        if (Math.Abs(p.X - _remoteDragStart.X) < SystemParameters.MinimumHorizontalDragDistance &&
            Math.Abs(p.Y - _remoteDragStart.Y) < SystemParameters.MinimumVerticalDragDistance) return;
        var selected = RemoteFilesList.SelectedItems.Cast<FileEntryData>().ToArray();
        if (selected.Length == 0) return;
        var data = new DataObject();
        // The entries travel as one JSON string, which LocalFilesList_Drop turns back into a
        // FileEntryData array.
        data.SetData(RemoteFileDragFormat, JsonSerializer.Serialize(selected));
        DragDrop.DoDragDrop(RemoteFilesList, data, DragDropEffects.Copy);
    }

    private void RemoteFilesList_DragOver(object sender, DragEventArgs e)
    {
        // Accepts paths dragged from the local list or files from the shell. A drag from this list
        // carries only RemoteFileDragFormat, so dropping it on itself is refused.
        var accepted = e.Data.GetDataPresent(LocalFileDragFormat) || e.Data.GetDataPresent(DataFormats.FileDrop);
        e.Effects = accepted ? DragDropEffects.Copy : DragDropEffects.None;
        if (accepted) HighlightDropFolder(RemoteFilesList, e);
        else ClearDropHighlight();
        // Marking the event handled keeps the Effects value set here.
        e.Handled = true;
    }

    private void LocalFilesList_DragOver(object sender, DragEventArgs e)
    {
        var accepted = e.Data.GetDataPresent(RemoteFileDragFormat);
        e.Effects = accepted ? DragDropEffects.Copy : DragDropEffects.None;
        if (accepted) HighlightDropFolder(LocalFilesList, e);
        else ClearDropHighlight();
        e.Handled = true;
    }

    private void FileList_DragLeave(object sender, DragEventArgs e) => ClearDropHighlight();

    private async void RemoteFilesList_Drop(object sender, DragEventArgs e)
    {
        try
        {
            // The target is read from the pointer position at drop time, before any await.
            var target = GetDropTargetDirectory(RemoteFilesList, e, _remotePath);
            // A drag from the local list carries both formats, so this first branch handles it and
            // the FileDrop branch takes drops from the shell.
            if (e.Data.GetDataPresent(LocalFileDragFormat) && e.Data.GetData(LocalFileDragFormat) is string[] paths)
            {
                await TransferLocalEntriesAsync(BuildLocalEntries(paths), target);
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) && e.Data.GetData(DataFormats.FileDrop) is string[] dropped)
            {
                await TransferLocalEntriesAsync(BuildLocalEntries(dropped), target);
            }
        }
        finally
        {
            // Runs even when a transfer throws, so no row stays highlighted.
            ClearDropHighlight();
        }
    }

    private async void LocalFilesList_Drop(object sender, DragEventArgs e)
    {
        try
        {
            if (e.Data.GetData(RemoteFileDragFormat) is not string json) return;
            // A JSON null becomes an empty array, and an empty set returns without a transfer; the
            // finally block still clears the highlight.
            var entries = JsonSerializer.Deserialize<FileEntryData[]>(json) ?? [];
            if (entries.Length == 0) return;
            var target = GetDropTargetDirectory(LocalFilesList, e, _localPath);
            await TransferRemoteEntriesAsync(entries, target);
        }
        finally
        {
            ClearDropHighlight();
        }
    }

    /// <summary>
    /// Converts dropped paths to entries in input order. Reparse points, paths that are neither
    /// file nor directory, and any path whose lookup throws are skipped without error, so empty or
    /// fully invalid input yields an empty list. Only file entries get a Size.
    /// </summary>
    private static List<FileEntryData> BuildLocalEntries(IEnumerable<string> paths)
    {
        var entries = new List<FileEntryData>();
        foreach (var input in paths)
        {
            try
            {
                var path = Path.GetFullPath(input);
                if (Directory.Exists(path))
                {
                    var di = new DirectoryInfo(path);
                    if ((di.Attributes & FileAttributes.ReparsePoint) != 0) continue;
                    entries.Add(new FileEntryData
                    {
                        Name = di.Name,
                        FullPath = di.FullName,
                        IsDirectory = true,
                        CreationTimeUtc = di.CreationTimeUtc,
                        LastWriteTimeUtc = di.LastWriteTimeUtc,
                        LastAccessTimeUtc = di.LastAccessTimeUtc,
                        AttributesValue = (int)di.Attributes,
                        IsLocalEntry = true
                    });
                }
                else if (File.Exists(path))
                {
                    var fi = new FileInfo(path);
                    if ((fi.Attributes & FileAttributes.ReparsePoint) != 0) continue;
                    entries.Add(new FileEntryData
                    {
                        Name = fi.Name,
                        FullPath = fi.FullName,
                        IsDirectory = false,
                        Size = fi.Length,
                        CreationTimeUtc = fi.CreationTimeUtc,
                        LastWriteTimeUtc = fi.LastWriteTimeUtc,
                        LastAccessTimeUtc = fi.LastAccessTimeUtc,
                        AttributesValue = (int)fi.Attributes,
                        IsLocalEntry = true
                    });
                }
            }
            catch { }
        }

        return entries;
    }

    /// <summary>
    /// Falls back to currentDirectory when the pointer is over a file row, empty space or nothing.
    /// </summary>
    private string GetDropTargetDirectory(ListView list, DragEventArgs e, string currentDirectory)
    {
        return GetFolderUnderPointer(list, e)?.FullPath ?? currentDirectory;
    }

    /// <summary>
    /// Hit-tests the pointer, then walks up from the hit element to its ListViewItem; only an entry
    /// with IsDirectory true is returned.
    /// </summary>
    private static FileEntryData? GetFolderUnderPointer(ListView list, DragEventArgs e)
    {
        var point = e.GetPosition(list);
        if (list.InputHitTest(point) is not DependencyObject source) return null;

        var container = ItemsControl.ContainerFromElement(list, source) as ListViewItem;
        var entry = container?.DataContext as FileEntryData;
        return entry?.IsDirectory == true ? entry : null;
    }

    private void HighlightDropFolder(ListView list, DragEventArgs e)
    {
        // Clearing first keeps at most one row highlighted as the pointer moves between folders.
        ClearDropHighlight();
        var point = e.GetPosition(list);
        if (list.InputHitTest(point) is not DependencyObject source) return;

        var container = ItemsControl.ContainerFromElement(list, source) as ListViewItem;
        var entry = container?.DataContext as FileEntryData;
        if (entry?.IsDirectory != true) return;

        // Storing the row lets ClearDropHighlight undo the background later.
        _dropHighlightItem = container;
        container!.SetCurrentValue(Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(220, 248, 237)));
    }

    /// <summary>
    /// Does nothing when no row is highlighted, so calling it several times is harmless.
    /// </summary>
    private void ClearDropHighlight()
    {
        if (_dropHighlightItem is null) return;
        _dropHighlightItem.ClearValue(Control.BackgroundProperty);
        _dropHighlightItem = null;
    }

    private void UpdateTransferProgress(FileTransferProgressData data)
    {
        // A Total of zero or less shows 0% instead of dividing by zero. For example, 5,242,880 of
        // 20,971,520 bytes gives 25, shown as "25%" and "5.0 / 20.0 MB". Only the bar value is
        // clamped to 0–100; the text shows the raw percent.
        var percent = data.Total <= 0 ? 0 : data.Transferred * 100.0 / data.Total;
        TransferProgressBar.Value = Math.Clamp(percent, 0, 100);
        TransferPercentText.Text = $"{percent:0}%";
        TransferStatusText.Text = $"{data.FileName} — {data.Transferred / 1024.0 / 1024.0:0.0} / {data.Total / 1024.0 / 1024.0:0.0} MB";
    }

    private void ResetTransferProgress()
    {
        TransferProgressBar.Value = 0;
        TransferPercentText.Text = "0%";
        TransferStatusText.Text = L("StartingTransfer");
    }

    /// <summary>
    /// A blank or whitespace title falls back to "IXVEZA".
    /// </summary>
    private void ShowInfoDialog(string message, string? title = null, string icon = "i") =>
        ModernDialogWindow.ShowInfo(this, string.IsNullOrWhiteSpace(title) ? "IXVEZA" : title!, message, L("Ok"), icon);

    /// <summary>
    /// Passes a fixed title and the "!" icon argument.
    /// </summary>
    private void ShowNeedConnection() => ShowInfoDialog(L("NeedSessionTransfer"), "IXVEZA", "!");
}
