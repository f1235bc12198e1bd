/*
 * Builds the property record sent for one path on this machine; a path that is neither a folder
 * nor a file throws FileNotFoundException.
 */
using System.IO;

namespace IXVEZA.Remote;

/// <summary>Properties of a file or folder on the controlled side, answered to the controller's properties request.</summary>
public static class FileMetadataService
{
    public static FilePropertiesData BuildProperties(string fullPath)
    {
        // Directories are tested first. Anything else, a missing path included, becomes a FileInfo
        // whose Exists then decides. Folders report a Size of 0.
        FileSystemInfo info = Directory.Exists(fullPath) ? new DirectoryInfo(fullPath) : new FileInfo(fullPath);
        if (!info.Exists)
        {
            throw new FileNotFoundException("Dosya veya klasör bulunamadı.", fullPath);
        }
        return new FilePropertiesData
        {
            FullPath = info.FullName,
            Name = info.Name,
            IsDirectory = info is DirectoryInfo,
            Size = info is FileInfo file ? file.Length : 0,
            CreationTimeUtc = info.CreationTimeUtc,
            LastWriteTimeUtc = info.LastWriteTimeUtc,
            LastAccessTimeUtc = info.LastAccessTimeUtc,
            AttributesValue = (int)info.Attributes
        };
    }
}
