/*
 * Tests round trips through WindowsDataProtection for bytes and strings under a purpose string,
 * and that SignalingIdentityStore keeps a device key through save and load. Only on Windows does
 * it also require the protected bytes to differ from the input and another purpose to fail.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

public sealed class WindowsDataProtectionTests
{
    [Fact]
    public void ProtectedBytesAndStringsComeBackUnderTheSamePurpose()
    {
        var data = Encoding.UTF8.GetBytes("device certificate bytes");

        var protectedBytes = WindowsDataProtection.ProtectBytes(data, "device-certificate-pfx");

        Assert.Equal(data, WindowsDataProtection.UnprotectBytes(protectedBytes, "device-certificate-pfx"));
        // The non-ASCII character checks that string text survives the round trip intact.
        Assert.Equal("key-ü", WindowsDataProtection.UnprotectString(
            WindowsDataProtection.ProtectString("key-ü", "signaling-device-key|123456789"), "signaling-device-key|123456789"));
        if (OperatingSystem.IsWindows())
        {
            // DPAPI binds the purpose; off Windows the bytes pass through unchanged.
            Assert.NotEqual(data, protectedBytes);
            Assert.ThrowsAny<CryptographicException>(() => WindowsDataProtection.UnprotectBytes(protectedBytes, "other"));
        }
    }

    [Fact]
    public void SignalingIdentityKeepsItsKeyThroughTheStore()
    {
        SignalingIdentityStore.Save(new SignalingIdentity { DeviceId = "123 456 789", DeviceKey = "secret-key", DeviceName = "PC" });

        var loaded = SignalingIdentityStore.TryLoad();
        // The identity file is removed before asserting, so a failed assert does not leave it for
        // other tests.
        File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "signaling.identity.json"));

        // The id saved with spaces comes back as nine bare digits.
        Assert.Equal(("123456789", "secret-key"), (loaded?.DeviceId, loaded?.DeviceKey));
    }
}
