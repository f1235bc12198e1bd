/*
 * Checks that a diagnostics zip gathers the app's logs, the error log, a summary naming the relay
 * context and the relay settings, and that no entry carries anything from files holding a
 * protected key, a certificate or a password hash. The test writes known text under the IXVEZA
 * folder in local application data, builds the package and reads every entry as text. Its finally
 * block then deletes or restores what it wrote.
 */
using System.IO;
using System.IO.Compression;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

public sealed class DiagnosticsServiceTests
{
    private static readonly string AppFolder = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA");

    [Fact]
    public void PackageHoldsTheLogsAndSummaryButNoSecrets()
    {
        // Creates any missing parent folder before writing, since the security and diagnostics
        // folders may not exist yet.
        void Put(string relative, string text)
        {
            var path = Path.Combine(AppFolder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, text);
        }
        Put(Path.Combine("diagnostics", "route-state.log"), "route line");
        Put("discovery.log", "discovery line");
        Put(Path.Combine("security", "tls-last-error.txt"), "tls error");
        Put("signaling.identity.json", "{\"DeviceKeyProtected\":\"SECRET-KEY\"}");
        var certificatePath = Path.Combine(AppFolder, "security", "device-certificate.dpapi");
        // Keeps the bytes of any existing certificate so the finally block can put them back; if
        // none existed, the one written here is deleted instead.
        var certificate = File.Exists(certificatePath) ? File.ReadAllBytes(certificatePath) : null;
        // certificatePath is already rooted, so Path.Combine returns it unchanged and Put writes
        // to that exact file.
        Put(certificatePath, "SECRET-CERT");
        Put("settings.json", "{\"PermanentPasswordHashBase64\":\"SECRET-HASH\"}");
        DiagnosticsService.LogException("test-source", new InvalidOperationException("boom"), critical: false);
        var zipPath = Path.Combine(TestEnvironment.Home, "package.zip");

        try
        {
            DiagnosticsService.CreatePackage(zipPath, new DiagnosticContext("relay", "relay.test", "IXVEZA/2", "eu"), null);

            using var zip = ZipFile.OpenRead(zipPath);
            // Entry names use forward slashes, so the lookups below use "diagnostics/errors.log"
            // and not the platform separator.
            var texts = zip.Entries.ToDictionary(e => e.FullName, e => new StreamReader(e.Open()).ReadToEnd());
            Assert.Equal("route line", texts["diagnostics/route-state.log"]);
            Assert.Equal("discovery line", texts["discovery.log"]);
            Assert.Equal("tls error", texts["security/tls-last-error.txt"]);
            Assert.Contains("boom", texts["diagnostics/errors.log"]);
            Assert.Contains("relay.test", texts["summary.txt"]);
            Assert.Contains("ApiBaseUrl", texts["relay-settings.json"]);
            // Every marker planted in a secret file contains SECRET, so this one check covers the
            // key, the certificate and the hash.
            Assert.DoesNotContain(texts.Values, text => text.Contains("SECRET"));
        }
        finally
        {
            File.Delete(zipPath);
            File.Delete(Path.Combine(AppFolder, "signaling.identity.json"));
            File.Delete(Path.Combine(AppFolder, "settings.json"));
            File.Delete(Path.Combine(AppFolder, "security", "tls-last-error.txt"));
            if (certificate is null) File.Delete(certificatePath);
            else File.WriteAllBytes(certificatePath, certificate);
        }
    }
}
