/*
 * Packs selected files and folders into a ZIP under the local application data folder, and unpacks
 * such a ZIP into a fresh staging folder. CreateArchiveAsync gives each source a unique top-level
 * name, zips it, and returns the archive path together with those names. ExtractArchiveAsync takes
 * the same names back to locate the extracted roots, and rejects any entry whose path would land
 * outside the staging folder. The received names are sanitized again before use. Each extraction
 * also removes staging folders older than one day.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace IXVEZA.Remote;

/// <summary>
/// Result of CreateArchiveAsync: the ZIP path and the top-level entry names, one per accepted
/// source, in input order.
/// </summary>
public sealed class ClipboardArchivePackage
{
    public string ArchivePath { get; init; } = "";
    public List<string> TopLevelNames { get; init; } = new();
}

public static class ClipboardPackageService
{
    /// <summary>
    /// Recomputed on each access; the Outgoing and Staging subfolders both sit under it.
    /// </summary>
    private static string ClipboardRoot => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA", "Clipboard");

    public static async Task<ClipboardArchivePackage> CreateArchiveAsync(IReadOnlyList<string> sourcePaths, CancellationToken cancellationToken)
    {
        var outgoing = Path.Combine(ClipboardRoot, "Outgoing");
        Directory.CreateDirectory(outgoing);

        // A GUID file name combined with FileMode.CreateNew means two concurrent calls never write
        // the same file.
        var archivePath = Path.Combine(outgoing, Guid.NewGuid().ToString("N") + ".zip");
        // Case-insensitive, so "Report.txt" and "report.txt" taken from different folders end up
        // as "Report.txt" and "report (2).txt".
        var usedTopNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var topLevelNames = new List<string>();

        await using var archiveStream = new FileStream(
            archivePath,
            FileMode.CreateNew,
            FileAccess.ReadWrite,
            FileShare.None,
            128 * 1024,
            useAsync: true);

        // leaveOpen keeps archiveStream alive after the ZipArchive is disposed. The central
        // directory is written when this using block ends, before the stream itself is disposed on
        // return.
        using (var archive = new ZipArchive(archiveStream, ZipArchiveMode.Create, leaveOpen: true, Encoding.UTF8))
        {
            foreach (var sourcePath in sourcePaths)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Blank, malformed (GetFullPath throws) or nonexistent paths are skipped silently
                // instead of failing the whole batch.
                if (string.IsNullOrWhiteSpace(sourcePath)) continue;

                string fullPath;
                try { fullPath = Path.GetFullPath(sourcePath); }
                catch { continue; }

                if (!File.Exists(fullPath) && !Directory.Exists(fullPath))
                    continue;

                var originalName = SanitizeEntryName(File.Exists(fullPath)
                    ? Path.GetFileName(fullPath)
                    : new DirectoryInfo(fullPath).Name);
                // The unique name, not the original, becomes both the entry prefix and the
                // returned name, so the receiver can find each root after extraction.
                var topName = MakeUniqueTopName(originalName, usedTopNames, File.Exists(fullPath));
                topLevelNames.Add(topName);

                if (File.Exists(fullPath))
                {
                    await AddFileAsync(archive, fullPath, topName, cancellationToken);
                }
                else
                {
                    await AddDirectoryAsync(archive, fullPath, topName, cancellationToken);
                }
            }

            // With no usable source the archive has no entries, so the caller gets an exception
            // instead of an empty package.
            if (topLevelNames.Count == 0)
            {
                try { File.Delete(archivePath); } catch { }
                throw new InvalidOperationException("Panoya kopyalanabilecek dosya veya klasör bulunamadı.");
            }

            await archiveStream.FlushAsync(cancellationToken);
        }

        return new ClipboardArchivePackage
        {
            ArchivePath = archivePath,
            TopLevelNames = topLevelNames
        };
    }

    private static async Task AddDirectoryAsync(ZipArchive archive, string sourceDirectory, string topName, CancellationToken cancellationToken)
    {
        // Explicitly include empty directories and all nested directories. Entry names
        // always use forward slashes as required by the ZIP format.
        archive.CreateEntry(NormalizeZipPath(topName) + "/", CompressionLevel.Fastest);

        // Each subdirectory gets its own entry ending in "/". For example, source C:\Docs with
        // topName "Docs" and a subfolder Sub\Empty yields "Docs/Sub/Empty/".
        foreach (var directory in Directory.EnumerateDirectories(sourceDirectory, "*", SearchOption.AllDirectories))
        {
            cancellationToken.ThrowIfCancellationRequested();
            var relative = Path.GetRelativePath(sourceDirectory, directory);
            var entryName = NormalizeZipPath(Path.Combine(topName, relative)) + "/";
            archive.CreateEntry(entryName, CompressionLevel.Fastest);
        }

        // Files are added after all folder entries; each entry name is topName plus the file's
        // path relative to the source folder.
        foreach (var file in Directory.EnumerateFiles(sourceDirectory, "*", SearchOption.AllDirectories))
        {
            cancellationToken.ThrowIfCancellationRequested();
            var relative = Path.GetRelativePath(sourceDirectory, file);
            var entryName = NormalizeZipPath(Path.Combine(topName, relative));
            await AddFileAsync(archive, file, entryName, cancellationToken);
        }
    }

    /// <summary>
    /// entryName may already be a full ZIP path from AddDirectoryAsync; normalizing it again leaves
    /// its forward slashes unchanged.
    /// </summary>
    private static async Task AddFileAsync(ZipArchive archive, string sourceFile, string entryName, CancellationToken cancellationToken)
    {
        var entry = archive.CreateEntry(NormalizeZipPath(entryName), CompressionLevel.Fastest);
        await using var destination = entry.Open();
        // Sharing Write and Delete lets a file that another process holds open for writing still
        // be read.
        await using var source = new FileStream(
            sourceFile,
            FileMode.Open,
            FileAccess.Read,
            FileShare.Read | FileShare.Write | FileShare.Delete,
            128 * 1024,
            useAsync: true);

        await source.CopyToAsync(destination, 128 * 1024, cancellationToken);
    }

    /// <summary>
    /// topLevelNames should be the names returned by CreateArchiveAsync. The result lists the full
    /// paths of those that exist after extraction and skips the rest.
    /// </summary>
    public static async Task<IReadOnlyList<string>> ExtractArchiveAsync(
        string archivePath,
        IReadOnlyList<string> topLevelNames,
        CancellationToken cancellationToken)
    {
        // A timestamp plus a GUID gives each call its own staging folder, so repeated extractions
        // never overwrite each other.
        var stagingRoot = Path.Combine(ClipboardRoot, "Staging", DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(stagingRoot);

        // The trailing separator makes the prefix test exact. For root ...\Staging\A\, a target
        // ...\Staging\AB\x does not match, while ...\Staging\A\x does.
        var fullRoot = Path.GetFullPath(stagingRoot).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                       + Path.DirectorySeparatorChar;

        await using (var stream = new FileStream(archivePath, FileMode.Open, FileAccess.Read, FileShare.Read, 128 * 1024, useAsync: true))
        using (var archive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true, Encoding.UTF8))
        {
            foreach (var entry in archive.Entries)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var relative = entry.FullName.Replace('/', Path.DirectorySeparatorChar);
                var target = Path.GetFullPath(Path.Combine(stagingRoot, relative));
                // An entry such as "../x" resolves outside the staging folder and aborts the whole
                // extraction with InvalidDataException; files already written stay on disk.
                if (!target.StartsWith(fullRoot, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidDataException("Geçersiz pano arşivi yolu.");
                }

                // Entries ending in "/" are directory markers; creating them keeps empty folders.
                if (entry.FullName.EndsWith("/", StringComparison.Ordinal))
                {
                    Directory.CreateDirectory(target);
                    continue;
                }

                // Parent folders are created even when the archive has no explicit directory entry
                // for them.
                var parent = Path.GetDirectoryName(target);
                if (!string.IsNullOrEmpty(parent))
                    Directory.CreateDirectory(parent);

                await using var source = entry.Open();
                await using var output = new FileStream(target, FileMode.Create, FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true);
                await source.CopyToAsync(output, 128 * 1024, cancellationToken);
            }
        }

        var roots = new List<string>();
        foreach (var rawName in topLevelNames)
        {
            // Names arrive separately from the archive, so they are sanitized and bounds-checked
            // again; a name with nothing extracted under it is dropped.
            var safe = SanitizeEntryName(rawName);
            var candidate = Path.GetFullPath(Path.Combine(stagingRoot, safe));
            if (!candidate.StartsWith(fullRoot, StringComparison.OrdinalIgnoreCase))
                continue;
            if (File.Exists(candidate) || Directory.Exists(candidate))
                roots.Add(candidate);
        }

        // Runs after this extraction, so the folder just created is never old enough to be
        // removed.
        CleanupOldStagingDirectories();
        return roots;
    }

    /// <summary>
    /// Deletes only a file; directories are left alone and failures are ignored.
    /// </summary>
    public static void TryDelete(string path)
    {
        if (string.IsNullOrWhiteSpace(path)) return;
        try
        {
            if (File.Exists(path)) File.Delete(path);
        }
        catch { }
    }

    /// <summary>
    /// Removes staging folders created more than one day ago. A failure on one folder, such as a
    /// file still in use, is swallowed so the remaining folders are still tried.
    /// </summary>
    private static void CleanupOldStagingDirectories()
    {
        try
        {
            var root = Path.Combine(ClipboardRoot, "Staging");
            if (!Directory.Exists(root)) return;

            var expiresAt = DateTime.Now.AddDays(-1);
            foreach (var dir in Directory.EnumerateDirectories(root))
            {
                try
                {
                    var info = new DirectoryInfo(dir);
                    if (info.CreationTime < expiresAt)
                        info.Delete(true);
                }
                catch { }
            }
        }
        catch { }
    }

    /// <summary>
    /// Only the platform separator is replaced; on Windows, backslashes become "/".
    /// </summary>
    private static string NormalizeZipPath(string value)
        => value.Replace(Path.DirectorySeparatorChar, '/');

    /// <summary>
    /// This keeps only the last path component, e.g. "C:\Docs\" gives "Docs". Invalid file-name
    /// characters become "_", and an empty result becomes "IXVEZA".
    /// </summary>
    private static string SanitizeEntryName(string value)
    {
        var name = Path.GetFileName(value.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        foreach (var invalid in Path.GetInvalidFileNameChars())
            name = name.Replace(invalid, '_');
        return string.IsNullOrWhiteSpace(name) ? "IXVEZA" : name;
    }

    /// <summary>
    /// Returns originalName if it is unused; otherwise it appends " (n)" starting from 2, placed
    /// before the extension for files only. File "a.txt" twice gives "a (2).txt", while folder
    /// "v1.0" twice gives "v1.0 (2)". After 9998 taken candidates it falls back to a GUID suffix.
    /// </summary>
    private static string MakeUniqueTopName(string originalName, HashSet<string> used, bool isFile)
    {
        if (used.Add(originalName))
            return originalName;

        var extension = isFile ? Path.GetExtension(originalName) : "";
        var nameOnly = isFile ? Path.GetFileNameWithoutExtension(originalName) : originalName;
        for (var i = 2; i < 10000; i++)
        {
            var candidate = $"{nameOnly} ({i}){extension}";
            if (used.Add(candidate)) return candidate;
        }

        var fallback = $"{nameOnly}-{Guid.NewGuid():N}{extension}";
        used.Add(fallback);
        return fallback;
    }
}
