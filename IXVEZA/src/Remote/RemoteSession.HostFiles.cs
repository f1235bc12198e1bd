/*
 * Handles the host side of a remote session's display and file messages: it applies display
 * settings sent by the peer, and answers requests to list, create, rename, delete, copy, preview
 * and inspect files. Peer paths are resolved through ResolveRemotePath, which normalises them,
 * requires them to sit under _homeRoot and rejects reparse points on the way; copy destinations go
 * through ResolveRemoteCopyDestination instead. Most handlers catch their own errors, put the
 * message into the response and send it, ignoring send failures. Incoming transfers take two
 * steps: a start message registers an IncomingTransfer with a temporary stream in
 * _incomingTransfers, then a proceed or skip decision goes back. Decisions and errors from the
 * peer complete the waiting entries in _outgoingTransferDecisions and _pendingDownloads.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Windows;
using System.Windows.Forms;
using IXVEZA.Networking;
using IXVEZA.Services;

namespace IXVEZA.Remote;

public sealed partial class RemoteSession : IAsyncDisposable
{
    /// <summary>
    /// Copies a peer's display settings into session fields, clamping each numeric value to a fixed
    /// range. It then reconfigures the adaptive frame transport, requests encoder resets and
    /// applies the resolution mode. It ends by sending the monitor layout, so the peer sees the
    /// result of any resolution change.
    /// </summary>
    private async Task ApplyDisplaySettingsAsync(DisplaySettingsData data)
    {
        // Volatile writes publish the values to other threads that read these fields. Out-of-range
        // values are pulled to the nearest bound rather than rejected: a quality of 100 becomes
        // 95, and a width of 600 becomes 800.
        Volatile.Write(ref _jpegQuality, Math.Clamp(data.JpegQuality, 20, 95));
        Volatile.Write(ref _maxCaptureWidth, Math.Clamp(data.MaxCaptureWidth, 800, 7680));
        Volatile.Write(ref _targetFps, Math.Clamp(data.TargetFps, 5, 60));
        Volatile.Write(ref _captureColorMode, (int)ScreenCaptureService.ParseColorMode(data.ColorMode));
        // A blank profile or resolution mode falls back to "Auto".
        _displayProfile = string.IsNullOrWhiteSpace(data.Profile) ? "Auto" : data.Profile;
        _resolutionMode = string.IsNullOrWhiteSpace(data.ResolutionMode) ? "Auto" : data.ResolutionMode;
        // Negative sizes become 0, which the Manual branch below treats as "not set" because it
        // requires both to be positive.
        _resolutionWidth = Math.Max(0, data.Width);
        _resolutionHeight = Math.Max(0, data.Height);
        _changeRemoteResolution = data.ChangeRemoteResolution;
        _preferLosslessLan = data.PreferLosslessLan;
        _preferLosslessDesktop = data.PreferLosslessDesktop;
        
        // Only the three listed names pass through unchanged. Anything else, including null or
        // different casing, becomes "Auto".
        _motionTransferMode = data.MotionTransferMode is "Off" or "LowData" or "Smooth"
            ? data.MotionTransferMode
            : "Auto";
            
        // Lossless desktop is preferred if either desktop lossless is requested, or LAN lossless
        // is requested and the session is not relayed. For example, relay on with only LAN
        // lossless set gives false.
        _adaptiveFrameTransport?.SetLosslessDesktopPreference(
            _preferLosslessDesktop || (!UsesRelay && _preferLosslessLan));
        _adaptiveFrameTransport?.SetMotionTransferMode(_motionTransferMode);
        // The transport is reset after both preferences are applied, so it restarts under the new
        // settings.
        _adaptiveFrameTransport?.Reset();
        
        // Encoder resets are requested twice with opposite flag pairs. The second request comes
        // after the H.264 failure state is cleared.
        RequestEncoderReset(false, true);
        ScreenCaptureService.WriteLog(
            $"Display transport: profile={_displayProfile}, resolution={_resolutionMode}, " +
            $"motion={_motionTransferMode}, relay={UsesRelay}, " +
            $"losslessDesktop={_preferLosslessDesktop}, losslessLan={_preferLosslessLan}.");

        // The recorded H.264 failure flag, time and reason are cleared only while
        // _dxgiH264RemoteDisabled is not set.
        if (!_dxgiH264RemoteDisabled)
        {
            _dxgiH264Failed = false;
            _dxgiH264FailureTicks = 0;
            _dxgiH264FailureReason = "";
        }

        RequestEncoderReset(true, false);

        // "Original" and "Auto" restore every display's resolution. "Manual" changes the selected
        // monitor only when the peer allows it and both sizes are positive. Any other mode leaves
        // the resolution as it is.
        if (string.Equals(_resolutionMode, "Original", StringComparison.OrdinalIgnoreCase)
            || string.Equals(_resolutionMode, "Auto", StringComparison.OrdinalIgnoreCase))
        {
            ScreenCaptureService.RestoreAllResolutions();
        }
        else if (string.Equals(_resolutionMode, "Manual", StringComparison.OrdinalIgnoreCase)
            && _changeRemoteResolution
            && _resolutionWidth > 0
            && _resolutionHeight > 0)
        {
            ScreenCaptureService.TryChangeResolution(
                Volatile.Read(ref _selectedMonitor),
                _resolutionWidth,
                _resolutionHeight);
        }

        await SendMonitorLayoutAsync();
    }

    /// <summary>
    /// Turns a peer-supplied path into a full local path, or throws UnauthorizedAccessException. A
    /// blank path means the home root itself. A relative path is resolved by Path.GetFullPath
    /// against the process's current directory, then must still fall inside the root.
    /// </summary>
    private string ResolveRemotePath(string? requestedPath)
    {
        string candidate = string.IsNullOrWhiteSpace(requestedPath)
            ? _homeRoot
            : Path.GetFullPath(requestedPath);
        if (!IsInsideHomeRoot(candidate))
            throw new UnauthorizedAccessException("IXVEZA dosya aktarımı kullanıcı klasörü ile sınırlandırılmıştır.");
        // The containment check compares text only, so each existing component is also checked for
        // links or junctions that could lead elsewhere.
        EnsureNoReparseTraversal(candidate);
        return candidate;
    }

    /// <summary>
    /// Tests by case-insensitive string comparison whether a path is the home root or below it,
    /// after trimming trailing separators from both. The added separator stops sibling prefixes
    /// from matching: with root D:\home, the path D:\homework fails, while D:\home\work passes.
    /// </summary>
    private bool IsInsideHomeRoot(string path)
    {
        string root = _homeRoot.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string normalized = Path.GetFullPath(path)
            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        return string.Equals(normalized, root, StringComparison.OrdinalIgnoreCase)
            || normalized.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Walks from the home root down to the path one component at a time and throws if any existing
    /// component is a reparse point. With root D:\home and path D:\home\a\b, it checks D:\home\a
    /// and then D:\home\a\b. The root itself is never inspected.
    /// </summary>
    private void EnsureNoReparseTraversal(string path)
    {
        string root = _homeRoot.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string full = Path.GetFullPath(path);
        if (string.Equals(full, root, StringComparison.OrdinalIgnoreCase)) return;
        // Callers pass paths already known to be inside the root, so the relative path has no
        // leading ".." parts.
        string relative = Path.GetRelativePath(root, full);
        string cursor = root;
        foreach (string part in relative.Split([Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar],
                                               StringSplitOptions.RemoveEmptyEntries))
        {
            cursor = Path.Combine(cursor, part);
            // The walk stops at the first component that does not exist. Nothing below it exists
            // either, so nothing below it can be a link yet.
            if (!Directory.Exists(cursor) && !File.Exists(cursor)) break;
            FileAttributes attrs = File.GetAttributes(cursor);
            if ((attrs & FileAttributes.ReparsePoint) != 0)
                throw new UnauthorizedAccessException(
                    "Bağlantı/junction üzerinden kullanıcı klasörü dışına dosya erişimine izin verilmez.");
        }
    }

    /// <summary>
    /// Accepts a single file or folder name for creation or renaming, and throws ArgumentException
    /// otherwise. The name is trimmed first. Then ".", "..", invalid file name characters and
    /// either separator are refused, so the name cannot climb or descend directories.
    /// </summary>
    private static string ValidateCreatedEntryName(string? rawName)
    {
        string name = (rawName ?? string.Empty).Trim();
        if (string.IsNullOrWhiteSpace(name))
            throw new ArgumentException("Dosya veya klasör adı boş olamaz.");
        if (name == "." || name == ".." ||
            name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ||
            name.Contains(Path.DirectorySeparatorChar) ||
            name.Contains(Path.AltDirectorySeparatorChar))
            throw new ArgumentException("Geçersiz dosya veya klasör adı.");
        // Names ending in a space or dot are refused. For example, " x. " trims to "x." and is
        // rejected here.
        if (name.EndsWith(' ') || name.EndsWith('.'))
            throw new ArgumentException("Dosya veya klasör adı boşluk ya da nokta ile bitemez.");
        return name;
    }

    /// <summary>
    /// Creates an empty file or folder under a parent inside the home root, and reports success
    /// with the full path, or the exception message. The result goes back under the same RequestId.
    /// </summary>
    private async Task SendFileCreateResponseAsync(FileCreateRequestData request)
    {
        var response = new FileCreateResponseData { RequestId = request.RequestId };
        try
        {
            string parent = ResolveRemotePath(request.ParentPath);
            if (!Directory.Exists(parent))
                throw new DirectoryNotFoundException("Hedef klasör bulunamadı.");
            EnsureNoReparseTraversal(parent);

            string safeName = ValidateCreatedEntryName(request.Name);
            // Because the name holds no separators, the combined path stays one level under the
            // parent. The root check is repeated on the final path as well.
            string fullPath = Path.GetFullPath(Path.Combine(parent, safeName));
            if (!IsInsideHomeRoot(fullPath))
                throw new UnauthorizedAccessException("Kullanıcı klasörü dışına öğe oluşturulamaz.");
            // An existing file or folder of the same name is an error; nothing is ever overwritten
            // here.
            if (File.Exists(fullPath) || Directory.Exists(fullPath))
                throw new IOException("Aynı adda bir dosya veya klasör zaten var.");

            if (request.IsDirectory) Directory.CreateDirectory(fullPath);
            else
            {
                // FileMode.CreateNew throws if a file appears between the existence check and this
                // call, so an entry created in that gap is not truncated.
                await using var created = new FileStream(
                    fullPath, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, useAsync: true);
                await created.FlushAsync(_sessionToken);
            }

            response.Success = true;
            response.FullPath = fullPath;
        }
        catch (Exception ex)
        {
            response.Success = false;
            response.Error = ex.Message;
        }
        // Send failures are ignored, so a closed connection does not turn into an unhandled
        // exception in the caller.
        try { await SendAsync(MessageType.FileCreateResponse, Protocol.Json(response)); } catch { }
    }

    /// <summary>
    /// Lists the destinations a copy may target. The three special folders come first, then every
    /// ready fixed or removable drive. The tokens produced here are the ones
    /// ResolveRemoteCopyDestination accepts.
    /// </summary>
    private async Task SendFileSendTargetsResponseAsync(FileSendTargetsRequestData request)
    {
        var response = new FileSendTargetsResponseData { RequestId = request.RequestId };
        try
        {
            response.Targets.Add(new FileSendTargetData
            {
                Token = "special:documents",
                Kind = "Documents"
            });
            response.Targets.Add(new FileSendTargetData
            {
                Token = "special:desktop",
                Kind = "Desktop"
            });
            response.Targets.Add(new FileSendTargetData
            {
                Token = "special:downloads",
                Kind = "Downloads"
            });

            // Removable drives sort before fixed ones, and drives of the same kind sort by name.
            // Drives that are not ready are left out, because reading their label could fail.
            foreach (DriveInfo drive in DriveInfo.GetDrives()
                .Where(drive => drive.IsReady
                             && (drive.DriveType == DriveType.Fixed
                              || drive.DriveType == DriveType.Removable))
                .OrderBy(drive => drive.DriveType == DriveType.Removable ? 0 : 1)
                .ThenBy(drive => drive.Name,
                        StringComparer.OrdinalIgnoreCase))
            {
                response.Targets.Add(new FileSendTargetData
                {
                    Token = "drive:" + drive.RootDirectory.FullName,
                    Kind = drive.DriveType == DriveType.Removable ? "Removable" : "Fixed",
                    RootName = drive.Name,
                    VolumeLabel = drive.VolumeLabel ?? string.Empty
                });
            }
        }
        catch (Exception ex) { response.Error = ex.Message; }

        try { await SendAsync(MessageType.FileSendTargetsResponse, Protocol.Json(response)); }
        catch { }
    }

    /// <summary>
    /// Maps a copy-target token to a local directory, and throws for any unknown token. The special
    /// tokens map to known folders without a home root check. "relative:" paths must stay under the
    /// home root. "drive:" must name a current fixed or removable drive root.
    /// </summary>
    private string ResolveRemoteCopyDestination(string? token)
    {
        token = (token ?? string.Empty).Trim();
        if (token.Equals("special:documents", StringComparison.OrdinalIgnoreCase))
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        if (token.Equals("special:desktop", StringComparison.OrdinalIgnoreCase))
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        // Downloads is taken as the "Downloads" folder under _homeRoot, while Documents and
        // Desktop come from Environment.GetFolderPath.
        if (token.Equals("special:downloads", StringComparison.OrdinalIgnoreCase))
            return Path.Combine(_homeRoot, "Downloads");

        if (token.StartsWith("relative:", StringComparison.OrdinalIgnoreCase))
        {
            // Leading separators are stripped because Path.Combine returns the second argument
            // alone when it is rooted, which would discard _homeRoot.
            string relative = token["relative:".Length..]
                .TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string target = Path.GetFullPath(Path.Combine(_homeRoot, relative));
            if (!IsInsideHomeRoot(target))
                throw new UnauthorizedAccessException("Hedef kullanıcı klasörü dışında olamaz.");
            return target;
        }

        if (token.StartsWith("drive:", StringComparison.OrdinalIgnoreCase))
        {
            // The drive must match exactly, ignoring case, one currently listed root such as the
            // form DriveInfo reports. A path below a drive root never matches.
            string requestedRoot = token["drive:".Length..];
            DriveInfo? drive = DriveInfo.GetDrives()
                .FirstOrDefault(d => d.IsReady
                                  && (d.DriveType == DriveType.Fixed
                                   || d.DriveType == DriveType.Removable)
                                  && string.Equals(d.RootDirectory.FullName,
                                                   requestedRoot,
                                                   StringComparison.OrdinalIgnoreCase));
            if (drive is null)
                throw new DirectoryNotFoundException("Hedef sürücü bulunamadı.");
            return drive.RootDirectory.FullName;
        }

        throw new UnauthorizedAccessException("Geçersiz uzak Gönder hedefi.");
    }

    /// <summary>
    /// Recursively copies a folder, skipping any file or subfolder that is a reparse point, so
    /// links are neither followed nor copied. A reparse point as the starting folder is an error.
    /// Existing files at the destination are not overwritten: File.CopyTo throws IOException and
    /// the copy stops partway.
    /// </summary>
    private static void CopyRemoteDirectoryTree(string sourceDirectory, string destinationDirectory)
    {
        var source = new DirectoryInfo(sourceDirectory);
        if ((source.Attributes & FileAttributes.ReparsePoint) != 0)
            throw new IOException("Bağlantı/junction klasörü kopyalanamaz.");

        Directory.CreateDirectory(destinationDirectory);
        foreach (FileInfo file in source.EnumerateFiles())
        {
            if ((file.Attributes & FileAttributes.ReparsePoint) == 0)
                file.CopyTo(Path.Combine(destinationDirectory, file.Name), overwrite: false);
        }

        foreach (DirectoryInfo child in source.EnumerateDirectories())
        {
            if ((child.Attributes & FileAttributes.ReparsePoint) == 0)
                CopyRemoteDirectoryTree(child.FullName, Path.Combine(destinationDirectory, child.Name));
        }
    }

    /// <summary>
    /// Runs delete, rename or copy on one existing file or folder inside the home root. The
    /// operation name is trimmed and lowercased, so " Delete " works. The outcome and the resulting
    /// path are reported back under the request's id.
    /// </summary>
    private async Task SendFileOperationResponseAsync(FileOperationRequestData request)
    {
        var response = new FileOperationResponseData { RequestId = request.RequestId };
        try
        {
            string sourcePath = ResolveRemotePath(request.Path);
            string rootFull = Path.GetFullPath(sourcePath).TrimEnd(Path.DirectorySeparatorChar);
            string homeFull = _homeRoot.TrimEnd(Path.DirectorySeparatorChar);
            // The home root itself may not be deleted or renamed. Only the primary separator is
            // trimmed before this comparison.
            if (string.Equals(rootFull, homeFull, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("Kullanıcı ana klasörü silinemez veya yeniden adlandırılamaz.");

            bool isDirectory = Directory.Exists(sourcePath);
            bool isFile = File.Exists(sourcePath);
            if (!isDirectory && !isFile)
                throw new FileNotFoundException("Dosya veya klasör bulunamadı.", sourcePath);

            EnsureNoReparseTraversal(sourcePath);
            string operation = (request.Operation ?? string.Empty).Trim().ToLowerInvariant();
            switch (operation)
            {
                // The `when` guard sends folders to DeleteDirectory; the unguarded case that
                // follows then handles files. Both move the item to the Recycle Bin and show only
                // error dialogs. UICancelOption.ThrowException turns a cancel in such a dialog
                // into an exception, which is then reported as the error.
                case "delete" when isDirectory:
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(
                        sourcePath,
                        Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                        Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin,
                        Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                    response.FullPath = sourcePath;
                    break;

                case "delete":
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(
                        sourcePath,
                        Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                        Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin,
                        Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                    response.FullPath = sourcePath;
                    break;

                case "rename":
                    {
                        // The new name goes through the same name rules as creation, and the
                        // target stays in the same parent folder.
                        string newName = ValidateCreatedEntryName(request.NewName);
                        string? parent = Path.GetDirectoryName(sourcePath);
                        if (parent is null) throw new IOException("Üst klasör bulunamadı.");
                        string target = Path.GetFullPath(Path.Combine(parent, newName));
                        if (!IsInsideHomeRoot(target))
                            throw new UnauthorizedAccessException("Kullanıcı klasörü dışına yeniden adlandırma yapılamaz.");
                        // An unchanged name with exact casing is a no-op success.
                        if (string.Equals(sourcePath, target, StringComparison.Ordinal))
                        {
                            response.FullPath = sourcePath;
                            break;
                        }
                        // An existing target is allowed only when it differs from the source by
                        // letter case alone. That is the same entry on a case-insensitive file
                        // system, so a case-only rename can proceed.
                        if (File.Exists(target) || Directory.Exists(target))
                        {
                            if (!string.Equals(sourcePath, target, StringComparison.OrdinalIgnoreCase))
                                throw new IOException("Aynı adda bir dosya veya klasör zaten var.");
                        }
                        if (isDirectory) Directory.Move(sourcePath, target);
                        else File.Move(sourcePath, target);
                        response.FullPath = target;
                        break;
                    }

                case "copy":
                    {
                        // Only the destination comes from the target token; the source is already
                        // resolved under the home root. The destination folder is created if
                        // missing.
                        string destinationDirectory = ResolveRemoteCopyDestination(request.DestinationPath);
                        Directory.CreateDirectory(destinationDirectory);
                        string sourceName = isDirectory
                            ? new DirectoryInfo(sourcePath).Name
                            : Path.GetFileName(sourcePath);
                        string desired = Path.Combine(destinationDirectory, sourceName);

                        if (isDirectory)
                        {
                            string sourceFull = Path.GetFullPath(sourcePath)
                                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                            string destinationFull = Path.GetFullPath(destinationDirectory)
                                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                            // A folder cannot be copied into itself or any folder below it,
                            // because the recursion would never end. For example, source D:\home\a
                            // with destination D:\home\a\b is rejected, while D:\home\ab is
                            // allowed.
                            if (string.Equals(destinationFull, sourceFull, StringComparison.OrdinalIgnoreCase)
                                || destinationFull.StartsWith(sourceFull + Path.DirectorySeparatorChar,
                                                           StringComparison.OrdinalIgnoreCase))
                                throw new IOException("Bir klasör kendi alt klasörüne kopyalanamaz.");

                            // A clash with an existing name does not overwrite; both branches
                            // choose a free name derived from the desired one.
                            string target = FileTransferPackageService.GetUniqueDirectoryPath(desired);
                            CopyRemoteDirectoryTree(sourcePath, target);
                            response.FullPath = target;
                        }
                        else
                        {
                            string target = GetUniqueFilePath(desired);
                            File.Copy(sourcePath, target, overwrite: false);
                            response.FullPath = target;
                        }
                        break;
                    }

                default:
                    throw new InvalidOperationException("Desteklenmeyen dosya işlemi.");
            }
            response.Success = true;
        }
        catch (Exception ex)
        {
            response.Success = false;
            response.Error = ex.Message;
        }
        try { await SendAsync(MessageType.FileOperationResponse, Protocol.Json(response)); } catch { }
    }

    /// <summary>
    /// Sends the folders and files directly inside a path under the home root. Folders come first,
    /// then entries sorted by name. Any failure is sent as a file error with an empty transfer id
    /// instead of a list.
    /// </summary>
    private async Task SendDirectoryListAsync(string? requestedPath)
    {
        try
        {
            string fullPath = ResolveRemotePath(requestedPath);
            // A missing folder inside the root is created before listing, so requesting a path
            // that does not yet exist returns an empty listing.
            Directory.CreateDirectory(fullPath);
            var entries = new List<FileEntryData>();
            foreach (string directory in Directory.EnumerateDirectories(fullPath))
            {
                var info = new DirectoryInfo(directory);
                // Reparse-point folders and files are left out of the listing, so the peer cannot
                // browse through them.
                if ((info.Attributes & FileAttributes.ReparsePoint) != 0) continue;
                entries.Add(new FileEntryData
                {
                    Name = info.Name,
                    FullPath = info.FullName,
                    IsDirectory = true,
                    CreationTimeUtc = info.CreationTimeUtc,
                    LastWriteTimeUtc = info.LastWriteTimeUtc,
                    LastAccessTimeUtc = info.LastAccessTimeUtc,
                    AttributesValue = (int)info.Attributes
                });
            }

            foreach (string file in Directory.EnumerateFiles(fullPath))
            {
                var info = new FileInfo(file);
                if ((info.Attributes & FileAttributes.ReparsePoint) != 0) continue;
                entries.Add(new FileEntryData
                {
                    Name = info.Name,
                    FullPath = info.FullName,
                    IsDirectory = false,
                    Size = info.Length,
                    CreationTimeUtc = info.CreationTimeUtc,
                    LastWriteTimeUtc = info.LastWriteTimeUtc,
                    LastAccessTimeUtc = info.LastAccessTimeUtc,
                    AttributesValue = (int)info.Attributes
                });
            }

            string? parent = null;
            DirectoryInfo? parentInfo = Directory.GetParent(fullPath);
            // ParentPath stays null at the home root, whose parent lies outside the root.
            if (parentInfo is not null && IsInsideHomeRoot(parentInfo.FullName)) parent = parentInfo.FullName;
            await SendAsync(MessageType.FileListResponse, Protocol.Json(new FileListResponseData
            {
                CurrentPath = fullPath,
                ParentPath = parent,
                Entries = entries.OrderByDescending(x => x.IsDirectory).ThenBy(x => x.Name).ToList()
            }));
        }
        catch (Exception ex)
        {
            await SendFileErrorAsync(string.Empty, ex.Message);
        }
    }

    /// <summary>
    /// Builds a PNG thumbnail of one file and sends it back under the request id.
    /// _thumbnailGenerationGate limits how many run at once. If waiting on the gate fails, for
    /// example because the session token is cancelled, the method returns without any response.
    /// </summary>
    private async Task SendThumbnailResponseAsync(FileThumbnailRequestData request)
    {
        try
        {
            await _thumbnailGenerationGate.WaitAsync(_sessionToken);
        }
        catch
        {
            return;
        }

        try
        {
            var response = new FileThumbnailResponseData
            {
                RequestId = request.RequestId,
                Path = request.Path
            };
            try
            {
                string path = ResolveRemotePath(request.Path);
                if (!File.Exists(path)) throw new FileNotFoundException("Dosya bulunamadı.");
                response.Path = path;
                // The requested size is clamped to 24–224 pixels, so 512 becomes 224 and 10
                // becomes 24.
                response.Png = ShellIconService.TryCreateThumbnailPng(path,
                    Math.Clamp(request.MaxPixels, 24, 224));
            }
            catch (Exception ex) { response.Error = ex.Message; }
            try { await SendAsync(MessageType.FileThumbnailResponse, Protocol.Json(response)); }
            catch { }
        }
        finally
        {
            // The gate is released in finally only after a successful wait, so every acquired slot
            // is returned even when sending fails.
            try { _thumbnailGenerationGate.Release(); }
            catch { }
        }
    }

    /// <summary>
    /// Sends file properties built by FileMetadataService for a path inside the home root. On
    /// failure it sends a response holding the raw requested path and the error message, so the
    /// peer can still match it by RequestId.
    /// </summary>
    private async Task SendFilePropertiesResponseAsync(FilePropertiesRequestData request)
    {
        FilePropertiesData response;
        try
        {
            response = FileMetadataService.BuildProperties(ResolveRemotePath(request.Path));
            response.RequestId = request.RequestId;
        }
        catch (Exception ex)
        {
            response = new FilePropertiesData { RequestId = request.RequestId, FullPath = request.Path, Error = ex.Message };
        }
        try { await SendAsync(MessageType.FilePropertiesResponse, Protocol.Json(response)); } catch { }
    }
    /// <summary>
    /// Completes the sender waiting for the peer's decision on an outgoing transfer. Unknown ids
    /// are ignored, and TrySetResult makes a repeated decision harmless.
    /// </summary>
    private void HandleFileTransferDecision(FileTransferDecisionData data)
    {
        if (_outgoingTransferDecisions.TryGetValue(data.TransferId, out TaskCompletionSource<FileTransferDecisionData>? decision))
            decision.TrySetResult(data);
    }

    /// <summary>
    /// Routes a peer's transfer error to every waiter it concerns, then always raises
    /// FileTransferError. A transfer id faults the matching outgoing decision. A request id fails
    /// and removes the matching pending download.
    /// </summary>
    private void HandleFileTransferError(FileTransferErrorData data)
    {
        bool handledById = false;
        if (!string.IsNullOrWhiteSpace(data.TransferId)
            && _outgoingTransferDecisions.TryGetValue(data.TransferId, out TaskCompletionSource<FileTransferDecisionData>? decision))
        {
            handledById = true;
            decision.TrySetException(new IOException(data.Message));
        }

        if (!string.IsNullOrWhiteSpace(data.RequestId) && _pendingDownloads.TryRemove(data.RequestId, out PendingDownload? pending))
            pending.Completion.TrySetException(new IOException(data.Message));
        else if (!handledById
                 && string.IsNullOrWhiteSpace(data.RequestId)
                 && _pendingDownloads.Count == 1)
        {
            KeyValuePair<string, PendingDownload> only = _pendingDownloads.First();
            if (_pendingDownloads.TryRemove(only.Key, out PendingDownload? stale))
                stale.Completion.TrySetException(new IOException(data.Message));
        }

        FileTransferError?.Invoke(data.Message);
    }

    /// <summary>
    /// Returns "overwrite", "skip" or "rename", ignoring case and surrounding spaces. Anything
    /// else, including null, becomes "rename": "Overwrite " gives "overwrite", and "replace" gives
    /// "rename".
    /// </summary>
    private static string NormalizeConflictBehavior(string? value)
    {
        string normalized = (value ?? string.Empty).Trim().ToLowerInvariant();
        return normalized is "overwrite" or "skip" or "rename" ? normalized : "rename";
    }

    /// <summary>
    /// Prepares to receive a file or folder the peer is uploading into a folder under the home
    /// root. It decides the final name from the conflict rule, opens a temporary stream and
    /// registers it under the transfer id. Only then does it send "proceed", so the entry exists
    /// before data is sent. On failure it raises FileTransferError and tells the peer.
    /// </summary>
    private async Task StartIncomingUploadAsync(FileTransferStartData data)
    {
        try
        {
            string targetDirectory = ResolveRemotePath(data.TargetDirectory);
            Directory.CreateDirectory(targetDirectory);
            // Path.GetFileName drops any directory part of the peer's name, so "..\x" becomes "x".
            // A name that is empty, or made only of dots and spaces, gets a fixed fallback name.
            string safeName = Path.GetFileName(data.FileName);
            if (string.IsNullOrWhiteSpace(safeName?.TrimEnd('.', ' ')))
                safeName = data.IsDirectory ? "IXVEZA Klasoru" : "IXVEZA Dosyasi";

            string conflictBehavior = NormalizeConflictBehavior(data.ConflictBehavior);
            string existingTarget = Path.Combine(targetDirectory, safeName);
            bool conflict = File.Exists(existingTarget) || Directory.Exists(existingTarget);
            // With "skip", a clash sends a skip decision and registers nothing.
            if (conflict && conflictBehavior == "skip")
            {
                await SendTransferDecisionAsync(data.TransferId, "skip");
                return;
            }

            if (data.IsDirectory)
            {
                // Overwrite is honoured only when the existing entry is the same kind as the
                // incoming one. An incoming folder clashing with a file, for example, gets a
                // unique new folder name instead.
                bool overwrite = conflict && conflictBehavior == "overwrite" && Directory.Exists(existingTarget);
                string finalDirectory = conflict && !overwrite
                    ? FileTransferPackageService.GetUniqueDirectoryPath(existingTarget)
                    : existingTarget;
                // A folder arrives as one archive written to a temporary path, and FinalDirectory
                // records where it is to be unpacked.
                string tempPath = CreateTransferTempPath(data.TransferId);
                _incomingTransfers[data.TransferId] = new IncomingTransfer
                {
                    Stream = new FileStream(tempPath, FileMode.CreateNew,
                                            FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true),
                    FileName = safeName,
                    Total = data.Length,
                    Direction = "upload",
                    IsDirectory = true,
                    RequestId = data.RequestId,
                    FinalDirectory = finalDirectory,
                    TempArchivePath = tempPath,
                    OverwriteExisting = overwrite
                };
                await SendTransferDecisionAsync(data.TransferId, "proceed");
                return;
            }

            // The same rule applies to files: "overwrite" against an existing folder falls back to
            // a unique file name.
            bool fileOverwrite = conflict && conflictBehavior == "overwrite" && File.Exists(existingTarget);
            string finalFilePath = conflict && !fileOverwrite
                ? GetUniqueFilePath(existingTarget)
                : existingTarget;
            // A file is written to a temporary file inside the target folder and later moved to
            // FinalFilePath. CreateNew fails rather than reuse a file already at that path.
            string tempFilePath = CreateTargetTempFilePath(targetDirectory, data.TransferId);
            _incomingTransfers[data.TransferId] = new IncomingTransfer
            {
                Stream = new FileStream(tempFilePath, FileMode.CreateNew,
                                        FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true),
                FileName = safeName,
                Total = data.Length,
                Direction = "upload",
                IsDirectory = false,
                RequestId = data.RequestId,
                FinalFilePath = finalFilePath,
                TempArchivePath = tempFilePath,
                OverwriteExisting = fileOverwrite
            };
            await SendTransferDecisionAsync(data.TransferId, "proceed");
        }
        catch (Exception ex)
        {
            FileTransferError?.Invoke(ex.Message);
            await TrySendFileErrorAsync(data.TransferId, ex.Message, data.RequestId);
        }
    }

    /// <summary>
    /// Prepares to receive a file or folder the peer is sending in answer to a local download
    /// request. It uses the same temporary-stream and decision sequence as uploads, but the target
    /// folder comes from the matching pending download. The pending entry's conflict rule takes
    /// precedence over the one in the message.
    /// </summary>
    private async Task StartIncomingDownloadAsync(FileTransferStartData data)
    {
        PendingDownload? pending = null;
        string effectiveRequestId = data.RequestId;
        try
        {
            string targetRoot;
            // A start message is matched to a pending request by its id. With no id, it is matched
            // to the only pending request if exactly one exists. Otherwise the file lands in the
            // IXVEZA folder under the user's Downloads.
            if (!string.IsNullOrWhiteSpace(effectiveRequestId)
                && _pendingDownloads.TryGetValue(effectiveRequestId, out pending))
            {
                targetRoot = System.IO.Path.GetFullPath(pending.TargetDirectory);
            }
            else if (string.IsNullOrWhiteSpace(effectiveRequestId) && _pendingDownloads.Count == 1)
            {
                KeyValuePair<string, PendingDownload> only = _pendingDownloads.First();
                effectiveRequestId = only.Key;
                pending = only.Value;
                targetRoot = System.IO.Path.GetFullPath(pending.TargetDirectory);
            }
            else
            {
                // With no matching request, the file lands in the IXVEZA folder under the user's
                // Downloads, with no home root check.
                targetRoot = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads", "IXVEZA");
            }

            Directory.CreateDirectory(targetRoot);
            string safeName = System.IO.Path.GetFileName(data.FileName);
            if (string.IsNullOrWhiteSpace(safeName?.TrimEnd('.', ' ')))
                safeName = data.IsDirectory ? "IXVEZA Klasoru" : "IXVEZA Dosyasi";
            // The local request's conflict rule is used when one matched; otherwise the peer's
            // rule applies.
            string conflictBehavior = NormalizeConflictBehavior(pending?.ConflictBehavior ?? data.ConflictBehavior);
            string existingTarget = System.IO.Path.Combine(targetRoot, safeName);
            bool conflict = File.Exists(existingTarget) || Directory.Exists(existingTarget);
            if (conflict && conflictBehavior == "skip")
            {
                // A skipped download completes its waiting request as Skipped and removes it, so
                // the caller does not wait forever.
                await SendTransferDecisionAsync(data.TransferId, "skip");
                if (pending is not null && !string.IsNullOrWhiteSpace(effectiveRequestId))
                {
                    pending.Completion.TrySetResult(FileTransferOutcome.Skipped);
                    _pendingDownloads.TryRemove(effectiveRequestId, out _);
                }
                return;
            }

            if (data.IsDirectory)
            {
                bool overwrite = conflict && conflictBehavior == "overwrite" && Directory.Exists(existingTarget);
                string finalDirectory = conflict && !overwrite
                    ? FileTransferPackageService.GetUniqueDirectoryPath(existingTarget)
                    : existingTarget;
                string tempPath = CreateTransferTempPath(data.TransferId);
                _incomingTransfers[data.TransferId] = new IncomingTransfer
                {
                    Stream = new FileStream(tempPath, FileMode.CreateNew,
                                            FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true),
                    FileName = safeName,
                    Total = data.Length,
                    Direction = "download",
                    IsDirectory = true,
                    RequestId = effectiveRequestId,
                    FinalDirectory = finalDirectory,
                    TempArchivePath = tempPath,
                    OverwriteExisting = overwrite
                };
                await SendTransferDecisionAsync(data.TransferId, "proceed");
                return;
            }

            bool fileOverwrite = conflict && conflictBehavior == "overwrite" && File.Exists(existingTarget);
            string finalFilePath = conflict && !fileOverwrite
                ? GetUniqueFilePath(existingTarget)
                : existingTarget;
            // File downloads are written to a temporary file in the target root; folder downloads
            // use the shared transfer temp path.
            string tempFilePath = CreateTargetTempFilePath(targetRoot, data.TransferId);
            _incomingTransfers[data.TransferId] = new IncomingTransfer
            {
                Stream = new FileStream(tempFilePath, FileMode.CreateNew,
                                        FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true),
                FileName = safeName,
                Total = data.Length,
                Direction = "download",
                IsDirectory = false,
                RequestId = effectiveRequestId,
                FinalFilePath = finalFilePath,
                TempArchivePath = tempFilePath,
                OverwriteExisting = fileOverwrite
            };
            await SendTransferDecisionAsync(data.TransferId, "proceed");
        }
        catch (Exception ex)
        {
            // A failure faults the matched pending download and removes it, so its waiter sees the
            // exception. The peer is then told under the same effective request id.
            if (pending is not null && !string.IsNullOrWhiteSpace(effectiveRequestId))
            {
                pending.Completion.TrySetException(ex);
                _pendingDownloads.TryRemove(effectiveRequestId, out _);
            }
            FileTransferError?.Invoke(ex.Message);
            await TrySendFileErrorAsync(data.TransferId, ex.Message, effectiveRequestId);
        }
    }

    /// <summary>
    /// Sends the local decision ("proceed" or "skip") for a transfer the peer has started.
    /// </summary>
    private Task SendTransferDecisionAsync(string? transferId, string action)
        => SendAsync(MessageType.FileTransferDecision,
                     Protocol.Json(new FileTransferDecisionData { TransferId = transferId, Action = action }));
}
