/*
 * Manages this device's self-signed TLS certificate, the pinned certificate fingerprints of peer
 * devices, and two small diagnostic logs. GetOrCreateDeviceCertificate migrates a
 * password-protected PFX into a file protected by WindowsDataProtection, reuses that file if it
 * passes a key probe, and otherwise generates a new RSA certificate; every successful path returns
 * an instance loaded from the protected file. CheckPeer compares a certificate's SHA-256
 * fingerprint with the one stored for a digit-normalized device ID, and TrustPeer records a
 * fingerprint. Both do their read of trusted-peers.json under TrustLock. BuildChannelBinding
 * hashes both fingerprints in a fixed order. The diagnostic writers swallow their own errors.
 */
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;

namespace IXVEZA.Services;

public static class TlsSecurityService
{
    private const string LegacyPfxPassword = "IXVEZA-LOCAL-DEVICE-CERT-V1";
    /// <summary>
    /// Unlike the signaling key's purpose string, this one is not combined with the device ID.
    /// </summary>
    private const string CertificateDpapiPurpose = "device-certificate-pfx";

    private static string SecurityFolder => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA", "security");

    private static string ProtectedCertificatePath => Path.Combine(SecurityFolder, "device-certificate.dpapi");
    private static string LegacyCertificatePath => Path.Combine(SecurityFolder, "device-certificate.pfx");
    private static string TrustedPeersPath => Path.Combine(SecurityFolder, "trusted-peers.json");
    /// <summary>
    /// TrustLock serializes the load-modify-save of the trusted-peers file within this process, and
    /// HandshakeLogLock does the same for rotating and appending to the handshake log.
    /// </summary>
    private static readonly object TrustLock = new();
    private static readonly object HandshakeLogLock = new();

    public static X509Certificate2 GetOrCreateDeviceCertificate(string deviceId)
    {
        Directory.CreateDirectory(SecurityFolder);
        // The raw deviceId goes into the subject, and the reuse check demands a case-insensitive
        // exact match, so a different ID forces a new certificate.
        var expectedSubject = $"CN=IXVEZA-{deviceId}";

        // Bir önceki sürümde PFX parolası uygulamaya gömülü olduğu için sızmış kabul edilir.
        if (File.Exists(LegacyCertificatePath))
        {
            try
            {
                using var legacy = X509CertificateLoader.LoadPkcs12FromFile(
                    LegacyCertificatePath,
                    LegacyPfxPassword,
                    X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                // A usable legacy certificate is re-saved in protected form, its file is deleted,
                // and the protected copy is returned.
                if (IsReusableLocalCertificate(legacy, expectedSubject))
                {
                    SaveProtectedCertificate(legacy);
                    TryDelete(LegacyCertificatePath);
                    return LoadProtectedCertificate();
                }
                // The legacy file is removed even when it is unusable, so the migration is
                // attempted at most once per file.
                TryDelete(LegacyCertificatePath);
            }
            catch (Exception ex)
            {
                WriteTlsDiagnostic("legacy-certificate-migration", ex);
                TryDelete(LegacyCertificatePath);
            }
        }

        // An existing protected certificate is reused only if it passes the same checks; otherwise
        // it is disposed and deleted, and control falls through to generation.
        if (File.Exists(ProtectedCertificatePath))
        {
            try
            {
                var certificate = LoadProtectedCertificate();
                if (IsReusableLocalCertificate(certificate, expectedSubject))
                {
                    return certificate;
                }
                // Disposed before deleting the file, since this instance is not returned.
                certificate.Dispose();
                TryDelete(ProtectedCertificatePath);
            }
            catch (Exception ex)
            {
                WriteTlsDiagnostic("protected-certificate-load", ex);
                TryDelete(ProtectedCertificatePath);
            }
        }

        // 3072-bit RSA, signed with SHA-256 and PKCS#1 padding; the key object is disposed when
        // the method ends, after the certificate has been exported.
        using var rsa = RSA.Create(3072);
        var certificateRequest = new CertificateRequest(
            expectedSubject,
            rsa,
            HashAlgorithmName.SHA256,
            RSASignaturePadding.Pkcs1);

        // Marks the certificate as not a CA, in a critical extension.
        certificateRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
        certificateRequest.CertificateExtensions.Add(
            new X509KeyUsageExtension(
                X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment,
                critical: true));

        // Both server and client authentication are listed, so the same certificate can serve
        // either side of a handshake.
        var enhancedKeyUsage = new OidCollection
        {
            new("1.3.6.1.5.5.7.3.1"), // server authentication
            new("1.3.6.1.5.5.7.3.2")  // client authentication
        };
        certificateRequest.CertificateExtensions.Add(
            new X509EnhancedKeyUsageExtension(enhancedKeyUsage, false));

        certificateRequest.CertificateExtensions.Add(
            new X509SubjectKeyIdentifierExtension(certificateRequest.PublicKey, false));

        // Backdated by one day to tolerate clock differences and valid for ten years; the reuse
        // check rejects it once fewer than 30 days remain, which triggers regeneration.
        var validFrom = DateTimeOffset.UtcNow.AddDays(-1);
        var validTo = DateTimeOffset.UtcNow.AddYears(10);
        using var generated = certificateRequest.CreateSelfSigned(validFrom, validTo);
        SaveProtectedCertificate(generated);
        // The certificate is reloaded from the protected file so that the caller gets the same
        // instance kind later runs will load. It is then checked again, and a failed probe throws.
        var protectedCertificate = LoadProtectedCertificate();
        if (!IsReusableLocalCertificate(protectedCertificate, expectedSubject))
        {
            protectedCertificate.Dispose();
            throw new CryptographicException("IXVEZA device certificate private key could not be prepared for TLS.");
        }
        return protectedCertificate;
    }

    /// <summary>
    /// A certificate is reusable only if it has a private key, more than 30 days of validity left,
    /// the expected subject, and a private key that can sign a fixed hash that the public key then
    /// verifies. For example, a certificate expiring in 20 days returns false and is replaced.
    /// </summary>
    private static bool IsReusableLocalCertificate(X509Certificate2 certificate, string expectedSubject)
    {
        if (!certificate.HasPrivateKey
            || certificate.NotAfter.ToUniversalTime() <= DateTime.UtcNow.AddDays(30)
            || !string.Equals(certificate.Subject, expectedSubject, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        try
        {
            // The input is a fixed hash; only whether the sign-and-verify round trip succeeds
            // matters.
            var challenge = SHA256.HashData(Encoding.UTF8.GetBytes("IXVEZA-MTLS-KEY-PROBE-V1"));
            using var rsa = certificate.GetRSAPrivateKey();
            if (rsa is not null)
            {
                var signature = rsa.SignHash(challenge, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using var rsaPublic = certificate.GetRSAPublicKey();
                return rsaPublic is not null &&
                       rsaPublic.VerifyHash(challenge, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }

            using var ecdsa = certificate.GetECDsaPrivateKey();
            if (ecdsa is not null)
            {
                var signature = ecdsa.SignHash(challenge);
                using var ecdsaPublic = certificate.GetECDsaPublicKey();
                return ecdsaPublic is not null && ecdsaPublic.VerifyHash(challenge, signature);
            }

            // Keys other than RSA or ECDSA are treated as not reusable.
            return false;
        }
        catch (Exception ex)
        {
            WriteTlsDiagnostic("private-key-probe", ex);
            return false;
        }
    }

    private static void SaveProtectedCertificate(X509Certificate2 certificate)
    {
        byte[]? pfx = null;
        byte[]? protectedBytes = null;
        try
        {
            // Exported with an empty password; only the output of WindowsDataProtection reaches
            // disk, written to .tmp and then moved over the target.
            pfx = certificate.Export(X509ContentType.Pfx, string.Empty);
            protectedBytes = WindowsDataProtection.ProtectBytes(pfx, CertificateDpapiPurpose);
            var temp = ProtectedCertificatePath + ".tmp";
            File.WriteAllBytes(temp, protectedBytes);
            File.Move(temp, ProtectedCertificatePath, true);
        }
        finally
        {
            // Both buffers are zeroed in finally, so they are cleared even when the protect or
            // write step throws.
            if (pfx is not null) CryptographicOperations.ZeroMemory(pfx);
            if (protectedBytes is not null) CryptographicOperations.ZeroMemory(protectedBytes);
        }
    }

    /// <summary>
    /// Throws if the file is missing or cannot be unprotected. Callers catch this for an existing
    /// file, but not after a fresh generation.
    /// </summary>
    private static X509Certificate2 LoadProtectedCertificate()
    {
        var protectedBytes = File.ReadAllBytes(ProtectedCertificatePath);
        byte[]? pfx = null;
        try
        {
            pfx = WindowsDataProtection.UnprotectBytes(protectedBytes, CertificateDpapiPurpose);
            return X509CertificateLoader.LoadPkcs12(
                pfx,
                string.Empty,
                X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
        }
        finally
        {
            CryptographicOperations.ZeroMemory(protectedBytes);
            if (pfx is not null) CryptographicOperations.ZeroMemory(pfx);
        }
    }

    /// <summary>
    /// Appends a timestamped line to connection-handshake.log. When the log is over 524,288 bytes
    /// (512 KiB), it is first moved to .previous, replacing any earlier one, so at most two files
    /// exist. All errors are ignored.
    /// </summary>
    public static void TraceHandshake(string role, string transport, string stage)
    {
        try
        {
            var folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "IXVEZA", "diagnostics");
            Directory.CreateDirectory(folder);
            var log = Path.Combine(folder, "connection-handshake.log");
            var line = $"{DateTimeOffset.Now:O} | role={role} | transport={transport} | stage={stage}{Environment.NewLine}";
            lock (HandshakeLogLock)
            {
                if (File.Exists(log) && new FileInfo(log).Length > 524_288)
                {
                    File.Move(log, log + ".previous", true);
                }
                File.AppendAllText(log, line);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Overwrites tls-last-error.txt, so only the latest failure is kept: its stage, exception type
    /// and message, with no stack trace.
    /// </summary>
    public static void WriteTlsDiagnostic(string stage, Exception ex)
    {
        try
        {
            Directory.CreateDirectory(SecurityFolder);
            var path = Path.Combine(SecurityFolder, "tls-last-error.txt");
            var content =
                $"UTC: {DateTime.UtcNow:O}{Environment.NewLine}" +
                $"Stage: {stage}{Environment.NewLine}" +
                $"Type: {ex.GetType().FullName}{Environment.NewLine}" +
                $"Message: {ex.Message}{Environment.NewLine}";
            File.WriteAllText(path, content);
        }
        catch
        {
            // Tanılama kaydı güvenlik akışını bozmayacak kadar yan etkisiz tutulur.
        }
    }

    public static void ClearTlsDiagnostic()
    {
        try
        {
            var path = Path.Combine(SecurityFolder, "tls-last-error.txt");
            if (File.Exists(path)) File.Delete(path);
        }
        catch
        {
            // Temizleme başarısız olursa kimlik doğrulama sonucu yine de geçerlidir.
        }
    }

    private static void TryDelete(string path)
    {
        try { if (File.Exists(path)) File.Delete(path); }
        catch { }
    }

    /// <summary>
    /// Only the validity dates and the key type are examined. NotBefore may be up to 5 minutes in
    /// the future to allow for clock skew, the certificate must not be expired, and it must carry
    /// an RSA or ECDSA public key. Null or any exception gives false.
    /// </summary>
    public static bool IsCertificateStructurallyAcceptable(X509Certificate? certificate)
    {
        if (certificate is null) return false;
        try
        {
            // Rebuilt from the raw DER bytes so that the X509Certificate2 date and key accessors
            // are available for the base-type input.
            using var cert = X509CertificateLoader.LoadCertificate(certificate.GetRawCertData());
            var now = DateTime.UtcNow;
            if (cert.NotBefore.ToUniversalTime() > now.AddMinutes(5) ||
                cert.NotAfter.ToUniversalTime() < now)
                return false;

            using var rsa = cert.GetRSAPublicKey();
            using var ecdsa = cert.GetECDsaPublicKey();
            return rsa is not null || ecdsa is not null;
        }
        catch { return false; }
    }

    /// <summary>
    /// Throws AuthenticationException when the peer sent no certificate; otherwise it returns a new
    /// instance built from the raw bytes, which the caller owns and disposes.
    /// </summary>
    public static X509Certificate2 RequireRemoteCertificate(SslStream sslStream)
    {
        if (sslStream.RemoteCertificate is null)
            throw new AuthenticationException("Karşı cihaz TLS sertifikası göndermedi.");

        return X509CertificateLoader.LoadCertificate(
            sslStream.RemoteCertificate.GetRawCertData());
    }

    /// <summary>
    /// Uppercase hex of SHA-256 over the DER encoding, always 64 characters, and compared
    /// case-insensitively by CheckPeer.
    /// </summary>
    public static string GetFingerprint(X509Certificate2 certificate)
        => Convert.ToHexString(SHA256.HashData(certificate.RawData));

    /// <summary>
    /// Client fingerprint first, then server, so both ends must pass the certificates in the same
    /// roles to get the same 32-byte token; swapping them gives a different result.
    /// </summary>
    public static byte[] BuildChannelBinding(X509Certificate2 clientCertificate, X509Certificate2 serverCertificate)
    {
        // Sıra sabit ve yönlü. Farklı cihaz çiftlerinde farklı token üretilir.
        var material = "IXVEZA-TLS-BINDING-V1\n"
            + GetFingerprint(clientCertificate) + "\n"
            + GetFingerprint(serverCertificate);
        return SHA256.HashData(Encoding.UTF8.GetBytes(material));
    }

    /// <summary>
    /// An ID with no digits returns Mismatch. An ID with no stored entry returns FirstSeen. An
    /// equal fingerprint returns Trusted, and a different one returns Mismatch.
    /// </summary>
    public static PeerTrustState CheckPeer(string deviceId, X509Certificate2 certificate)
    {
        var normalizedId = NormalizeDeviceId(deviceId);
        if (normalizedId.Length == 0) return PeerTrustState.Mismatch;

        var fingerprint = GetFingerprint(certificate);
        lock (TrustLock)
        {
            var peers = LoadTrustedPeers();
            if (!peers.TryGetValue(normalizedId, out var trusted)) return PeerTrustState.FirstSeen;
            return string.Equals(trusted, fingerprint, StringComparison.OrdinalIgnoreCase)
                ? PeerTrustState.Trusted
                : PeerTrustState.Mismatch;
        }
    }

    /// <summary>
    /// Overwrites any fingerprint already stored for the ID, so calling it after a Mismatch
    /// replaces the pinned value.
    /// </summary>
    public static void TrustPeer(string deviceId, X509Certificate2 certificate)
    {
        var normalizedId = NormalizeDeviceId(deviceId);
        if (normalizedId.Length == 0)
            throw new InvalidOperationException("Geçersiz IXVEZA cihaz kimliği.");

        var fingerprint = GetFingerprint(certificate);
        lock (TrustLock)
        {
            var peers = LoadTrustedPeers();
            peers[normalizedId] = fingerprint;
            SaveTrustedPeers(peers);
        }
    }

    /// <summary>
    /// A missing or malformed file yields an empty map, so every peer reads as FirstSeen. The
    /// next TrustPeer then writes a file holding only its own entry. An unreadable file throws.
    /// </summary>
    private static Dictionary<string, string> LoadTrustedPeers()
    {
        try
        {
            if (!File.Exists(TrustedPeersPath))
                return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            var json = File.ReadAllText(TrustedPeersPath);
            // The deserialized dictionary is copied into one with case-insensitive keys to match
            // how lookups are done.
            var peers = JsonSerializer.Deserialize<Dictionary<string, string>>(json);
            return peers is null
                ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(peers, StringComparer.OrdinalIgnoreCase);
        }
        catch (JsonException)
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Writes to .tmp and then moves over the target, so a failed write leaves the previous peer
    /// list intact.
    /// </summary>
    private static void SaveTrustedPeers(Dictionary<string, string> peers)
    {
        Directory.CreateDirectory(SecurityFolder);
        var temp = TrustedPeersPath + ".tmp";
        var json = JsonSerializer.Serialize(peers, new JsonSerializerOptions { WriteIndented = true });
        File.WriteAllText(temp, json);
        File.Move(temp, TrustedPeersPath, true);
    }

    /// <summary>
    /// Same digit-only normalization as the signaling store, so IDs match across both files; for
    /// example, "123 456 789" becomes "123456789".
    /// </summary>
    private static string NormalizeDeviceId(string? value) => new((value ?? "").Where(char.IsDigit).ToArray());
}
