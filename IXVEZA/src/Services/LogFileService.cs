/*
 * Appends lines to a log file, creating its folder and rotating the file into numbered backups
 * once it reaches a size limit. One process-wide lock serializes writers; I/O errors are swallowed
 * and blank paths or lines ignored.
 */
using System.IO;
using System.Text;

namespace IXVEZA.Services;

public static class LogFileService
{
    private static readonly object Sync = new();
    private const long DefaultMaxBytes = 2 * 1024 * 1024;
    private const int DefaultBackups = 2;

    public static void AppendLine(string path, string line, long maxBytes = DefaultMaxBytes, int backups = DefaultBackups)
    {
        if (string.IsNullOrWhiteSpace(path) || string.IsNullOrWhiteSpace(line)) return;
        lock (Sync)
        {
            try
            {
                var directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrWhiteSpace(directory))
                    Directory.CreateDirectory(directory);

                RotateIfNeeded(path, maxBytes, backups);
                File.AppendAllText(path, line + Environment.NewLine, Encoding.UTF8);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// With backups 2: path.2 is deleted, path.1 becomes path.2 and path becomes path.1. A limit of
    /// zero or less, or fewer than one backup, disables rotation; the check runs before the append,
    /// so a file can pass the limit by one line.
    /// </summary>
    private static void RotateIfNeeded(string path, long maxBytes, int backups)
    {
        if (maxBytes <= 0 || backups < 1 || !File.Exists(path))
            return;

        var info = new FileInfo(path);
        if (info.Length < maxBytes)
            return;

        var oldestBackup = path + "." + backups;
        if (File.Exists(oldestBackup))
            File.Delete(oldestBackup);

        for (var i = backups - 1; i >= 1; i--)
        {
            var source = path + "." + i;
            if (File.Exists(source))
            {
                var destination = path + "." + (i + 1);
                File.Move(source, destination, true);
            }
        }

        File.Move(path, path + ".1", true);
    }
}
