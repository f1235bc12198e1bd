using System.IO;
using System.Security.Cryptography;

namespace IXVEZA.Services;

/// <summary>
/// The local 9-digit device ID, used until the signaling server issues one.
/// </summary>
public static class DeviceIdentity
{
    private static string FilePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA", "device-id.txt");

    /// <summary>
    /// Returns the stored ID, or creates, stores and returns a new random one when there is none
    /// with exactly 9 digits.
    /// </summary>
    public static string GetOrCreateId()
    {
        try
        {
            if (File.Exists(FilePath))
            {
                var stored = DigitsOnly(File.ReadAllText(FilePath));
                if (stored.Length == 9) return stored;
            }
        }
        catch
        {
            // An unreadable file is replaced by a new ID below.
        }

        var id = RandomNumberGenerator.GetInt32(100_000_000, 1_000_000_000).ToString();
        SaveId(id);
        return id;
    }

    public static void SaveId(string deviceId)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
        var temp = FilePath + ".tmp";
        File.WriteAllText(temp, DigitsOnly(deviceId));
        File.Move(temp, FilePath, true);
    }

    /// <summary>
    /// "123456789" becomes "123 456 789"; anything without exactly 9 digits is returned unchanged.
    /// </summary>
    public static string Pretty(string deviceId)
    {
        var digits = DigitsOnly(deviceId);
        return digits.Length == 9 ? $"{digits[..3]} {digits[3..6]} {digits[6..]}" : deviceId;
    }

    private static string DigitsOnly(string? value) => new((value ?? "").Where(char.IsDigit).ToArray());
}
