/*
 * Keeps this device's signaling identity (a 9-digit ID, a display name and a secret key) in a JSON
 * file under the local application data folder. The key goes to disk only after
 * WindowsDataProtection, under a purpose string that includes the ID. TryLoad rebuilds the
 * identity and returns null on any missing, invalid or failing input. If it finds only a plain key
 * field, it re-saves the identity so that the key is stored protected. Save checks the input, then
 * writes a temporary file and moves it over the real one.
 */
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace IXVEZA.Services;

public sealed class SignalingIdentity
{
    public string DeviceId { get; set; } = "";

    /// <summary>
    /// JsonIgnore keeps the key out of any direct serialization of this type, so on disk it appears
    /// only through StoredSignalingIdentity.
    /// </summary>
    [JsonIgnore]
    public string DeviceKey { get; set; } = "";

    public string DeviceName { get; set; } = "";
}

public static class SignalingIdentityStore
{
    private const string DpapiPurpose = "signaling-device-key";
    private const int DeviceIdLength = 9;
    private static readonly string DirectoryPath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA");
    private static readonly string FilePath = Path.Combine(DirectoryPath, "signaling.identity.json");

    /// <summary>
    /// The on-disk shape: DeviceKeyProtected holds the protected key, and DeviceKey is a plain key
    /// that TryLoad accepts and then converts.
    /// </summary>
    private sealed class StoredSignalingIdentity
    {
        public string DeviceId { get; set; } = "";
        public string DeviceName { get; set; } = "";
        public string DeviceKeyProtected { get; set; } = "";
        public string DeviceKey { get; set; } = "";
    }

    public static SignalingIdentity? TryLoad()
    {
        try
        {
            if (!File.Exists(FilePath)) return null;
            var stored = JsonSerializer.Deserialize<StoredSignalingIdentity>(File.ReadAllText(FilePath));
            if (stored is null) return null;
            // Non-digits are stripped, so "123-456-789" becomes "123456789" and passes, while
            // "12345" yields null.
            var deviceId = NormalizeDeviceId(stored.DeviceId);
            if (deviceId.Length != DeviceIdLength) return null;

            string deviceKey;
            var migrateLegacyProtection = false;
            if (!string.IsNullOrWhiteSpace(stored.DeviceKeyProtected))
            {
                // The purpose string joins the constant and the normalized ID, the same way Save
                // builds it.
                deviceKey = WindowsDataProtection.UnprotectString(
                    stored.DeviceKeyProtected,
                    DpapiPurpose + "|" + deviceId);
            }
            else if (!string.IsNullOrWhiteSpace(stored.DeviceKey))
            {
                deviceKey = stored.DeviceKey;
                migrateLegacyProtection = true;
            }
            else
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(deviceKey)) return null;
            var identity = new SignalingIdentity
            {
                DeviceId = deviceId,
                DeviceKey = deviceKey,
                DeviceName = stored.DeviceName ?? ""
            };
            // Rewrites the file with the key protected; if this fails, the catch below turns it
            // into a null result.
            if (migrateLegacyProtection) Save(identity);
            return identity;
        }
        catch
        {
            // Bad JSON, a failed unprotect or a failed migration save all come back as "no
            // identity" rather than an exception.
            return null;
        }
    }

    public static void Save(SignalingIdentity identity)
    {
        var deviceId = NormalizeDeviceId(identity.DeviceId);
        if (deviceId.Length != DeviceIdLength)
        {
            throw new ArgumentException("IXVEZA device ID must contain 9 digits.", nameof(identity));
        }
        if (string.IsNullOrWhiteSpace(identity.DeviceKey))
        {
            throw new ArgumentException("Signaling device key is empty.", nameof(identity));
        }

        Directory.CreateDirectory(DirectoryPath);
        // Writes the normalized ID back into the caller's object.
        identity.DeviceId = deviceId;
        var stored = new StoredSignalingIdentity
        {
            DeviceId = deviceId,
            DeviceName = identity.DeviceName ?? "",
            DeviceKeyProtected = WindowsDataProtection.ProtectString(
                identity.DeviceKey,
                DpapiPurpose + "|" + deviceId),
            DeviceKey = ""
        };
        var temp = FilePath + ".tmp";
        var json = JsonSerializer.Serialize(stored, new JsonSerializerOptions
        {
            WriteIndented = true,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault
        });
        File.WriteAllText(temp, json);
        // Writing to .tmp first and then moving with overwrite means a failed write never
        // truncates the existing identity file.
        File.Move(temp, FilePath, true);
    }

    /// <summary>
    /// Keeps only digit characters, and null becomes an empty string, so "12ab3" becomes "123".
    /// </summary>
    private static string NormalizeDeviceId(string? value) => new((value ?? "").Where(char.IsDigit).ToArray());
}
