/*
 * Checks a recovery request: the source id must equal the expected 9-character id, and both
 * 44-character Base64 tokens must decode to exactly 32 bytes. The bytes are then compared in
 * constant time.
 */
using System.Security.Cryptography;

namespace IXVEZA.Networking;

public static class RecoveryCredential
{
    public static bool Matches(
        string expectedId,
        string expectedToken,
        string sourceId,
        string token)
    {
        if (expectedId.Length != 9 || sourceId != expectedId ||
            expectedToken.Length != 44 || token.Length != 44) return false;
        Span<byte> expected = stackalloc byte[32];
        Span<byte> actual = stackalloc byte[32];
        return Convert.TryFromBase64String(expectedToken, expected, out int first) && first == 32 &&
            Convert.TryFromBase64String(token, actual, out int second) && second == 32 &&
            CryptographicOperations.FixedTimeEquals(expected, actual);
    }
}
