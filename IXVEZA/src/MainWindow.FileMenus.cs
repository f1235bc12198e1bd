using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using IXVEZA.Remote;
using IXVEZA.Services;
using Forms = System.Windows.Forms;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Builds the right-click menu for one file pane. The Tag strings are identifiers, not labels:
    /// UpdateFileActionMenuState matches "Rename", "Delete", "SendTo" and "Properties" exactly, so
    /// renaming one of those tags leaves that item always enabled.
    /// </summary>
    private ContextMenu CreateFileViewContextMenu(bool isLocal)
    {
        var menu = new ContextMenu();

        var viewRoot = new MenuItem { Header = L("View"), Tag = "ViewRoot" };
        foreach (var (mode, label) in new[]
        {
            ("LargeIcons", L("LargeIcons")),
            ("MediumIcons", L("MediumIcons")),
            ("SmallIcons", L("SmallIcons")),
            ("List", L("ListView")),
            ("Details", L("Details"))
        })
        {
            var item = new MenuItem { Header = label, Tag = "View:" + mode, IsCheckable = true, StaysOpenOnClick = false };
            item.Click += (_, _) => SetFileViewMode(isLocal, mode);
            viewRoot.Items.Add(item);
        }

        var sortRoot = new MenuItem { Header = L("SortBy"), Tag = "SortRoot" };

        foreach (var (mode, label) in new[]
        {
            ("Name", L("Name")),
            ("Modified", L("Modified")),
            ("Type", L("Type")),
            ("Size", L("Size"))
        })
        {
            var item = new MenuItem { Header = label, Tag = "Sort:" + mode, IsCheckable = true, StaysOpenOnClick = false };
            item.Click += (_, _) => SetFileSort(isLocal, sortBy: mode);
            sortRoot.Items.Add(item);
        }

        sortRoot.Items.Add(new Separator());
        var ascending = new MenuItem { Header = L("Ascending"), Tag = "Direction:Ascending", IsCheckable = true };
        ascending.Click += (_, _) => SetFileSort(isLocal, descending: false);
        sortRoot.Items.Add(ascending);
        var descending = new MenuItem { Header = L("Descending"), Tag = "Direction:Descending", IsCheckable = true };
        descending.Click += (_, _) => SetFileSort(isLocal, descending: true);
        sortRoot.Items.Add(descending);

        var newFolder = new MenuItem { Header = L("NewFolder"), Tag = "NewFolder" };
        newFolder.Click += async (_, _) => await CreateFileSystemEntryAsync(isLocal, isDirectory: true);

        var newFile = new MenuItem { Header = L("NewFile"), Tag = "NewFile" };
        newFile.Click += async (_, _) => await CreateFileSystemEntryAsync(isLocal, isDirectory: false);

        var rename = new MenuItem { Header = L("Rename"), Tag = "Rename" };
        rename.Click += async (_, _) => await RenameSelectedFileSystemEntryAsync(isLocal);

        var delete = new MenuItem { Header = L("Delete"), Tag = "Delete" };
        delete.Click += async (_, _) => await DeleteSelectedFileSystemEntriesAsync(isLocal);

        var sendTo = new MenuItem { Header = L("Send"), Tag = "SendTo" };
        PopulateSendToMenu(sendTo, isLocal);
        // Each time the submenu opens, it is rebuilt with the fixed entries first. For a remote
        // pane, those entries are replaced only if the remote target list arrives without error.
        sendTo.SubmenuOpened += async (_, _) =>
        {
            PopulateSendToMenu(sendTo, isLocal);
            if (!isLocal)
                await RefreshRemoteSendToMenuAsync(sendTo);
        };

        var refresh = new MenuItem { Header = L("Refresh"), Tag = "Refresh" };
        refresh.Click += async (_, _) => await RefreshFilePaneAsync(isLocal);

        var properties = new MenuItem { Header = L("Properties"), Tag = "Properties" };
        properties.Click += (_, _) => ShowFileProperties(isLocal);

        menu.Items.Add(newFolder);
        menu.Items.Add(newFile);
        menu.Items.Add(new Separator());
        menu.Items.Add(rename);
        menu.Items.Add(delete);
        menu.Items.Add(sendTo);
        menu.Items.Add(new Separator());
        menu.Items.Add(viewRoot);
        menu.Items.Add(sortRoot);
        menu.Items.Add(new Separator());
        menu.Items.Add(refresh);
        menu.Items.Add(new Separator());
        menu.Items.Add(properties);

        // The remote refresh is not awaited, so the menu opens at once and the Send submenu fills
        // in later. Enabled state depends on the current selection, so it is recomputed on every
        // open.
        menu.Opened += (_, _) =>
        {
            PopulateSendToMenu(sendTo, isLocal);
            if (!isLocal)
                _ = RefreshRemoteSendToMenuAsync(sendTo);
            UpdateFileContextMenuChecks();
            UpdateFileActionMenuState(menu, isLocal);
        };

        return menu;
    }


    /// <summary>
    /// Trims the name, then rejects an empty name, "." and "..", invalid file-name characters,
    /// either path separator, and a trailing dot. Because no separator can get through, the result
    /// stays a single entry inside the current folder. For example, "  notes.txt " becomes
    /// "notes.txt", and "report." is rejected.
    /// </summary>
    private static string ValidateNewEntryName(string rawName)
    {
        var name = (rawName ?? string.Empty).Trim();
        if (string.IsNullOrWhiteSpace(name))
            throw new ArgumentException("Dosya veya klasör adı boş olamaz.");

        if (name == "." || name == ".." ||
            name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ||
            name.Contains(Path.DirectorySeparatorChar) || name.Contains(Path.AltDirectorySeparatorChar))
        {
            throw new ArgumentException("Geçersiz dosya veya klasör adı.");
        }

        if (name.EndsWith(' ') || name.EndsWith('.'))
            throw new ArgumentException("Dosya veya klasör adı boşluk ya da nokta ile bitemez.");

        return name;
    }

    /// <summary>
    /// A null result from the dialog means the user cancelled. Validation and I/O errors are shown
    /// to the user, while cancellation is ignored silently.
    /// </summary>
    private async Task CreateFileSystemEntryAsync(bool isLocal, bool isDirectory)
    {
        var title = isDirectory ? L("NewFolder") : L("NewFile");
        var defaultName = isDirectory ? L("NewFolder") : L("NewFile") + ".txt";
        var suggestion = GetUniqueSuggestedEntryName(isLocal, isDirectory, defaultName);

        var rawName = ModernDialogWindow.ShowInput(
            this,
            title,
            L("Name"),
            L("Ok"),
            L("Cancel"),
            suggestion,
            "+",
            false);

        if (rawName is null)
            return;

        try
        {
            var name = ValidateNewEntryName(rawName);

            if (isLocal)
            {
                // The existence check gives a readable message for the common case. CreateNew
                // below still throws if the file appears between the check and the create.
                var target = Path.GetFullPath(Path.Combine(_localPath, name));
                if (File.Exists(target) || Directory.Exists(target))
                    throw new IOException("Aynı adda bir dosya veya klasör zaten var.");

                if (isDirectory)
                {
                    Directory.CreateDirectory(target);
                }
                else
                {
                    // Opening with CreateNew and flushing creates an empty file of zero bytes.
                    await using var stream = new FileStream(target, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, true);
                    await stream.FlushAsync();
                }

                LoadLocalDirectory(_localPath);
            }
            else
            {
                // A remote create needs a live session and a known remote folder.
                if (_session is null || string.IsNullOrWhiteSpace(_remotePath))
                {
                    ShowNeedConnection();
                    return;
                }

                var response = await _session.CreateRemoteEntryAsync(_remotePath, name, isDirectory);
                if (!response.Success)
                    throw new IOException(string.IsNullOrWhiteSpace(response.Error) ? "Uzak öğe oluşturulamadı." : response.Error);

                // The list is requested again so the new entry shows up in the remote pane.
                await _session.RequestRemoteListAsync(_remotePath);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            ModernDialogWindow.ShowInfo(this, title, ex.Message, L("Ok"), "!", false);
        }
    }

    /// <summary>
    /// Checks local names against the disk and remote names against the cached remote listing,
    /// ignoring case and the ".." entry. For example, if "New File.txt" exists, the suggestion is
    /// "New File (2).txt". After suffixes 2 to 99,999 are all taken, the current tick count is used
    /// as the suffix.
    /// </summary>
    private string GetUniqueSuggestedEntryName(bool isLocal, bool isDirectory, string desiredName)
    {
        bool Exists(string candidate)
        {
            var full = isLocal ? Path.GetFullPath(Path.Combine(_localPath, candidate)) : null;
            if (full is not null)
                return File.Exists(full) || Directory.Exists(full);

            return _remoteFiles.Any(entry => !entry.Name.Equals("..", StringComparison.OrdinalIgnoreCase) &&
                                                       entry.Name.Equals(candidate, StringComparison.OrdinalIgnoreCase));
        }

        if (!Exists(desiredName))
            return desiredName;

        for (var index = 2; index < 100_000; index++)
        {
            var candidate = AppendNumberSuffix(desiredName, index, isDirectory);
            if (!Exists(candidate))
                return candidate;
        }

        return AppendNumberSuffix(desiredName, DateTime.Now.Ticks, isDirectory);
    }

    /// <summary>
    /// Folders get the number at the end of the name, because a dot in a folder name is not treated
    /// as an extension. Files get the number before the extension, so "a.txt" with 3 becomes "a
    /// (3).txt". If the name has no base part, the whole name is used as the base.
    /// </summary>
    private static string AppendNumberSuffix(string name, long index, bool isDirectory)
    {
        if (isDirectory)
            return $"{name} ({index})";

        var extension = Path.GetExtension(name);
        var baseName = Path.GetFileNameWithoutExtension(name);
        if (string.IsNullOrEmpty(baseName))
            baseName = name;

        return $"{baseName} ({index}){extension}";
    }

    /// <summary>
    /// Lists only ready fixed and removable drives, with removable drives first and then by name.
    /// Any failure gives an empty list, so the menu still builds.
    /// </summary>
    private static IReadOnlyList<DriveInfo> GetSendToDrives()
    {
        try
        {
            return DriveInfo.GetDrives()
                .Where(d => d.IsReady && (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable))
                .OrderBy(d => d.DriveType == DriveType.Removable ? 0 : 1)
                .ThenBy(d => d.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }
        catch
        {
            return Array.Empty<DriveInfo>();
        }
    }

    /// <summary>
    /// Rename needs exactly one selected item, and Delete and Send need at least one. On a remote
    /// pane, all four also need a session. Only top-level items are visited, and items with other
    /// tags keep their state.
    /// </summary>
    private void UpdateFileActionMenuState(ContextMenu menu, bool isLocal)
    {
        var selectedCount = (isLocal ? LocalFilesList : RemoteFilesList).SelectedItems.Count;
        var remoteReady = isLocal || _session is not null;

        foreach (var item in menu.Items.OfType<MenuItem>())
        {
            var tag = item.Tag?.ToString() ?? string.Empty;
            switch (tag)
            {
                case "Rename":
                    item.IsEnabled = selectedCount == 1 && remoteReady;
                    break;
                case "Delete":
                    item.IsEnabled = selectedCount > 0 && remoteReady;
                    break;
                case "SendTo":
                    item.IsEnabled = selectedCount > 0 && remoteReady;
                    break;
                case "Properties":
                    item.IsEnabled = remoteReady;
                    break;
            }
        }
    }

    /// <summary>
    /// When there is no icon, a blank box of the same size is used so that labels in the submenu
    /// stay aligned.
    /// </summary>
    private static object CreateWindowsSendToHeader(string label, ImageSource? icon)
    {
        var panel = new StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center
        };

        var image = icon ?? ShellIconService.GetIcon("folder", isDirectory: true, size: 16);
        if (image is not null)
        {
            panel.Children.Add(new System.Windows.Controls.Image
            {
                Source = image,
                Width = 16,
                Height = 16,
                Margin = new Thickness(0, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center,
                SnapsToDevicePixels = true
            });
        }
        else
        {
            panel.Children.Add(new Border
            {
                Width = 16,
                Height = 16,
                Margin = new Thickness(0, 0, 8, 0)
            });
        }

        panel.Children.Add(new TextBlock
        {
            Text = label,
            VerticalAlignment = VerticalAlignment.Center
        });

        return panel;
    }

    /// <summary>
    /// A path-specific shell icon is preferred, with a generic file or folder icon as the fallback.
    /// </summary>
    private static ImageSource? GetWindowsSendToIcon(string destination)
    {
        var pathIcon = ShellIconService.GetWindowsPathIcon(destination, 16);
        if (pathIcon is not null)
            return pathIcon;

        return ShellIconService.GetIcon(destination, isDirectory: Directory.Exists(destination), size: 16);
    }

    /// <summary>
    /// Clearing first stops repeated openings from adding duplicate entries. Remote entries carry
    /// tokens for the remote side to resolve, and the local folder paths passed with them are used
    /// only to pick icons.
    /// </summary>
    private void PopulateSendToMenu(MenuItem sendTo, bool isLocal)
    {
        sendTo.Items.Clear();

        if (!isLocal)
        {
            AddRemoteSendToTarget(sendTo, L("Documents"), "special:documents", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            AddRemoteSendToTarget(sendTo, L("Desktop"), "special:desktop", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            AddRemoteSendToTarget(sendTo, L("Downloads"), "special:downloads", GetDownloadsFolderPath());
            sendTo.Items.Add(new Separator());

            var remoteOtherFolder = new MenuItem { Header = CreateWindowsSendToHeader(L("OtherFolder") + "…", GetWindowsSendToIcon(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments))) };
            remoteOtherFolder.Click += async (_, _) => await SendSelectedEntriesToRemoteChosenFolderAsync();
            sendTo.Items.Add(remoteOtherFolder);
            return;
        }

        AddSendToFolderItem(sendTo, L("Documents"), Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
        AddSendToFolderItem(sendTo, L("Desktop"), Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        AddSendToFolderItem(sendTo, L("Downloads"), GetDownloadsFolderPath());

        var drives = GetSendToDrives();
        if (drives.Count > 0)
        {
            sendTo.Items.Add(new Separator());
            foreach (var drive in drives)
            {
                // Reading the volume label can throw on some drives, so the bare drive name is
                // used as a fallback.
                string label;
                try
                {
                    var prefix = drive.DriveType == DriveType.Removable ? L("RemovableDrive") : L("Drive");
                    label = string.IsNullOrWhiteSpace(drive.VolumeLabel)
                        ? prefix + "  " + drive.Name
                        : $"{prefix}  {drive.Name}  {drive.VolumeLabel}";
                }
                catch
                {
                    label = drive.Name;
                }
                var destination = drive.RootDirectory.FullName;
                var item = new MenuItem { Header = CreateWindowsSendToHeader(label, GetWindowsSendToIcon(destination)), ToolTip = destination };
                item.Click += async (_, _) => await SendSelectedEntriesToDriveAsync(true, destination);
                sendTo.Items.Add(item);
            }
        }

        sendTo.Items.Add(new Separator());
        var otherFolder = new MenuItem { Header = CreateWindowsSendToHeader(L("OtherFolder") + "…", GetWindowsSendToIcon(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments))) };
        otherFolder.Click += async (_, _) => await SendSelectedEntriesToChosenFolderAsync(true);
        sendTo.Items.Add(otherFolder);
    }

    private void AddSendToFolderItem(MenuItem parent, string label, string destination)
    {
        // Destinations that resolve to nothing are skipped rather than shown as dead entries.
        if (string.IsNullOrWhiteSpace(destination))
            return;

        var item = new MenuItem { Header = CreateWindowsSendToHeader(label, GetWindowsSendToIcon(destination)), ToolTip = destination };
        item.Click += async (_, _) => await SendSelectedEntriesToDriveAsync(true, destination);
        parent.Items.Add(item);
    }


    private void AddRemoteSendToTarget(MenuItem parent, string label, string token, string iconPath)
    {
        var item = new MenuItem { Header = CreateWindowsSendToHeader(label, GetWindowsSendToIcon(iconPath)), ToolTip = label };
        item.Click += async (_, _) => await SendSelectedEntriesWithinRemoteAsync(token);
        parent.Items.Add(item);
    }

    /// <summary>
    /// The session is read once at the start. The submenu is cleared only after a response without
    /// an error, so a failed or throwing request leaves the fixed entries in place.
    /// </summary>
    private async Task RefreshRemoteSendToMenuAsync(MenuItem sendTo)
    {
        var session = _session;
        if (session is null)
            return;

        try
        {
            var response = await session.GetRemoteSendTargetsAsync();
            if (!string.IsNullOrWhiteSpace(response.Error))
                return;

            sendTo.Items.Clear();
            foreach (var target in response.Targets)
            {
                var label = target.Kind switch
                {
                    "Documents" => L("Documents"),
                    "Desktop" => L("Desktop"),
                    "Downloads" => L("Downloads"),
                    "Removable" => L("RemovableDrive"),
                    _ => L("Drive")
                };
                // Drive targets add their root name and, if present, their volume label. Known
                // folders use the label alone.
                if (target.Kind is not ("Documents" or "Desktop" or "Downloads"))
                    label = string.IsNullOrWhiteSpace(target.VolumeLabel) ? label + "  " + target.RootName : $"{label}  {target.RootName}  {target.VolumeLabel}";

                // Icons come from the matching local paths, and every drive uses the local system
                // drive root.
                var iconPath = target.Kind switch
                {
                    "Documents" => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    "Desktop" => Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    "Downloads" => GetDownloadsFolderPath(),
                    _ => Path.GetPathRoot(Environment.SystemDirectory) ?? "C:\\"
                };
                AddRemoteSendToTarget(sendTo, label, target.Token, iconPath);
            }

            sendTo.Items.Add(new Separator());
            var otherFolder = new MenuItem { Header = CreateWindowsSendToHeader(L("OtherFolder") + "…", GetWindowsSendToIcon(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments))) };
            otherFolder.Click += async (_, _) => await SendSelectedEntriesToRemoteChosenFolderAsync();
            sendTo.Items.Add(otherFolder);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Builds the path from the user profile folder plus "Downloads".
    /// </summary>
    private static string GetDownloadsFolderPath()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
    }

    /// <summary>
    /// The dialog starts in Documents when that folder exists. Cancelling or choosing an empty path
    /// does nothing.
    /// </summary>
    private async Task SendSelectedEntriesToChosenFolderAsync(bool isLocal)
    {
        using var dialog = new Forms.FolderBrowserDialog
        {
            Description = L("OtherFolder"),
            ShowNewFolderButton = true
        };

        var documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        if (Directory.Exists(documents))
            dialog.SelectedPath = documents;

        if (dialog.ShowDialog() != Forms.DialogResult.OK || string.IsNullOrWhiteSpace(dialog.SelectedPath))
            return;

        await SendSelectedEntriesToDriveAsync(isLocal, dialog.SelectedPath);
    }

    /// <summary>
    /// The text entered is sent as a relative path for the remote side to resolve.
    /// </summary>
    private async Task SendSelectedEntriesToRemoteChosenFolderAsync()
    {
        if (_session is null)
        {
            ShowNeedConnection();
            return;
        }

        var relativePath = ModernDialogWindow.ShowInput(
            this,
            L("OtherFolder"),
            L("Name"),
            L("Ok"),
            L("Cancel"),
            "Documents",
            "📁",
            false);

        if (relativePath is null)
            return;

        // Leading separators are stripped so that "\Docs" counts as relative. Any input containing
        // "..", even inside a name, is rejected, as is a rooted path.
        relativePath = relativePath.Trim().TrimStart('\\', '/');
        if (string.IsNullOrWhiteSpace(relativePath) || Path.IsPathRooted(relativePath) || relativePath.Contains(".."))
        {
            ModernDialogWindow.ShowInfo(this, L("Send"), L("OtherFolder") + " • " + L("Name"), L("Ok"), "!", false);
            return;
        }

        await SendSelectedEntriesWithinRemoteAsync("relative:" + relativePath);
    }
}
