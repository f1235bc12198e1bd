/*
 * Packs a folder into a ZIP file in a per-user cache folder, and unpacks a received ZIP into a
 * destination folder. Packing walks the tree recursively. It skips reparse points, so every entry
 * name is relative to the chosen folder, and it deletes the partial archive if anything fails.
 * Unpacking checks each entry's full path. It stays inside the destination and never passes
 * through an existing reparse point, and any violation throws instead of being trimmed.
 * GetUniqueDirectoryPath and TryDelete help callers choose a free target name and remove cached
 * archives afterwards.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace IXVEZA.Remote;

public static class FileTransferPackageService
{
    /// <summary>
    /// Built again on each access under the user's local application data. Callers create it with
    /// Directory.CreateDirectory before use.
    /// </summary>
    private static string TransferRoot => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA", "Transfers");

    public static async Task<string> CreateDirectoryArchiveAsync(string sourceDirectory, CancellationToken cancellationToken)
    {
        // The full path is needed because Path.GetRelativePath later turns each child path into an
        // entry name relative to this root.
        var source = Path.GetFullPath(sourceDirectory);
        if (!Directory.Exists(source))
            throw new DirectoryNotFoundException("Klasör bulunamadı.");

        Directory.CreateDirectory(TransferRoot);
        // The GUID "N" form gives a name without hyphens or braces. FileMode.CreateNew below
        // throws rather than reuse an existing file.
        var archivePath = Path.Combine(TransferRoot, Guid.NewGuid().ToString("N") + ".zip");
        try
        {
            // The using declarations are disposed when the try block ends, archive first and then
            // stream. Disposing the archive writes the ZIP directory, and leaveOpen lets the
            // FileStream declaration close the file. The file is therefore already closed when the
            // catch block deletes it.
            await using var stream = new FileStream(archivePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None, 128 * 1024, useAsync: true);
            using var archive = new ZipArchive(stream, ZipArchiveMode.Create, leaveOpen: true, Encoding.UTF8);
            // The root is passed twice. The first copy stays fixed so entry names are relative to
            // it, and the second is the recursion cursor.
            await AddDirectoryContentsAsync(archive, source, source, cancellationToken);
            await stream.FlushAsync(cancellationToken);
            return archivePath;
        }
        catch
        {
            // Any failure, including cancellation, removes the partial archive and then rethrows
            // the original exception.
            TryDelete(archivePath);
            throw;
        }
    }

    /// <summary>
    /// Subdirectories are handled first, depth-first, and then the files of the current folder.
    /// Every folder gets its own entry, so empty folders also reach the other side.
    /// </summary>
    private static async Task AddDirectoryContentsAsync(
        ZipArchive archive,
        string rootDirectory,
        string currentDirectory,
        CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        foreach (var child in Directory.EnumerateDirectories(currentDirectory))
        {
            cancellationToken.ThrowIfCancellationRequested();
            var directory = new DirectoryInfo(child);
            // Never descend through reparse points; they can form loops or escape
            // the selected folder even when the selected root itself is safe.
            if ((directory.Attributes & FileAttributes.ReparsePoint) != 0)
                continue;
            var relative = Path.GetRelativePath(rootDirectory, child);
            // The trailing '/' marks a directory entry, and extraction recognises it by that
            // suffix. For example, "docs\img" becomes "docs/img/".
            archive.CreateEntry(NormalizeZipPath(relative) + "/", CompressionLevel.Fastest);
            await AddDirectoryContentsAsync(archive, rootDirectory, child, cancellationToken);
        }

        foreach (var filePath in Directory.EnumerateFiles(currentDirectory))
        {
            cancellationToken.ThrowIfCancellationRequested();
            var fileInfo = new FileInfo(filePath);
            // File-level reparse points are skipped as well, so their contents never enter the
            // archive.
            if ((fileInfo.Attributes & FileAttributes.ReparsePoint) != 0)
                continue;
            var relative = Path.GetRelativePath(rootDirectory, filePath);
            var entry = archive.CreateEntry(NormalizeZipPath(relative), CompressionLevel.Fastest);
            // In Create mode only one entry may be open for writing at a time. The await using
            // closes this one before the next CreateEntry call.
            await using var destination = entry.Open();
            // The share flags let other processes keep writing to or deleting the file while it is
            // read. The archive holds whatever bytes the copy sees.
            await using var source = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete, 128 * 1024, useAsync: true);
            await source.CopyToAsync(destination, 128 * 1024, cancellationToken);
        }
    }

    public static async Task ExtractDirectoryArchiveAsync(
        string archivePath,
        string destinationDirectory,
        CancellationToken cancellationToken,
        bool overwriteExistingFiles = false)
    {
        var fullDestination = Path.GetFullPath(destinationDirectory);
        // Checked before CreateDirectory, so a destination that is already a link or junction is
        // refused before anything is written.
        EnsureNoReparseTraversal(fullDestination, fullDestination);
        Directory.CreateDirectory(fullDestination);
        // The trailing separator stops a sibling with the same leading text from passing. For
        // example, with destination "C:\Recv", the path "C:\Recv2\a" does not start with
        // "C:\Recv\" and is rejected.
        var destinationPrefix = fullDestination.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        await using var stream = new FileStream(archivePath, FileMode.Open, FileAccess.Read, FileShare.Read, 128 * 1024, useAsync: true);
        using var archive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true, Encoding.UTF8);
        foreach (var entry in archive.Entries)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Entry names always use '/', which is changed to the local separator before
            // combining.
            var relativePath = entry.FullName.Replace('/', Path.DirectorySeparatorChar);
            var destination = Path.GetFullPath(Path.Combine(fullDestination, relativePath));
            // Zip Slip: every extracted path must remain inside the received
            // folder.  Reject absolute/traversal paths instead of trimming them.
            if (!destination.StartsWith(destinationPrefix, StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(destination, fullDestination, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Geçersiz klasör aktarımı yolu.");
            // Runs for every entry, after the containment test. Folders created by earlier entries
            // are checked again here.
            EnsureNoReparseTraversal(fullDestination, destination);
            // Directory entries carry no data. They only create the folder, even when it is empty.
            if (entry.FullName.EndsWith("/", StringComparison.Ordinal))
            {
                Directory.CreateDirectory(destination);
                continue;
            }
            var parent = Path.GetDirectoryName(destination);
            if (!string.IsNullOrWhiteSpace(parent))
                Directory.CreateDirectory(parent);
            await using var input = entry.Open();
            // When overwriting is off, CreateNew throws IOException on an existing file and stops
            // the extraction. Files already written stay in place.
            await using var output = new FileStream(destination, overwriteExistingFiles ? FileMode.Create : FileMode.CreateNew, FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true);
            await input.CopyToAsync(output, 128 * 1024, cancellationToken);
        }
    }

    private static void EnsureNoReparseTraversal(string rootDirectory, string candidatePath)
    {
        // Trailing separators are trimmed so Path.Combine and the attribute read act on the folder
        // itself.
        var root = Path.GetFullPath(rootDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        var candidate = Path.GetFullPath(candidatePath);
        if ((Directory.Exists(root) || File.Exists(root)) && (File.GetAttributes(root) & FileAttributes.ReparsePoint) != 0)
            throw new UnauthorizedAccessException("Bağlantı/junction içeren hedefe klasör çıkarılamaz.");

        var relative = Path.GetRelativePath(root, candidate);
        // The candidate is the root itself, which was already checked above.
        if (relative == ".")
            return;
        var current = root;
        // Builds the path one component at a time, from the root towards the candidate. Only
        // components that already exist are tested, and missing ones are skipped because they will
        // be created as ordinary folders.
        foreach (var part in relative.Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
        {
            current = Path.Combine(current, part);
            if ((Directory.Exists(current) || File.Exists(current)) &&
                (File.GetAttributes(current) & FileAttributes.ReparsePoint) != 0)
                throw new UnauthorizedAccessException("Bağlantı/junction üzerinden klasör çıkarımına izin verilmez.");
        }
    }

    public static string GetUniqueDirectoryPath(string path)
    {
        // A free name is returned unchanged. Both files and folders count as taken.
        if (!Directory.Exists(path) && !File.Exists(path))
            return path;

        var parent = Path.GetDirectoryName(path) ?? "";
        var name = new DirectoryInfo(path).Name;
        // Tries "name (1)" up to "name (9999)". For example, "C:\Recv\Photos" becomes
        // "C:\Recv\Photos (1)" if that is free.
        for (var i = 1; i < 10000; i++)
        {
            var candidate = Path.Combine(parent, $"{name} ({i})");
            if (!Directory.Exists(candidate) && !File.Exists(candidate))
                return candidate;
        }
        // After 9999 taken names, a GUID suffix gives a name that is almost certainly unused.
        return Path.Combine(parent, $"{name}-{Guid.NewGuid():N}");
    }

    public static void TryDelete(string? path)
    {
        // Null or blank paths are ignored. Only files are deleted, never folders.
        if (string.IsNullOrWhiteSpace(path))
            return;
        try
        {
            if (File.Exists(path))
                File.Delete(path);
        }
        catch
        {
            // Cache cleanup is best-effort; transfer completion must not depend on it.
        }
    }

    /// <summary>
    /// Changes backslashes to '/' and strips leading slashes, so "sub\a.txt" becomes "sub/a.txt".
    /// </summary>
    private static string NormalizeZipPath(string path) => path.Replace('\\', '/').TrimStart('/');
}
