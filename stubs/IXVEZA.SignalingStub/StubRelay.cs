// Stand-in for the outside IXVEZA relay: a TLS listener on 127.0.0.1 with a self-signed
// certificate made at start. Each client sends one line "IXVEZA/2 <token>", gets "OK" or
// "ERR <code>", and the two connections that present the same token are piped to each other.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace IXVEZA.SignalingStub;

public sealed class StubRelay : IDisposable
{
    public const string Protocol = "IXVEZA/2";
    private static readonly TimeSpan TokenLifetime = TimeSpan.FromSeconds(60);

    private readonly TcpListener _listener;
    private readonly CancellationTokenSource _cts = new();
    private readonly Dictionary<string, Slot> _slots = new(StringComparer.Ordinal);

    private sealed class Slot
    {
        public DateTimeOffset ExpiresAt { get; init; }
        public SslStream? Waiting { get; set; }
        public TaskCompletionSource Done { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
    }

    public StubRelay(int port)
    {
        Certificate = CreateCertificate();
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = AcceptLoopAsync();
    }

    public string Host => "127.0.0.1";
    public int Port { get; }
    public X509Certificate2 Certificate { get; }

    /// <summary>
    /// A fresh random token that two connections may present within the token lifetime.
    /// </summary>
    public string IssueToken()
    {
        var token = Base64Url(RandomNumberGenerator.GetBytes(32));
        lock (_slots) _slots[token] = new Slot { ExpiresAt = DateTimeOffset.UtcNow + TokenLifetime };
        return token;
    }

    private async Task AcceptLoopAsync()
    {
        while (!_cts.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(_cts.Token); }
            catch { return; }
            _ = HandleAsync(client);
        }
    }

    private async Task HandleAsync(TcpClient client)
    {
        var tls = new SslStream(client.GetStream(), false);
        try
        {
            using var handshake = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
            handshake.CancelAfter(TimeSpan.FromSeconds(10));
            await tls.AuthenticateAsServerAsync(new SslServerAuthenticationOptions
            {
                ServerCertificate = Certificate,
                EnabledSslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13
            }, handshake.Token);
            var parts = (await ReadLineAsync(tls, handshake.Token)).Split(' ');
            if (parts.Length != 2 || parts[0] != Protocol || parts[1].Length == 0)
            {
                await WriteLineAsync(tls, "ERR bad_request");
                return;
            }

            var token = parts[1];
            Slot? slot;
            SslStream? partner = null;
            lock (_slots)
            {
                if (_slots.TryGetValue(token, out slot) && slot.ExpiresAt > DateTimeOffset.UtcNow)
                {
                    partner = slot.Waiting;
                    if (partner is null) slot.Waiting = tls;
                    else _slots.Remove(token);
                }
                else
                {
                    slot = null;
                }
            }
            if (slot is null)
            {
                await WriteLineAsync(tls, "ERR unknown_token");
                return;
            }

            await WriteLineAsync(tls, "OK");
            if (partner is null)
            {
                // First of the pair: wait for the second. The pipe, run by the second, closes
                // both; an unpaired token is given up when it expires.
                var expiry = Task.Delay(slot.ExpiresAt - DateTimeOffset.UtcNow, _cts.Token);
                if (await Task.WhenAny(slot.Done.Task, expiry) != slot.Done.Task)
                {
                    bool unpaired;
                    lock (_slots)
                    {
                        unpaired = _slots.TryGetValue(token, out var current) && current == slot;
                        if (unpaired) _slots.Remove(token);
                    }
                    if (!unpaired) await slot.Done.Task;
                }
                return;
            }

            // Second of the pair: pipe both ways until either side closes.
            try
            {
                await Task.WhenAny(tls.CopyToAsync(partner, _cts.Token), partner.CopyToAsync(tls, _cts.Token));
            }
            finally
            {
                partner.Dispose();
                slot.Done.TrySetResult();
            }
        }
        catch
        {
        }
        finally
        {
            tls.Dispose();
            client.Dispose();
        }
    }

    private static async Task<string> ReadLineAsync(Stream stream, CancellationToken cancellationToken)
    {
        // One byte at a time, so nothing after the newline is taken from the stream.
        var line = new List<byte>();
        var one = new byte[1];
        while (line.Count < 1024)
        {
            if (await stream.ReadAsync(one, cancellationToken) == 0) break;
            if (one[0] == (byte)'\n') break;
            line.Add(one[0]);
        }
        return Encoding.ASCII.GetString(line.ToArray()).TrimEnd('\r');
    }

    private static async Task WriteLineAsync(Stream stream, string line)
    {
        await stream.WriteAsync(Encoding.ASCII.GetBytes(line + "\n"));
        await stream.FlushAsync();
    }

    private static X509Certificate2 CreateCertificate()
    {
        using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        // A subject of its own, so that certificates of several runs trusted side by side never
        // stand for each other as issuers.
        var request = new CertificateRequest("CN=localhost, OU=" + Guid.NewGuid().ToString("N"), key, HashAlgorithmName.SHA256);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName("localhost");
        names.AddIpAddress(IPAddress.Loopback);
        names.AddIpAddress(IPAddress.IPv6Loopback);
        request.CertificateExtensions.Add(names.Build());
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
            new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddDays(7));
        // A PKCS#12 round trip gives a certificate whose key SslStream can use on every platform.
        return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pkcs12), null);
    }

    internal static string Base64Url(byte[] bytes) =>
        Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    public void Dispose()
    {
        _cts.Cancel();
        _listener.Stop();
        Certificate.Dispose();
    }
}
