using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using IXVEZA.Networking;

namespace IXVEZA.Services;

/// <summary>
/// An error answered by the signaling API ({"error":code,"message":…}); a network failure has
/// the code "api_unreachable".
/// </summary>
public sealed class SignalingApiException : Exception
{
    public SignalingApiException(string message, string code) : base(message)
    {
        Code = code;
    }

    public string Code { get; }
}

public sealed class RelayAssignment
{
    public string RelayId { get; set; } = "";
    public string Host { get; set; } = "";
    public int Port { get; set; }
    public string Protocol { get; set; } = "";
    public string Token { get; set; } = "";

    /// <summary>
    /// The RelaySelectionResult rule with the token added; a blank protocol counts as IXVEZA/2,
    /// as the callers show it.
    /// </summary>
    public bool IsValid => !string.IsNullOrWhiteSpace(Host)
        && Port is >= 1 and <= 65535
        && !string.IsNullOrWhiteSpace(Token)
        && (string.IsNullOrWhiteSpace(Protocol) || string.Equals(Protocol.Trim(), "IXVEZA/2", StringComparison.OrdinalIgnoreCase));
}

public sealed class PendingConnectionRequest
{
    public string RequestId { get; set; } = "";
    public string SourceDeviceId { get; set; } = "";
}

public sealed class ConnectionRequestTicket
{
    public string RequestId { get; set; } = "";
    public string TargetDeviceName { get; set; } = "";
}

/// <summary>
/// Status is "pending", "accepted", "rejected" or "expired"; Relay is set once accepted.
/// </summary>
public sealed class ConnectionDecision
{
    public string Status { get; set; } = "";
    public RelayAssignment? Relay { get; set; }
}

/// <summary>
/// Client of the signaling HTTP API under RelayClientSettings.ApiBaseUrl (snake_case JSON): the
/// server-issued device identity, presence heartbeats, connection requests by ID with their relay
/// assignments, an event long poll for incoming requests, and the IPv6 peer-to-peer directory.
/// Device calls carry X-Device-Id and the device key as a bearer token.
/// </summary>
public sealed class SignalingClient : IAsyncDisposable
{
    private static readonly TimeSpan HeartbeatInterval = TimeSpan.FromSeconds(10);
    private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(2);
    private const int LongPollSeconds = 20;

    private readonly RelayClientSettings _settings;
    private readonly string _deviceName;
    private readonly CancellationTokenSource _lifetime = new();
    private readonly SemaphoreSlim _registration = new(1, 1);
    private Transport _transport = new();
    private Task? _loops;
    private int _loopsStarted;
    private int _apiReachable;

    private sealed class Transport
    {
        // Long polls wait up to 20 s on the server, so the client allows more than that.
        public HttpClient Http { get; } = new() { Timeout = TimeSpan.FromSeconds(45) };
        public CancellationTokenSource Reset { get; } = new();
    }

    public SignalingClient(RelayClientSettings settings, string deviceName)
    {
        _settings = settings;
        _deviceName = deviceName ?? "";
    }

    public SignalingIdentity? Identity { get; private set; }
    public string LastError { get; private set; } = "";
    public bool IsApiReachable => Volatile.Read(ref _apiReachable) == 1;

    public event Action<bool>? ConnectivityChanged;
    /// <summary>
    /// Raised when the background loop registers the device anew (first registration after a
    /// failed start, or after the server rejected the stored key).
    /// </summary>
    public event Action<SignalingIdentity>? IdentityChanged;
    public event Func<PendingConnectionRequest, Task>? PendingConnectionReceived;
    public Func<Ipv6P2pAdvertisement?>? Ipv6P2pAdvertisementProvider { get; set; }

    /// <summary>
    /// Uses the stored identity when the server still accepts it, else registers and stores the
    /// issued one. Returns null and sets LastError on failure.
    /// </summary>
    public async Task<SignalingIdentity?> InitializeAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var identity = await EstablishIdentityAsync(cancellationToken);
            LastError = "";
            return identity;
        }
        catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
        {
            LastError = ex.Message;
            return null;
        }
    }

    private async Task<SignalingIdentity> EstablishIdentityAsync(CancellationToken cancellationToken)
    {
        await _registration.WaitAsync(cancellationToken);
        try
        {
            if (Identity != null) return Identity;
            var stored = SignalingIdentityStore.TryLoad();
            if (stored != null)
            {
                try
                {
                    await HeartbeatAsync(stored, cancellationToken);
                    Identity = stored;
                    return stored;
                }
                catch (SignalingApiException ex) when (ex.Code == "device_unauthorized")
                {
                }
            }

            var root = await SendAsync(HttpMethod.Post, "/devices/register", new { device_name = _deviceName }, null, cancellationToken);
            var issued = new SignalingIdentity
            {
                DeviceId = GetString(root, "device_id"),
                DeviceKey = GetString(root, "device_key"),
                DeviceName = GetString(root, "device_name")
            };
            // Save refuses an ID without nine digits or a blank key.
            SignalingIdentityStore.Save(issued);
            Identity = issued;
            return issued;
        }
        finally
        {
            _registration.Release();
        }
    }

    /// <summary>
    /// Starts the heartbeat loop and the event long poll once; later calls do nothing.
    /// </summary>
    public void StartBackgroundLoops()
    {
        if (Interlocked.Exchange(ref _loopsStarted, 1) != 0 || _lifetime.IsCancellationRequested) return;
        var token = _lifetime.Token;
        _loops = Task.WhenAll(Task.Run(() => HeartbeatLoopAsync(token)), Task.Run(() => EventLoopAsync(token)));
    }

    /// <summary>
    /// Cancels the calls in flight and replaces the HTTP client, so that new sockets take the
    /// current network path. The loops and the cancelled calls carry on over the new client.
    /// </summary>
    public void ResetNetworkTransport()
    {
        if (_lifetime.IsCancellationRequested) return;
        var old = Interlocked.Exchange(ref _transport, new Transport());
        old.Reset.Cancel();
        old.Http.Dispose();
    }

    public async Task<ConnectionRequestTicket> RequestConnectionAsync(string targetDeviceId, CancellationToken cancellationToken = default)
    {
        var root = await SendAsync(HttpMethod.Post, "/connections", new { target_device_id = targetDeviceId },
            RequireIdentity(), cancellationToken);
        return new ConnectionRequestTicket
        {
            RequestId = GetString(root, "request_id"),
            TargetDeviceName = GetString(root, "target_device_name")
        };
    }

    /// <summary>
    /// Polls until the request leaves "pending" or the timeout passes; then the last status seen
    /// is returned.
    /// </summary>
    public Task<ConnectionDecision> WaitForDecisionAsync(string requestId, TimeSpan timeout, CancellationToken cancellationToken = default) =>
        PollConnectionAsync(requestId, timeout, decision => decision.Status != "pending", cancellationToken);

    /// <summary>
    /// Polls until the request carries a valid relay, ends without one, or the timeout passes.
    /// </summary>
    public Task<ConnectionDecision> WaitForRelayAssignmentAsync(string requestId, TimeSpan timeout, CancellationToken cancellationToken = default) =>
        PollConnectionAsync(requestId, timeout,
            decision => decision.Relay?.IsValid == true || decision.Status is "rejected" or "expired", cancellationToken);

    public async Task<ConnectionDecision> RespondToConnectionAsync(string requestId, bool accept, CancellationToken cancellationToken = default)
    {
        var root = await SendAsync(HttpMethod.Post, "/connections/" + Uri.EscapeDataString(requestId) + "/respond",
            new { accept }, RequireIdentity(), cancellationToken);
        return ReadDecision(root);
    }

    /// <summary>
    /// Asks the directory for the target's IPv6 address and connects there with the ticket. Returns
    /// null when the directory has no usable candidate, so the caller goes on to the relay.
    /// </summary>
    public async Task<ConnectResult?> TryIpv6P2pAsync(ConnectionHost host, string targetDeviceId, string mode, string password,
        CancellationToken cancellationToken = default, string relaySessionToken = "")
    {
        var identity = Identity;
        if (identity == null) return null;
        Ipv6P2pCandidate? candidate;
        try
        {
            var root = await SendAsync(HttpMethod.Post, "/p2p/ipv6/candidate", new
            {
                target_device_id = targetDeviceId,
                source_certificate_sha256 = host.DeviceCertificateSha256
            }, identity, cancellationToken);
            candidate = Ipv6P2pDirectory.ParseCandidate(root, targetDeviceId, DateTimeOffset.UtcNow);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            return null;
        }
        if (candidate == null) return null;

        return await host.ConnectAsync(candidate.Address.ToString(), candidate.Port, targetDeviceId, mode, password,
            cancellationToken, classifyDirectFailure: true, recoveryToken: relaySessionToken,
            expectedCertificateSha256: candidate.CertificateSha256, ipv6P2pTicket: candidate.Ticket);
    }

    /// <summary>
    /// The directory consumes the ticket; any failure counts as an invalid ticket.
    /// </summary>
    public async Task<bool> ValidateIpv6P2pTicketAsync(string ticket, string sourceDeviceId, string targetDeviceId,
        string sourceCertificateSha256, string targetCertificateSha256, CancellationToken cancellationToken)
    {
        try
        {
            var root = await SendAsync(HttpMethod.Post, "/p2p/ipv6/validate", new
            {
                ticket,
                source_device_id = sourceDeviceId,
                target_device_id = targetDeviceId,
                source_certificate_sha256 = sourceCertificateSha256,
                target_certificate_sha256 = targetCertificateSha256
            }, RequireIdentity(), cancellationToken);
            return root.ValueKind == JsonValueKind.Object && root.TryGetProperty("valid", out var valid)
                && valid.ValueKind == JsonValueKind.True;
        }
        catch
        {
            return false;
        }
    }

    public async ValueTask DisposeAsync()
    {
        if (_lifetime.IsCancellationRequested) return;
        _lifetime.Cancel();
        if (_loops != null)
        {
            try { await _loops; }
            catch { }
        }
        _transport.Reset.Cancel();
        _transport.Http.Dispose();
    }

    private async Task HeartbeatLoopAsync(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                var identity = Identity;
                if (identity == null)
                {
                    IdentityChanged?.Invoke(await EstablishIdentityAsync(token));
                }
                else if (_settings.HeartbeatEnabled)
                {
                    try
                    {
                        await HeartbeatAsync(identity, token);
                    }
                    catch (SignalingApiException ex) when (ex.Code == "device_unauthorized")
                    {
                        // The server no longer knows this key: register again at once.
                        if (ReferenceEquals(Identity, identity)) Identity = null;
                        continue;
                    }
                }
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                break;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
            }
            await PauseAsync(HeartbeatInterval, token);
        }
    }

    private async Task EventLoopAsync(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            var identity = Identity;
            if (identity == null)
            {
                await PauseAsync(RetryDelay, token);
                continue;
            }
            try
            {
                var root = await SendAsync(HttpMethod.Get, "/devices/events?wait=" + LongPollSeconds, null, identity, token);
                if (root.ValueKind != JsonValueKind.Object || !root.TryGetProperty("events", out var events) ||
                    events.ValueKind != JsonValueKind.Array) continue;
                foreach (var item in events.EnumerateArray())
                {
                    if (GetString(item, "type") != "CONNECT_REQUEST" || PendingConnectionReceived is not { } handlers) continue;
                    var request = new PendingConnectionRequest
                    {
                        RequestId = GetString(item, "request_id"),
                        SourceDeviceId = GetString(item, "source_device_id")
                    };
                    foreach (Func<PendingConnectionRequest, Task> handler in handlers.GetInvocationList())
                    {
                        try { await handler(request); }
                        catch (Exception ex) { LastError = ex.Message; }
                    }
                }
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                break;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                await PauseAsync(RetryDelay, token);
            }
        }
    }

    private Task HeartbeatAsync(SignalingIdentity identity, CancellationToken cancellationToken)
    {
        Ipv6P2pAdvertisement? advertisement = null;
        try { advertisement = Ipv6P2pAdvertisementProvider?.Invoke(); }
        catch { }
        return SendAsync(HttpMethod.Post, "/devices/heartbeat", new
        {
            device_name = _deviceName,
            ipv6_p2p = advertisement == null ? null : new
            {
                device_id = advertisement.DeviceId,
                port = advertisement.Port,
                certificate_sha256 = advertisement.CertificateSha256,
                addresses = advertisement.Addresses
            }
        }, identity, cancellationToken);
    }

    private async Task<ConnectionDecision> PollConnectionAsync(string requestId, TimeSpan timeout,
        Func<ConnectionDecision, bool> done, CancellationToken cancellationToken)
    {
        var identity = RequireIdentity();
        var deadline = DateTime.UtcNow + timeout;
        while (true)
        {
            // The server holds each poll until the request changes or the wait passes.
            var wait = (int)Math.Clamp(Math.Ceiling((deadline - DateTime.UtcNow).TotalSeconds), 0, LongPollSeconds);
            var decision = ReadDecision(await SendAsync(HttpMethod.Get,
                "/connections/" + Uri.EscapeDataString(requestId) + "?wait=" + wait, null, identity, cancellationToken));
            if (done(decision) || DateTime.UtcNow >= deadline) return decision;
            if (decision.Status != "pending") await Task.Delay(500, cancellationToken);
        }
    }

    private SignalingIdentity RequireIdentity() =>
        Identity ?? throw new SignalingApiException("Device registration did not return an identity.", "identity_not_ready");

    /// <summary>
    /// Sends one call and returns the parsed JSON body. A call cut by ResetNetworkTransport is sent
    /// once more over the new client.
    /// </summary>
    private async Task<JsonElement> SendAsync(HttpMethod method, string path, object? body, SignalingIdentity? identity,
        CancellationToken cancellationToken)
    {
        if (!Uri.TryCreate(_settings.ApiBaseUrl, UriKind.Absolute, out var baseUri))
        {
            throw new SignalingApiException("Invalid signaling API URL", "api_unreachable");
        }
        // With RequireTls, a non-HTTPS base is refused before any request is sent, as
        // RelayDiagnosticsService does.
        if (_settings.RequireTls && !string.Equals(baseUri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
        {
            throw new SignalingApiException("Signaling API requires HTTPS", "tls_required");
        }

        using var callCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _lifetime.Token);
        for (var attempt = 0; ; attempt++)
        {
            var transport = _transport;
            using var linked = CancellationTokenSource.CreateLinkedTokenSource(callCancellation.Token, transport.Reset.Token);
            using var request = new HttpRequestMessage(method, new Uri(baseUri, path));
            request.Headers.UserAgent.ParseAdd("IXVEZA-Basic/1.0.0");
            if (identity != null)
            {
                request.Headers.Add("X-Device-Id", identity.DeviceId);
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", identity.DeviceKey);
            }
            if (body != null)
            {
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            }

            int status;
            string text;
            try
            {
                using var response = await transport.Http.SendAsync(request, linked.Token);
                status = (int)response.StatusCode;
                text = await response.Content.ReadAsStringAsync(linked.Token);
            }
            catch (Exception) when (callCancellation.IsCancellationRequested)
            {
                callCancellation.Token.ThrowIfCancellationRequested();
                throw;
            }
            catch (Exception) when (transport.Reset.IsCancellationRequested && attempt == 0)
            {
                continue;
            }
            catch (Exception ex)
            {
                SetReachable(false);
                throw new SignalingApiException(ex is OperationCanceledException ? "Signaling API timed out" : ex.Message, "api_unreachable");
            }

            SetReachable(true);
            JsonElement root = default;
            try
            {
                using var document = JsonDocument.Parse(text);
                root = document.RootElement.Clone();
            }
            catch (JsonException) when (status is < 200 or > 299)
            {
            }
            catch (JsonException)
            {
                throw new SignalingApiException("Invalid signaling API response", "invalid_response");
            }
            if (status is < 200 or > 299)
            {
                var code = GetString(root, "error");
                var message = GetString(root, "message");
                throw new SignalingApiException(message.Length > 0 ? message : "HTTP " + status, code.Length > 0 ? code : "http_" + status);
            }
            return root;
        }
    }

    private void SetReachable(bool reachable)
    {
        var value = reachable ? 1 : 0;
        if (Interlocked.Exchange(ref _apiReachable, value) != value) ConnectivityChanged?.Invoke(reachable);
    }

    private static ConnectionDecision ReadDecision(JsonElement root)
    {
        var decision = new ConnectionDecision { Status = GetString(root, "status") };
        if (root.ValueKind == JsonValueKind.Object && root.TryGetProperty("relay", out var relay) &&
            relay.ValueKind == JsonValueKind.Object)
        {
            decision.Relay = new RelayAssignment
            {
                RelayId = GetString(relay, "relay_id"),
                Host = GetString(relay, "host"),
                Port = relay.TryGetProperty("port", out var port) && port.ValueKind == JsonValueKind.Number && port.TryGetInt32(out var number) ? number : 0,
                Protocol = GetString(relay, "protocol"),
                Token = GetString(relay, "token")
            };
        }
        return decision;
    }

    private static string GetString(JsonElement element, string name) =>
        element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out var value) &&
        value.ValueKind == JsonValueKind.String ? value.GetString() ?? "" : "";

    private static async Task PauseAsync(TimeSpan delay, CancellationToken token)
    {
        try { await Task.Delay(delay, token); }
        catch (OperationCanceledException) { }
    }
}
