/*
 * Runs the file-manager commands of two file panes: one for the local disk and one for a remote
 * computer reached through _session. The commands are rename, delete, copy, upload, download, view
 * mode, sorting and properties. Each command first copies the pane's selection into a list, so
 * later awaited steps never read the ListView again. Local operations act on the disk directly and
 * then call LoadLocalDirectory. Remote ones send a request through _session, turn a failed
 * response into an IOException, and finish by requesting the current remote listing again. View
 * and sort choices are written to _settings, saved with SettingsService, and mirrored into the
 * check marks of both panes' context menus.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Copies every selected remote entry to destinationToken on the remote side, one request at a
    /// time, and stops at the first failed response; entries copied before the failure stay copied.
    /// Any exception, a cancellation included, lands in the single catch and is shown both in the
    /// status text and in a dialog.
    /// </summary>
    private async Task SendSelectedEntriesWithinRemoteAsync(string destinationToken)
    {
        if (_session is null)
        {
            ShowNeedConnection();
            return;
        }

        List<FileEntryData> entries = RemoteFilesList.SelectedItems.Cast<FileEntryData>().ToList();
        if (entries.Count == 0) return;

        try
        {
            TransferStatusText.Text = L("StartingTransfer");
            foreach (FileEntryData source in entries)
            {
                FileOperationResponseData response = await _session.CopyRemoteEntryAsync(source.FullPath, destinationToken);
                // A failed response with a blank error still produces a message through the
                // built-in fallback text, so the dialog has something to show.
                if (!response.Success)
                    throw new IOException(string.IsNullOrWhiteSpace(response.Error)
                        ? "Uzak bilgisayarda kopyalama başarısız."
                        : response.Error);
            }

            TransferStatusText.Text = L("TransferCompleted");
            // The listing requested is the current remote folder, not destinationToken.
            await _session.RequestRemoteListAsync(_remotePath);
        }
        catch (Exception ex)
        {
            TransferStatusText.Text = ex.Message;
            ModernDialogWindow.ShowInfo(this, L("Send"), ex.Message, L("Ok"), "!");
        }
    }

    /// <summary>
    /// Renames the single selected entry of the local or remote pane; with zero or several entries
    /// selected it returns without asking for a name.
    /// </summary>
    private async Task RenameSelectedFileSystemEntryAsync(bool isLocal)
    {
        ListView list = isLocal ? LocalFilesList : RemoteFilesList;
        if (list.SelectedItems.Count != 1 || list.SelectedItem is not FileEntryData source)
            return;

        string? value = ModernDialogWindow.ShowInput(
            this,
            L("Rename"),
            L("Name"),
            L("Ok"),
            L("Cancel"),
            source.Name,
            "✎");
        // A null result means the input dialog was dismissed, so nothing is renamed.
        if (value is null)
            return;

        try
        {
            // Any exception thrown while validating the name is caught below and becomes the
            // dialog message.
            string newName = ValidateNewEntryName(value);
            // The comparison is ordinal, so a case-only change still goes through: "a.txt" to
            // "A.txt" is not equal here and reaches the move.
            if (string.Equals(source.Name, newName, StringComparison.Ordinal))
                return;

            if (isLocal)
            {
                string fullSource = Path.GetFullPath(source.FullPath);
                string parent = Path.GetDirectoryName(fullSource) ?? throw new IOException("Üst klasör bulunamadı.");
                string fullTarget = Path.GetFullPath(Path.Combine(parent, newName));
                // On Windows the existence test also finds the entry itself when only letter case
                // changes. The second condition lets that through: "a.txt" to "A.txt" gives paths
                // equal ignoring case, so the move is allowed, while a different existing name
                // throws.
                if ((File.Exists(fullTarget) || Directory.Exists(fullTarget)) &&
                    !string.Equals(fullSource, fullTarget, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("Aynı adda bir dosya veya klasör zaten var.");

                if (source.IsDirectory)
                    Directory.Move(fullSource, fullTarget);
                else
                    File.Move(fullSource, fullTarget);
                // The pane reloads the current local folder so the entry appears under its new
                // name.
                LoadLocalDirectory(_localPath);
            }
            else
            {
                if (_session is null)
                {
                    ShowNeedConnection();
                    return;
                }

                FileOperationResponseData response = await _session.RenameRemoteEntryAsync(source.FullPath, newName);
                if (!response.Success)
                    throw new IOException(string.IsNullOrWhiteSpace(response.Error)
                        ? "Uzak öğe yeniden adlandırılamadı."
                        : response.Error);
                await _session.RequestRemoteListAsync(_remotePath);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            ModernDialogWindow.ShowInfo(this, L("Rename"), ex.Message, L("Ok"), "!");
        }
    }

    /// <summary>
    /// Deletes every selected entry after one confirmation; local entries go to the Recycle Bin and
    /// remote ones are deleted one request at a time. Deletion stops at the first failure and
    /// leaves earlier entries deleted; the error path then refreshes the pane so it matches what
    /// remains.
    /// </summary>
    private async Task DeleteSelectedFileSystemEntriesAsync(bool isLocal)
    {
        ListView list = isLocal ? LocalFilesList : RemoteFilesList;
        List<FileEntryData> entries = list.SelectedItems.Cast<FileEntryData>().ToList();
        if (entries.Count == 0) return;

        // One entry shows its name; several show a count formatted with N0, for example 1234
        // entries become "1,234" in an English culture.
        string summary = entries.Count == 1 ? entries[0].Name : $"{L("Items")}: {entries.Count:N0}";
        bool confirmed = ModernDialogWindow.ShowConfirm(
            this,
            L("Delete"),
            summary + "\n\n" + L("Delete") + "?",
            L("Delete"),
            L("Cancel"),
            "🗑");
        if (!confirmed) return;

        try
        {
            if (isLocal)
            {
                foreach (FileEntryData entry in entries)
                {
                    // UICancelOption.ThrowException turns a user's cancel in a shell error dialog
                    // into an OperationCanceledException, which the empty catch below swallows
                    // without refreshing the pane.
                    if (entry.IsDirectory)
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(
                            entry.FullPath,
                            UIOption.OnlyErrorDialogs,
                            RecycleOption.SendToRecycleBin,
                            UICancelOption.ThrowException);
                    else
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(
                            entry.FullPath,
                            UIOption.OnlyErrorDialogs,
                            RecycleOption.SendToRecycleBin,
                            UICancelOption.ThrowException);
                }
                // The reload happens only after all entries were deleted; a failure jumps to the
                // catch, which refreshes instead.
                LoadLocalDirectory(_localPath);
            }
            else
            {
                // The session check comes after the confirmation, so a user without a connection
                // confirms first and only then sees the connection notice.
                if (_session is null)
                {
                    ShowNeedConnection();
                    return;
                }

                foreach (FileEntryData entry in entries)
                {
                    FileOperationResponseData response = await _session.DeleteRemoteEntryAsync(entry.FullPath);
                    if (!response.Success)
                        throw new IOException(string.IsNullOrWhiteSpace(response.Error)
                            ? "Uzak öğe silinemedi."
                            : response.Error);
                }
                await _session.RequestRemoteListAsync(_remotePath);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            ModernDialogWindow.ShowInfo(this, L("Delete"), ex.Message, L("Ok"), "!");
            // Refreshing after an error brings the pane in line with entries that were already
            // deleted before the failing one.
            await RefreshFilePaneAsync(isLocal);
        }
    }

    /// <summary>
    /// Copies the selected local entries into destinationDirectory, creating that folder first if
    /// it is missing. A call with isLocal false throws before the try block, so that
    /// InvalidOperationException reaches the caller instead of a dialog.
    /// </summary>
    private async Task SendSelectedEntriesToDriveAsync(bool isLocal, string destinationDirectory)
    {
        if (!isLocal)
            throw new InvalidOperationException("Uzak Gönder işlemi uzak bilgisayarda çalıştırılmalıdır.");

        List<FileEntryData> selected = LocalFilesList.SelectedItems.Cast<FileEntryData>().ToList();
        if (selected.Count == 0) return;
        try
        {
            Directory.CreateDirectory(destinationDirectory);
            TransferStatusText.Text = L("StartingTransfer");
            // The copy runs on the thread pool so the window stays responsive; the work uses only
            // the captured list and static helpers, never a control.
            await Task.Run(() =>
            {
                foreach (FileEntryData source in selected)
                    CopyLocalEntryToDirectory(source.FullPath, source.IsDirectory, destinationDirectory);
            });
            TransferStatusText.Text = L("TransferCompleted");
        }
        catch (OperationCanceledException)
        {
            // A cancellation, including one raised inside the copy task, only changes the status
            // text and shows no dialog.
            TransferStatusText.Text = L("TransferCancelled");
        }
        catch (Exception ex)
        {
            TransferStatusText.Text = ex.Message;
            ModernDialogWindow.ShowInfo(this, L("Send"), ex.Message, L("Ok"), "!");
        }
    }

    /// <summary>
    /// Copies one file or folder tree into destinationDirectory under a free name. For a folder the
    /// name comes from DirectoryInfo.Name because a path ending in a separator, such as C:\Data\,
    /// gives an empty Path.GetFileName but the name Data here.
    /// </summary>
    private static void CopyLocalEntryToDirectory(string sourcePath, bool isDirectory, string destinationDirectory)
    {
        string name = isDirectory
            ? new DirectoryInfo(sourcePath).Name
            : Path.GetFileName(sourcePath);
        string targetPath = GetUniqueDestinationPath(Path.Combine(destinationDirectory, name), isDirectory);

        // File.Copy does not overwrite: the target was just found free, so an exception here means
        // the name was taken in between.
        if (isDirectory)
            CopyDirectoryTree(sourcePath, targetPath);
        else
            File.Copy(sourcePath, targetPath, false);
    }

    /// <summary>
    /// Returns desiredPath when neither a file nor a folder has that name; otherwise it returns the
    /// first free name built by AppendNumberSuffix with a number from 2 up to 99999. If all 99998
    /// candidates exist, the current tick count becomes the suffix without a further existence
    /// check.
    /// </summary>
    private static string GetUniqueDestinationPath(string desiredPath, bool isDirectory)
    {
        if (!File.Exists(desiredPath) && !Directory.Exists(desiredPath))
            return desiredPath;

        // The empty-string fallback covers a root path, whose directory name is null, so
        // Path.Combine then yields just the suffixed name.
        string folder = Path.GetDirectoryName(desiredPath) ?? string.Empty;
        string nameOnly = Path.GetFileName(desiredPath);

        for (int i = 2; i < 100000; i++)
        {
            string candidate = Path.Combine(folder, AppendNumberSuffix(nameOnly, i, isDirectory));
            if (!File.Exists(candidate) && !Directory.Exists(candidate))
                return candidate;
        }

        return Path.Combine(folder, AppendNumberSuffix(nameOnly, DateTime.Now.Ticks, isDirectory));
    }

    /// <summary>
    /// Recursively copies sourceDirectory into destinationDirectory, files first and then
    /// subfolders, never overwriting. A reparse point as the starting folder throws, while nested
    /// junctions and links are skipped silently, so a link cycle cannot lead to endless recursion.
    /// </summary>
    private static void CopyDirectoryTree(string sourceDirectory, string destinationDirectory)
    {
        DirectoryInfo source = new(sourceDirectory);
        if ((source.Attributes & FileAttributes.ReparsePoint) != 0)
            throw new IOException("Bağlantı/junction klasörü doğrudan kopyalanamaz.");

        // The target folder is created even when the source holds nothing, so empty subfolders are
        // reproduced.
        Directory.CreateDirectory(destinationDirectory);
        foreach (FileInfo file in source.EnumerateFiles())
        {
            if ((file.Attributes & FileAttributes.ReparsePoint) != 0) continue;
            file.CopyTo(Path.Combine(destinationDirectory, file.Name), false);
        }
        foreach (DirectoryInfo directory in source.EnumerateDirectories())
        {
            if ((directory.Attributes & FileAttributes.ReparsePoint) != 0) continue;
            CopyDirectoryTree(directory.FullName, Path.Combine(destinationDirectory, directory.Name));
        }
    }
    /// <summary>
    /// Switches one pane's view mode, with a blank mode meaning Details, saves it, rebuilds the
    /// list's presentation and updates the menu checks. For the remote pane it then calls
    /// QueueRemoteThumbnailsForCurrentView.
    /// </summary>
    private void SetFileViewMode(bool isLocal, string mode)
    {
        string normalized = string.IsNullOrWhiteSpace(mode) ? "Details" : mode;
        if (isLocal)
        {
            _settings.LocalFileViewMode = normalized;
            ApplyFileViewMode(LocalFilesList, normalized);
        }
        else
        {
            _settings.RemoteFileViewMode = normalized;
            ApplyFileViewMode(RemoteFilesList, normalized);
        }
        SettingsService.Save(_settings);
        UpdateFileContextMenuChecks();
        if (!isLocal) QueueRemoteThumbnailsForCurrentView();
    }

    /// <summary>
    /// A null or blank sortBy and a null descending leave their settings unchanged, so a menu item
    /// can set only the column or only the direction. Settings are saved first and
    /// SortFileCollection then reads them back from _settings, so the save has to happen before the
    /// sort.
    /// </summary>
    private void SetFileSort(bool isLocal, string? sortBy = null, bool? descending = null)
    {
        if (isLocal)
        {
            if (!string.IsNullOrWhiteSpace(sortBy)) _settings.LocalFileSortBy = sortBy;
            if (descending.HasValue) _settings.LocalFileSortDescending = descending.Value;
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(sortBy)) _settings.RemoteFileSortBy = sortBy;
            if (descending.HasValue) _settings.RemoteFileSortDescending = descending.Value;
        }
        SettingsService.Save(_settings);
        SortFileCollection(isLocal);
        UpdateFileContextMenuChecks();
    }

    /// <summary>
    /// Reorders a pane's collection in place from the saved settings. Folders always come before
    /// files, even when descending, because that test returns before the sign flip. A blank or
    /// unknown key sorts by name, and equal keys fall back to name, which descending also reverses.
    /// Example, size descending: files of 10 and 20 bytes and a folder give folder, 20, 10.
    /// </summary>
    private void SortFileCollection(bool isLocal)
    {
        ObservableCollection<FileEntryData> collection = isLocal ? _localFiles : _remoteFiles;
        if (collection.Count <= 1) return;
        string sortBy = isLocal ? _settings.LocalFileSortBy : _settings.RemoteFileSortBy;
        bool descending = isLocal ? _settings.LocalFileSortDescending : _settings.RemoteFileSortDescending;
        sortBy = string.IsNullOrWhiteSpace(sortBy) ? "Name" : sortBy;

        List<FileEntryData> sorted = collection.ToList();
        // List.Sort is not stable; the name tie-break keeps the order repeatable for entries with
        // equal keys.
        sorted.Sort((a, b) =>
        {
            if (a.IsDirectory != b.IsDirectory)
                return a.IsDirectory ? -1 : 1;

            int comparison = sortBy.ToLowerInvariant() switch
            {
                "modified" => DateTime.Compare(a.LastWriteTimeUtc, b.LastWriteTimeUtc),
                "type" => StringComparer.CurrentCultureIgnoreCase.Compare(a.DisplayType, b.DisplayType),
                "size" => a.Size.CompareTo(b.Size),
                _ => StringComparer.CurrentCultureIgnoreCase.Compare(a.Name, b.Name)
            };
            if (comparison == 0) comparison = StringComparer.CurrentCultureIgnoreCase.Compare(a.Name, b.Name);
            return descending ? -comparison : comparison;
        });

        // Clearing and refilling keeps the same ObservableCollection instance, so anything bound
        // to it stays bound and sees a reset followed by one add per item.
        collection.Clear();
        foreach (FileEntryData item in sorted) collection.Add(item);
    }

    /// <summary>
    /// Both panes' menus are refreshed on every change, each from its own pane's settings.
    /// </summary>
    private void UpdateFileContextMenuChecks()
    {
        UpdateFileContextMenuChecks(LocalFilesList.ContextMenu, _settings.LocalFileViewMode, _settings.LocalFileSortBy, _settings.LocalFileSortDescending);
        UpdateFileContextMenuChecks(RemoteFilesList.ContextMenu, _settings.RemoteFileViewMode, _settings.RemoteFileSortBy, _settings.RemoteFileSortDescending);
    }

    /// <summary>
    /// Sets check marks in one pane's context menu, ignoring a null menu. Only top-level items
    /// tagged ViewRoot or SortRoot are examined. In the view group an item is checked when its tag
    /// equals "View:" plus the mode, ignoring case. In the sort group a "Sort:" tag must match the
    /// column, the two Direction tags follow descending, and any other child is unchecked.
    /// </summary>
    private static void UpdateFileContextMenuChecks(ContextMenu? menu, string selectedMode, string sortBy, bool descending)
    {
        if (menu is null) return;
        string mode = string.IsNullOrWhiteSpace(selectedMode) ? "Details" : selectedMode;
        string normalizedSort = string.IsNullOrWhiteSpace(sortBy) ? "Name" : sortBy;

        foreach (object item in menu.Items)
        {
            if (item is not MenuItem root) continue;
            string rootTag = root.Tag?.ToString() ?? "";
            if (rootTag == "ViewRoot")
            {
                foreach (object child in root.Items)
                {
                    if (child is MenuItem mi)
                        mi.IsChecked = string.Equals(mi.Tag?.ToString(), "View:" + mode, StringComparison.OrdinalIgnoreCase);
                }
            }
            else if (rootTag == "SortRoot")
            {
                foreach (object child in root.Items)
                {
                    if (child is not MenuItem mi) continue;
                    string tag = mi.Tag?.ToString() ?? "";
                    // The Direction tags are compared with plain equality, which is
                    // case-sensitive, unlike the Sort and View tags.
                    if (tag.StartsWith("Sort:", StringComparison.OrdinalIgnoreCase))
                        mi.IsChecked = string.Equals(tag, "Sort:" + normalizedSort, StringComparison.OrdinalIgnoreCase);
                    else if (tag == "Direction:Descending")
                        mi.IsChecked = descending;
                    else if (tag == "Direction:Ascending")
                        mi.IsChecked = !descending;
                    else
                        mi.IsChecked = false;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds a list's presentation for a mode. The LargeIcons, MediumIcons, SmallIcons and List
    /// modes use the FileLargeIconItemsPanel panel with their own item template. Anything else, an
    /// unknown name included, becomes a Details grid with four columns. FindResource throws if a
    /// key is missing.
    /// </summary>
    private void ApplyFileViewMode(ListView list, string mode)
    {
        string normalized = string.IsNullOrWhiteSpace(mode) ? "Details" : mode;
        // Both are cleared first so no GridView or template from the previous mode stays attached
        // when the new mode sets only one of them.
        list.View = null;
        list.ItemTemplate = null;
        bool detailsMode = string.Equals(normalized, "Details", StringComparison.OrdinalIgnoreCase);
        // In Details the grid may scroll sideways and scrolls by item; in the other modes
        // horizontal scrolling is off, which limits the panel to the visible width, and scrolling
        // is by pixel.
        ScrollViewer.SetHorizontalScrollBarVisibility(list, detailsMode ? ScrollBarVisibility.Auto : ScrollBarVisibility.Disabled);
        ScrollViewer.SetVerticalScrollBarVisibility(list, ScrollBarVisibility.Auto);
        ScrollViewer.SetCanContentScroll(list, detailsMode);

        if (string.Equals(normalized, "LargeIcons", StringComparison.OrdinalIgnoreCase))
        {
            list.ItemsPanel = (ItemsPanelTemplate)FindResource("FileLargeIconItemsPanel");
            list.ItemTemplate = (DataTemplate)FindResource("FileLargeIconTemplate");
            return;
        }
        if (string.Equals(normalized, "MediumIcons", StringComparison.OrdinalIgnoreCase))
        {
            list.ItemsPanel = (ItemsPanelTemplate)FindResource("FileLargeIconItemsPanel");
            list.ItemTemplate = (DataTemplate)FindResource("FileMediumIconTemplate");
            return;
        }
        if (string.Equals(normalized, "SmallIcons", StringComparison.OrdinalIgnoreCase))
        {
            list.ItemsPanel = (ItemsPanelTemplate)FindResource("FileLargeIconItemsPanel");
            list.ItemTemplate = (DataTemplate)FindResource("FileSmallIconTemplate");
            return;
        }
        if (string.Equals(normalized, "List", StringComparison.OrdinalIgnoreCase))
        {
            list.ItemsPanel = (ItemsPanelTemplate)FindResource("FileLargeIconItemsPanel");
            list.ItemTemplate = (DataTemplate)FindResource("FileListTemplate");
            return;
        }

        // Header texts are computed once here, so they change only when a mode is applied again;
        // widths are starting values in device-independent pixels.
        list.ItemsPanel = (ItemsPanelTemplate)FindResource("FileStandardItemsPanel");
        GridView grid = new() { ColumnHeaderContainerStyle = (Style)FindResource("FileGridHeaderStyle") };
        grid.Columns.Add(new GridViewColumn
        {
            Header = L("Name"),
            CellTemplate = (DataTemplate)FindResource("FileNameDetailsTemplate"),
            Width = 225
        });
        grid.Columns.Add(new GridViewColumn { Header = L("Type"), DisplayMemberBinding = new System.Windows.Data.Binding("DisplayType"), Width = 72 });
        grid.Columns.Add(new GridViewColumn { Header = L("Size"), DisplayMemberBinding = new System.Windows.Data.Binding("DisplaySize"), Width = 78 });
        grid.Columns.Add(new GridViewColumn { Header = L("Modified"), DisplayMemberBinding = new System.Windows.Data.Binding("DisplayModified"), Width = 128 });
        list.View = grid;
    }
    /// <summary>
    /// Reloads the local folder, or asks the session for the current remote folder's listing.
    /// Remote errors are ignored here; the delete error path calls this right after showing its own
    /// dialog.
    /// </summary>
    private async Task RefreshFilePaneAsync(bool isLocal)
    {
        if (isLocal)
        {
            LoadLocalDirectory(_localPath);
            return;
        }

        if (_session is null)
        {
            ShowNeedConnection();
            return;
        }

        try { await _session.RequestRemoteListAsync(_remotePath ?? ""); } catch { }
    }

    /// <summary>
    /// Formats a byte count in steps of 1024 with one decimal in the current culture. Example: 1023
    /// gives "1023 B"; 1536 / 1024 = 1.5 gives "1.5 KB"; 5 * 1024 * 1024 gives "5.0 MB". Anything
    /// from 1024 GB up stays in GB.
    /// </summary>
    private static string FormatFileSize(long value)
    {
        if (value < 1024L) return $"{value} B";
        if (value < 1024L * 1024L) return $"{value / 1024d:0.0} KB";
        if (value < 1024L * 1024L * 1024L) return $"{value / 1024d / 1024d:0.0} MB";
        return $"{value / 1024d / 1024d / 1024d:0.0} GB";
    }

    /// <summary>
    /// One selected entry shows its details, several show their count and total file size, and
    /// none shows the current folder.
    /// </summary>
    private void ShowFileProperties(bool isLocal)
    {
        // The remote pane without a session shows the connection notice instead of properties.
        if (!isLocal && _session is null)
        {
            ShowNeedConnection();
            return;
        }

        List<FileEntryData> selected = (isLocal ? LocalFilesList : RemoteFilesList).SelectedItems.Cast<FileEntryData>().ToList();
        string text;
        if (selected.Count == 1)
        {
            FileEntryData entry = selected[0];
            text = $"{L("Name")}: {entry.Name}\n{L("Type")}: {entry.DisplayType}\n{entry.FullPath}";
            if (!entry.IsDirectory) text += $"\n{L("Size")}: {FormatFileSize(entry.Size)}";
            // The stored UTC time is converted to local time and printed in the current culture's
            // short general format.
            text += $"\n{L("Modified")}: {entry.LastWriteTimeUtc.ToLocalTime():g}";
        }
        else if (selected.Count > 1)
        {
            // Only file sizes are summed; folders count as items but add nothing. Example: files
            // of 1024 and 512 bytes plus a folder give Items: 3 and Size: 1.5 KB.
            text = $"{L("Items")}: {selected.Count:N0}\n{L("Size")}: {FormatFileSize(selected.Where(x => !x.IsDirectory).Sum(x => x.Size))}";
        }
        else
        {
            // With nothing selected, the current folder path is shown with the number of entries
            // loaded in the pane.
            text = $"{(isLocal ? _localPath : _remotePath)}\n{L("Items")}: {(isLocal ? _localFiles : _remoteFiles).Count:N0}";
        }
        ShowInfoDialog(text, L("Properties"), "i");
    }
    /// <summary>
    /// Adjusts the selection before a right-click opens the context menu. A click on empty space
    /// clears it, so the menu acts on the folder. A click on an unselected entry selects only that
    /// one, and a click on an already selected entry keeps a multiple selection intact.
    /// </summary>
    private void FileList_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not ListView list) return;
        DependencyObject? source = e.OriginalSource as DependencyObject;
        // ContainerFromElement walks up from the clicked element, such as text inside a template,
        // to the ListViewItem holding it, or gives null outside any item.
        ListViewItem? item = source is null ? null : ItemsControl.ContainerFromElement(list, source) as ListViewItem;
        if (item is null)
        {
            list.SelectedItems.Clear();
        }
        else if (!item.IsSelected)
        {
            list.SelectedItems.Clear();
            item.IsSelected = true;
        }
        item?.Focus();
    }

    /// <summary>
    /// Uploads the selected local entries into the current remote folder. Transfer exceptions are
    /// caught inside TransferLocalEntriesAsync, which matters because this handler is async void.
    /// </summary>
    private async void UploadButton_Click(object sender, RoutedEventArgs e)
    {
        List<FileEntryData> selected = LocalFilesList.SelectedItems.Cast<FileEntryData>().ToList();
        if (selected.Count == 0)
            return;

        await TransferLocalEntriesAsync(selected, _remotePath);
    }

    /// <summary>
    /// Downloads the selected remote entries into the current local folder; as with uploads, errors
    /// are handled inside TransferRemoteEntriesAsync.
    /// </summary>
    private async void DownloadButton_Click(object sender, RoutedEventArgs e)
    {
        List<FileEntryData> selected = RemoteFilesList.SelectedItems.Cast<FileEntryData>().ToList();
        if (selected.Count == 0)
            return;

        await TransferRemoteEntriesAsync(selected, _localPath);
    }

    /// <summary>
    /// Uploads each entry, folders with UploadDirectoryAsync and files with UploadFileAsync, all
    /// using one conflict behavior chosen before the first transfer. It stops at the first
    /// exception, leaving earlier entries uploaded, and reports skipped entries in the status text.
    /// </summary>
    private async Task TransferLocalEntriesAsync(IReadOnlyList<FileEntryData> entries, string targetRemoteDirectory)
    {
        if (_session is null)
        {
            ShowNeedConnection();
            return;
        }
        if (entries.Count == 0)
            return;

        // A blank target means no remote folder is known yet, so a listing of the remote root is
        // requested and an info dialog is shown instead of uploading.
        if (string.IsNullOrWhiteSpace(targetRemoteDirectory))
        {
            try { await _session.RequestRemoteListAsync(""); } catch { }
            ShowInfoDialog(L("RemoteFolderLoading"), "IXVEZA", "i");
            return;
        }

        FileConflictChoice conflictChoice = GetRemoteConflictChoice(entries, targetRemoteDirectory);
        if (conflictChoice == FileConflictChoice.Cancel)
        {
            TransferStatusText.Text = L("TransferCancelled");
            return;
        }
        // Cancel has already returned, so the behavior is one of "overwrite", "skip" or "rename".
        string behavior = ConflictChoiceToBehavior(conflictChoice);

        int completed = 0;
        int skipped = 0;
        try
        {
            // ResetTransferProgress runs before the loop; the bar is forced to 100 only after
            // every entry has finished.
            ResetTransferProgress();
            foreach (FileEntryData entry in entries)
            {
                FileTransferOutcome outcome = entry.IsDirectory
                    ? await _session.UploadDirectoryAsync(entry.FullPath, targetRemoteDirectory, behavior)
                    : await _session.UploadFileAsync(entry.FullPath, targetRemoteDirectory, behavior);
                if (outcome == FileTransferOutcome.Skipped) skipped++; else completed++;
            }

            TransferProgressBar.Value = 100;
            TransferPercentText.Text = "100%";
            // Example: three entries with one skipped give the completed text, then the skipped
            // text and 1.
            TransferStatusText.Text = skipped > 0
                ? $"{L("TransferCompleted")} {L("TransferSkipped")} {skipped}"
                : L("TransferCompleted");
            // The listing requested is the current remote folder, which may differ from
            // targetRemoteDirectory.
            await _session.RequestRemoteListAsync(_remotePath);
        }
        catch (OperationCanceledException)
        {
            TransferStatusText.Text = L("TransferCancelled");
        }
        catch (Exception ex)
        {
            TransferStatusText.Text = ex.Message;
            ShowInfoDialog(ex.Message, "IXVEZA", "!");
        }
    }

    /// <summary>
    /// Downloads each remote entry into targetLocalDirectory the same way uploads work: one
    /// conflict choice up front, sequential transfers, a stop at the first exception, and a skipped
    /// count in the status text.
    /// </summary>
    private async Task TransferRemoteEntriesAsync(IReadOnlyList<FileEntryData> entries, string targetLocalDirectory)
    {
        if (_session is null)
        {
            ShowNeedConnection();
            return;
        }
        if (entries.Count == 0)
            return;

        string fullTarget;
        try
        {
            // The target is made absolute and created before the conflict check, because
            // GetLocalConflictChoice tests the disk under this path; a bad path is reported here
            // and nothing is transferred.
            fullTarget = Path.GetFullPath(targetLocalDirectory);
            Directory.CreateDirectory(fullTarget);
        }
        catch (Exception ex)
        {
            ShowInfoDialog(ex.Message, "IXVEZA", "!");
            return;
        }

        FileConflictChoice conflictChoice = GetLocalConflictChoice(entries, fullTarget);
        if (conflictChoice == FileConflictChoice.Cancel)
        {
            TransferStatusText.Text = L("TransferCancelled");
            return;
        }
        string behavior = ConflictChoiceToBehavior(conflictChoice);

        int completed = 0;
        int skipped = 0;
        try
        {
            ResetTransferProgress();
            foreach (FileEntryData entry in entries)
            {
                FileTransferOutcome outcome = entry.IsDirectory
                    ? await _session.DownloadRemoteDirectoryAsync(entry.FullPath, fullTarget, behavior)
                    : await _session.DownloadRemoteFileAsync(entry.FullPath, fullTarget, behavior);
                if (outcome == FileTransferOutcome.Skipped) skipped++; else completed++;
            }

            TransferProgressBar.Value = 100;
            TransferPercentText.Text = "100%";
            TransferStatusText.Text = skipped > 0
                ? $"{L("TransferCompleted")} {L("TransferSkipped")} {skipped}"
                : L("TransferCompleted");

            // The local pane reloads only when the download landed in the folder it shows.
            if (PathsEqual(fullTarget, _localPath))
                LoadLocalDirectory(_localPath);
        }
        catch (OperationCanceledException)
        {
            TransferStatusText.Text = L("TransferCancelled");
        }
        catch (Exception ex)
        {
            TransferStatusText.Text = ex.Message;
            ShowInfoDialog(ex.Message, "IXVEZA", "!");
        }
    }

    // Karşı panelde aynı ada sahip hedef varsa kullanıcıya her zaman soru sorar.
    // Karşı panel mevcut dizini gösteriyorsa, hedef zaten bu aktif listedir.
    private FileConflictChoice GetRemoteConflictChoice(IReadOnlyList<FileEntryData> entries, string targetRemoteDirectory)
    {
        // Names are compared ignoring case against _remoteFiles, the listing now shown, so the
        // test only means something when the target is that folder.
        bool currentRemoteTarget = PathsEqual(targetRemoteDirectory, _remotePath);
        bool hasConflict = entries.Any(source => _remoteFiles.Any(target =>
            string.Equals(target.Name, source.Name, StringComparison.OrdinalIgnoreCase)));

        // Only a target that is the shown folder with no clashing name skips the dialog and
        // returns Rename.
        if (!hasConflict && currentRemoteTarget)
            return FileConflictChoice.Rename;
        return FileConflictDialogWindow.ShowChoice(this);
    }

    /// <summary>
    /// Checks the disk directly: if any selected name already exists as a file or folder under the
    /// target, the dialog appears; otherwise Rename is returned without asking. Example:
    /// downloading report.txt into a folder holding REPORT.TXT counts as a clash on a
    /// case-insensitive file system.
    /// </summary>
    private FileConflictChoice GetLocalConflictChoice(IReadOnlyList<FileEntryData> entries, string targetLocalDirectory)
    {
        bool hasConflict = entries.Any(source =>
        {
            string targetPath = Path.Combine(targetLocalDirectory, source.Name);
            return File.Exists(targetPath) || Directory.Exists(targetPath);
        });

        if (!hasConflict)
            return FileConflictChoice.Rename;
        return FileConflictDialogWindow.ShowChoice(this);
    }

    /// <summary>
    /// Maps a choice to the text passed to the upload and download calls. Every value other than
    /// Overwrite and Skip, Cancel included, maps to "rename", so callers filter out Cancel first.
    /// </summary>
    private static string ConflictChoiceToBehavior(FileConflictChoice choice)
    {
        return choice switch
        {
            FileConflictChoice.Overwrite => "overwrite",
            FileConflictChoice.Skip => "skip",
            _ => "rename"
        };
    }

}
