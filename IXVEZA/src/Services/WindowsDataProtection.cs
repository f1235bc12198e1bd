using System.Security.Cryptography;
using System.Text;

namespace IXVEZA.Services;

/// <summary>
/// DPAPI for the current user, with the purpose as extra entropy, so data protected for one
/// purpose cannot be read back under another. DPAPI exists only on Windows; elsewhere (where the
/// product does not ship, but its networking code runs under tests) the bytes pass through
/// unprotected.
/// </summary>
public static class WindowsDataProtection
{
    public static byte[] ProtectBytes(byte[] data, string purpose) =>
        OperatingSystem.IsWindows()
            ? ProtectedData.Protect(data, Encoding.UTF8.GetBytes(purpose), DataProtectionScope.CurrentUser)
            : data.ToArray();

    public static byte[] UnprotectBytes(byte[] data, string purpose) =>
        OperatingSystem.IsWindows()
            ? ProtectedData.Unprotect(data, Encoding.UTF8.GetBytes(purpose), DataProtectionScope.CurrentUser)
            : data.ToArray();

    public static string ProtectString(string value, string purpose) =>
        Convert.ToBase64String(ProtectBytes(Encoding.UTF8.GetBytes(value), purpose));

    public static string UnprotectString(string protectedValue, string purpose) =>
        Encoding.UTF8.GetString(UnprotectBytes(Convert.FromBase64String(protectedValue), purpose));
}
