/*
 * Turns passwords into PBKDF2-HMAC-SHA256 keys with a random 16-byte salt and checks them by
 * challenge-response. The proof is an HMAC-SHA256, keyed with the derived key, of the challenge
 * optionally followed by TLS channel-binding bytes; the verifier recomputes it and compares in
 * fixed time. FromSettings rebuilds the stored permanent credential from Base64 settings.
 */
using System.Security.Cryptography;
using System.Text;

namespace IXVEZA.Services;

public sealed class PasswordCredential
{
    public string Id { get; init; } = "";
    public byte[] Salt { get; init; } = [];
    public byte[] Key { get; init; } = [];
    /// <summary>
    /// Kept with the key so it can be re-derived from a password using the same count.
    /// </summary>
    public int Iterations { get; init; } = 180_000;
}

public static class PasswordAuthService
{
    public static PasswordCredential CreateCredential(string id, string password, int iterations = 180_000)
    {
        var salt = RandomNumberGenerator.GetBytes(16);
        return new PasswordCredential { Id = id, Salt = salt, Key = DeriveKey(password, salt, iterations), Iterations = iterations };
    }

    public static PasswordCredential? FromSettings(AppSettings settings)
    {
        // Disabled or blank settings give null, as does invalid Base64 through the catch below.
        if (!settings.PermanentPasswordEnabled ||
            string.IsNullOrWhiteSpace(settings.PermanentPasswordSaltBase64) ||
            string.IsNullOrWhiteSpace(settings.PermanentPasswordHashBase64))
            return null;
        try
        {
            return new PasswordCredential
            {
                Id = "permanent",
                Salt = Convert.FromBase64String(settings.PermanentPasswordSaltBase64),
                Key = Convert.FromBase64String(settings.PermanentPasswordHashBase64),
                Iterations = settings.PermanentPasswordIterations
            };
        }
        catch { return null; }
    }

    // PBKDF2-HMAC-SHA256, 32-byte derived key. The remote side only receives a proof.
    // https://learn.microsoft.com/dotnet/standard/security/cryptographic-best-practices
    public static byte[] DeriveKey(string password, byte[] salt, int iterations) =>
        Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, iterations, HashAlgorithmName.SHA256, 32);

    public static byte[] CreateProof(byte[] key, byte[] challenge, byte[]? tlsChannelBinding = null)
    {
        using var hmac = new HMACSHA256(key);
        if (tlsChannelBinding is null || tlsChannelBinding.Length == 0)
            return hmac.ComputeHash(challenge);
        // With binding, the message is the challenge then the binding: a 32-byte challenge and
        // 32-byte binding make 64 bytes. Either way the proof is 32 bytes.
        var message = new byte[challenge.Length + tlsChannelBinding.Length];
        Buffer.BlockCopy(challenge, 0, message, 0, challenge.Length);
        Buffer.BlockCopy(tlsChannelBinding, 0, message, challenge.Length, tlsChannelBinding.Length);
        return hmac.ComputeHash(message);
    }

    public static bool VerifyProof(PasswordCredential credential, byte[] challenge, byte[] proof, byte[]? tlsChannelBinding = null)
    {
        var expected = CreateProof(credential.Key, challenge, tlsChannelBinding);
        // FixedTimeEquals also returns false when lengths differ, so a truncated proof fails.
        return CryptographicOperations.FixedTimeEquals(expected, proof);
    }
}
