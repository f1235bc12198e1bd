/*
 * Establishes mutually authenticated TLS connections between devices, both incoming and outgoing,
 * over a direct TCP socket or a relay tunnel, and turns each accepted handshake into a
 * RemoteSession. Incoming connections reach HandleIncomingTransportAsync from the accept loop or
 * from AcceptRelaySessionAsync. That method runs the TLS server handshake, reads a ConnectRequest
 * and checks the claimed device id against the stored peer certificate. It then grants access
 * through a recovery token, a password challenge or the ConnectionRequested event, and passes the
 * session to SessionAccepted. Outgoing connections go through ConnectAsync or ConnectViaRelayAsync
 * into ConnectOverTransportAsync, which performs the mirror-image steps. Both sides share the
 * device certificate, the digits-only device id and one cancellation source that DisposeAsync
 * cancels.
 */
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA.Networking;

/// <summary>
/// Holds one direct listener plus the device identity. Every incoming or outgoing connection is
/// authenticated with the same certificate and device id.
/// </summary>
public sealed class ConnectionHost : IAsyncDisposable
{
    /// <summary>
    /// Not readonly because Start may replace a dual-mode IPv6 listener that failed to start with
    /// an IPv4-only one.
    /// </summary>
    private TcpListener _listener;
    private readonly int _listenPort;
    private readonly string _deviceId;
    private readonly string _deviceName;
    private readonly Func<IReadOnlyList<PasswordCredential>> _credentialProvider;
    private readonly X509Certificate2 _deviceCertificate;
    /// <summary>
    /// Linked into the accept loop, every handshake and every outgoing connect, so cancelling it in
    /// DisposeAsync stops all of them at once.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();

    /// <summary>
    /// Decides incoming requests that carry neither a recovery token nor password mode. With no
    /// handler attached, every such request is rejected. With several handlers, C# uses the result
    /// of the last one.
    /// </summary>
    public event Func<ConnectRequestData, Task<bool>>? ConnectionRequested;

    /// <summary>
    /// Receives the digits-only claimed device id and the presented recovery token. Whether any
    /// handler is attached also decides whether a new recovery token is issued after a grant.
    /// </summary>
    public event Func<string, string, Task<bool>>? RecoveryRequested;

    /// <summary>
    /// Awaited inside the incoming handler, so the session loop it runs keeps
    /// HandleIncomingTransportAsync, and for relays AcceptRelaySessionAsync, pending until it
    /// finishes.
    /// </summary>
    public event Func<RemoteSession, Task>? SessionAccepted;

    /// <summary>
    /// Called with the ticket, the claimed peer id, this device's id, the peer certificate
    /// fingerprint, this device's fingerprint and a token. It is used only for direct connections
    /// from a WAN address.
    /// </summary>
    public Func<string, string, string, string, string, CancellationToken, Task<bool>>? Ipv6P2pTicketValidator { get; set; }

    public string DeviceCertificateSha256 => TlsSecurityService.GetFingerprint(_deviceCertificate);

    /// <summary>
    /// The listener is created here but does not accept until Start runs. The id is normalized
    /// before the certificate is fetched, so the certificate is keyed by digits only.
    /// </summary>
    public ConnectionHost(int port, string deviceId, string deviceName,
        Func<IReadOnlyList<PasswordCredential>> credentialProvider)
    {
        _listenPort = port;
        _listener = CreateDirectListener(port);
        _deviceId = NormalizeDeviceId(deviceId);
        _deviceName = deviceName;
        _credentialProvider = credentialProvider;
        _deviceCertificate = TlsSecurityService.GetOrCreateDeviceCertificate(_deviceId);
        TlsSecurityService.ClearTlsDiagnostic();
    }

    /// <summary>
    /// A dual-mode IPv6 socket accepts both IPv4 and IPv6 clients on one port. If the platform
    /// rejects IPv6 or DualMode, this falls back to an IPv4 wildcard listener.
    /// </summary>
    private static TcpListener CreateDirectListener(int port)
    {
        try
        {
            return new TcpListener(IPAddress.IPv6Any, port) { Server = { DualMode = true } };
        }
        catch (Exception ex) when (ex is SocketException or NotSupportedException or PlatformNotSupportedException)
        {
            return new TcpListener(IPAddress.Any, port);
        }
    }

    public void Start()
    {
        // True only when CreateDirectListener produced the IPv6 socket. A start failure on the
        // IPv4 listener is not caught and propagates to the caller.
        var preferIPv6Direct = _listener.Server.AddressFamily == AddressFamily.InterNetworkV6;
        try
        {
            _listener.Start();
        }
        catch (Exception ex) when (preferIPv6Direct
            && ex is SocketException or NotSupportedException or PlatformNotSupportedException)
        {
            try
            {
                // Stopping the failed IPv6 listener first releases anything it may hold before the
                // IPv4 listener is bound to the same port.
                _listener.Stop();
            }
            catch
            {
                // The IPv6 listener has not taken ownership of the port in the supported case.
            }

            _listener = new TcpListener(IPAddress.Any, _listenPort);
            _listener.Start();
        }

        // The accept loop runs in the background, so Start returns as soon as the socket is
        // listening.
        _ = Task.Run(AcceptLoopAsync);
    }

    /// <summary>
    /// Each accepted client is handled on its own task, so one slow handshake never blocks further
    /// accepts. The loop exits only when _cts is cancelled.
    /// </summary>
    private async Task AcceptLoopAsync()
    {
        while (!_cts.IsCancellationRequested)
        {
            try
            {
                var client = await _listener.AcceptTcpClientAsync(_cts.Token);
                // The task is discarded safely because HandleDirectClientAsync swallows every
                // exception.
                _ = Task.Run(() => HandleDirectClientAsync(client));
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch
            {
                // don't die on individual accept errors
            }
        }
    }

    /// <summary>
    /// Direct clients have no caller to report to, so any exception rethrown by the handshake is
    /// absorbed here after the client is disposed. Relay fields are empty and only _cts bounds the
    /// connection.
    /// </summary>
    private async Task HandleDirectClientAsync(TcpClient client)
    {
        try
        {
            await HandleIncomingTransportAsync(client, client.GetStream(), default, "direct", "", "", 0, "");
        }
        catch
        {
            try { client.Dispose(); } catch { }
        }
    }

    /// <summary>
    /// Forwards with an empty relay id.
    /// </summary>
    public Task AcceptRelaySessionAsync(string relayHost, int relayPort, string relayToken, string relayProtocol,
        CancellationToken cancellationToken = default)
    {
        return AcceptRelaySessionAsync(relayHost, relayPort, relayToken, relayProtocol, "", cancellationToken);
    }

    /// <summary>
    /// Dials out to the relay and then acts as the TLS server over the tunnel. Unlike the direct
    /// path, handshake failures and the whole session's lifetime reach the caller of this method.
    /// </summary>
    public async Task AcceptRelaySessionAsync(string relayHost, int relayPort, string relayToken, string relayProtocol,
        string relayId, CancellationToken cancellationToken = default, bool fastRecovery = false)
    {
        using var linked = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, cancellationToken);
        var tunnel = await RelayTunnelClient.ConnectAsync(
            relayHost, relayPort, relayToken, relayProtocol, linked.Token, fastRecovery);
        await HandleIncomingTransportAsync(tunnel.Client, tunnel.Stream, linked.Token,
            "relay", relayId, relayHost, relayPort, relayProtocol);
    }

    /// <summary>
    /// Incoming side of the handshake, in this order: TLS with a required client certificate,
    /// ConnectRequest, device-id format, certificate pin, optional IPv6 ticket, authorization,
    /// decision, pinning of a new peer, session hand-off. Every rejection path closes both the TLS
    /// stream and the client.
    /// </summary>
    private async Task HandleIncomingTransportAsync(TcpClient client, Stream transportStream,
        CancellationToken cancellationToken = default, string transportKind = "direct", string relayId = "",
        string relayHost = "", int relayPort = 0, string relayProtocol = "")
    {
        SslStream? tlsStream = null;
        // Records the last step reached, so that the catch block's trace and diagnostic name where
        // a failure happened.
        string stage = "open";
        TlsSecurityService.TraceHandshake("target", transportKind, stage);
        try
        {
            // The callback only checks the certificate's structure. Identity is checked afterwards
            // by CheckPeer against the claimed device id rather than through chain validation.
            tlsStream = new SslStream(transportStream, false,
                (_, certificate, _, _) => TlsSecurityService.IsCertificateStructurallyAcceptable(certificate));

            // A client certificate is required because the pin check needs one. Only TLS 1.2 and
            // 1.3 are allowed, and revocation is not checked.
            var serverOptions = new SslServerAuthenticationOptions
            {
                ServerCertificate = _deviceCertificate,
                ClientCertificateRequired = true,
                EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12 |
                                      System.Security.Authentication.SslProtocols.Tls13,
                CertificateRevocationCheckMode = X509RevocationMode.NoCheck
            };

            // Ends the handshake and message reads when either the host is disposed or the caller
            // cancels.
            using var lifetime = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, cancellationToken);

            stage = "tls-handshake";
            await tlsStream.AuthenticateAsServerAsync(serverOptions, lifetime.Token);
            TlsSecurityService.TraceHandshake("target", transportKind, "tls-ok");

            stage = "peer-certificate";
            // Disposed when this method returns. The session is built from the stream, not from
            // this certificate object.
            using var remoteCertificate = TlsSecurityService.RequireRemoteCertificate(tlsStream);

            stage = "connect-request-read";
            var connectMsg = await Protocol.ReadAsync(tlsStream, lifetime.Token);
            // Any other message type, or a null message, closes the connection without sending a
            // reply.
            if (connectMsg?.Type != MessageType.ConnectRequest)
            {
                tlsStream.Dispose();
                client.Dispose();
                return;
            }

            var connectRequest = Protocol.FromJson<ConnectRequestData>(connectMsg.Payload);

            if (connectRequest == null)
            {
                tlsStream.Dispose();
                client.Dispose();
                return;
            }

            // Only digits are kept, so "123-456-789" becomes "123456789" and passes, while "12345"
            // is rejected as identity_mismatch.
            var claimedDeviceId = NormalizeDeviceId(connectRequest.DeviceId);
            if (claimedDeviceId.Length != 9)
            {
                await Protocol.WriteAsync(tlsStream, MessageType.ConnectReject,
                    Protocol.Json(new { status = "identity_mismatch" }), lifetime.Token);
                tlsStream.Dispose();
                client.Dispose();
                return;
            }

            // Mismatch means the certificate differs from the one stored for this id, and the
            // connection is rejected before any authorization. FirstSeen continues, but the
            // certificate is only stored after a grant.
            var certificateState = TlsSecurityService.CheckPeer(claimedDeviceId, remoteCertificate);
            if (certificateState == PeerTrustState.Mismatch)
            {
                await Protocol.WriteAsync(tlsStream, MessageType.ConnectReject,
                    Protocol.Json(new { status = "certificate_changed" }), lifetime.Token);
                tlsStream.Dispose();
                client.Dispose();
                return;
            }

            var ipv6P2pVerified = false;
            // Once a ticket is present it must verify, otherwise the connection is refused with
            // auth_error. A ticket arriving over a relay, a malformed ticket, a missing validator
            // or a non-WAN remote address always fails.
            if (!string.IsNullOrEmpty(connectRequest.Ipv6P2pTicket))
            {
                var ticketValidator = Ipv6P2pTicketValidator;
                if (transportKind == "direct" && Ipv6P2pDirectory.IsTicket(connectRequest.Ipv6P2pTicket)
                    && ticketValidator != null && client.Client.RemoteEndPoint is IPEndPoint endPoint
                    && Ipv6P2pDirectory.IsWanAddress(endPoint.Address))
                {
                    try
                    {
                        ipv6P2pVerified = await ticketValidator(
                            connectRequest.Ipv6P2pTicket,
                            claimedDeviceId,
                            _deviceId,
                            TlsSecurityService.GetFingerprint(remoteCertificate),
                            DeviceCertificateSha256,
                            lifetime.Token);
                    }
                    catch
                    {
                        // A validator that throws is treated the same as a rejected ticket.
                        ipv6P2pVerified = false;
                    }
                }

                TlsSecurityService.TraceHandshake("target", "direct", ipv6P2pVerified
                    ? "ipv6-p2p-ticket-consumed" : "ipv6-p2p-ticket-rejected");
                if (!ipv6P2pVerified)
                {
                    await Protocol.WriteAsync(tlsStream, MessageType.ConnectReject,
                        Protocol.Json(new { status = "auth_error" }), lifetime.Token);
                    tlsStream.Dispose();
                    client.Dispose();
                    return;
                }
            }

            // Argument order is peer (client) certificate first, then own (server) certificate.
            // The requester calls it with its own certificate first and this host's second, so
            // both ends derive the same bytes.
            var channelBinding = TlsSecurityService.BuildChannelBinding(remoteCertificate, _deviceCertificate);

            stage = "authorization";
            // Lets ConnectionRequested handlers see whether the request came through a relay.
            connectRequest.ArrivedViaRelay = transportKind == "relay";
            var requestedPasswordAuth = string.Equals(
                connectRequest.AuthMode, "password", StringComparison.OrdinalIgnoreCase);
            bool granted;
            // A recovery token takes precedence over the other modes. It is granted only when
            // password mode was not requested, the certificate is already Trusted rather than
            // FirstSeen, and a handler approves. A token sent together with password mode is
            // rejected without a challenge.
            if (!string.IsNullOrEmpty(connectRequest.RecoveryToken))
            {
                granted = !requestedPasswordAuth && certificateState == PeerTrustState.Trusted
                    && RecoveryRequested != null
                    && await RecoveryRequested(claimedDeviceId, connectRequest.RecoveryToken);
            }
            else if (requestedPasswordAuth)
            {
                // The challenge and response run on the same TLS stream before the decision
                // message is written.
                granted = await AuthenticatePasswordAsync(tlsStream, channelBinding, lifetime.Token);
            }
            else
            {
                granted = ConnectionRequested != null
                    && await ConnectionRequested(connectRequest);
            }

            // A new token is issued only for a grant that did not use password mode, from a
            // requester that declared support, while a recovery handler is attached. Its 32 random
            // bytes encode to 44 Base64 characters; otherwise the token is empty.
            var recoveryToken = granted && !requestedPasswordAuth && connectRequest.SupportsRecoveryToken
                && RecoveryRequested != null
                    ? Convert.ToBase64String(RandomNumberGenerator.GetBytes(32))
                    : "";

            stage = "connect-decision-write";
            // Rejections also carry ConnectAcceptData, so a refused peer still receives this
            // device's id and name, with an empty recovery token because granted is false.
            await Protocol.WriteAsync(tlsStream, granted ? MessageType.ConnectAccept : MessageType.ConnectReject,
                Protocol.Json(new ConnectAcceptData
                {
                    DeviceId = _deviceId, DeviceName = _deviceName, Security = tlsStream.SslProtocol.ToString(),
                    Ipv6P2pVerified = ipv6P2pVerified, RecoveryToken = recoveryToken
                }), lifetime.Token);

            if (!granted)
            {
                tlsStream.Dispose();
                client.Dispose();
                return;
            }

            // A first-seen certificate is stored only after a grant, so rejected peers leave no
            // pin behind.
            if (certificateState == PeerTrustState.FirstSeen)
                TlsSecurityService.TrustPeer(claimedDeviceId, remoteCertificate);

            var session = new RemoteSession(client, tlsStream, claimedDeviceId, connectRequest.DeviceName)
            {
                RecoveryToken = recoveryToken,
                TransportKind = transportKind,
                RelayId = relayId ?? "",
                RelayHost = relayHost ?? "",
                RelayPort = relayPort,
                RelayProtocol = relayProtocol ?? ""
            };
            // The session now owns the stream. Clearing the local variable stops the catch block
            // from disposing it.
            tlsStream = null;
            TlsSecurityService.TraceHandshake("target", transportKind, "session-established");

            if (SessionAccepted != null)
            {
                // The stage is set before the await, so a failure inside the session loop is
                // reported under this name.
                stage = "controlled-session-loop";
                await SessionAccepted(session);
            }
        }
        catch (Exception ex)
        {
            // Logs the failing stage, disposes what is still held and rethrows. Direct connections
            // absorb the exception in HandleDirectClientAsync, while relay connections pass it to
            // AcceptRelaySessionAsync's caller.
            TlsSecurityService.TraceHandshake("target", transportKind, "failed-" + stage);
            TlsSecurityService.WriteTlsDiagnostic(
                $"incoming-mtls/{transportKind}/{stage}", ex);
            try { tlsStream?.Dispose(); } catch { }
            try { transportStream.Dispose(); } catch { }
            try { client.Dispose(); } catch { }
            throw;
        }
    }

    /// <summary>
    /// Offers every stored credential that has a non-empty key and salt, with its salt and
    /// iteration count, under one fresh 32-byte challenge. The response holds proofs keyed by
    /// credential id. Access is granted as soon as one proof passes VerifyProof, which also
    /// receives the challenge and the channel binding.
    /// </summary>
    private async Task<bool> AuthenticatePasswordAsync(Stream stream, byte[] channelBinding, CancellationToken cancellationToken)
    {
        var credentials = _credentialProvider()
            .Where(x => x.Key.Length > 0 && x.Salt.Length > 0)
            .ToList();
        // No challenge is sent. The caller then writes ConnectReject, which a password requester
        // reports as bad_password.
        if (credentials.Count == 0)
            return false;

        var challenge = RandomNumberGenerator.GetBytes(32);
        var request = new AuthChallengeData
        {
            ChallengeBase64 = Convert.ToBase64String(challenge),
            Credentials = credentials.Select(x => new AuthCredentialDescriptor
            {
                Id = x.Id,
                SaltBase64 = Convert.ToBase64String(x.Salt),
                Iterations = x.Iterations
            }).ToList()
        };

        await Protocol.WriteAsync(stream, MessageType.AuthChallenge, Protocol.Json(request), cancellationToken);
        var response = await Protocol.ReadAsync(stream, cancellationToken);
        // A reply of any other type, or a stream that yields no message, counts as failed
        // authentication.
        if (response?.Type != MessageType.AuthResponse)
            return false;

        var auth = Protocol.FromJson<AuthResponseData>(response.Payload);
        if (auth == null)
            return false;

        // Credentials are checked in stored order. Ids without a proof are skipped, and the first
        // proof that verifies returns true.
        foreach (var stored in credentials)
        {
            if (!auth.Proofs.TryGetValue(stored.Id, out var encodedProof))
                continue;
            try
            {
                // A proof that is not valid Base64 throws here and is caught, so only that
                // credential fails.
                var proof = Convert.FromBase64String(encodedProof);
                if (PasswordAuthService.VerifyProof(stored, challenge, proof, channelBinding))
                    return true;
            }
            catch
            {
                // A malformed proof for one stored secret cannot make the host fail.
            }
        }
        return false;
    }

    /// <summary>
    /// Returns an advertisement only while the host is not disposed and the listener is bound on
    /// the IPv6 dual-mode socket at Ipv6P2pDirectory.Port. If Start fell back to IPv4, or another
    /// port is used, the result is null.
    /// </summary>
    public Ipv6P2pAdvertisement? GetIpv6P2pAdvertisement()
    {
        if (_cts.IsCancellationRequested || !_listener.Server.IsBound
            || _listener.Server.AddressFamily != AddressFamily.InterNetworkV6
            || _listenPort != Ipv6P2pDirectory.Port)
        {
            return null;
        }

        return new Ipv6P2pAdvertisement(
            _deviceId,
            _listenPort,
            TlsSecurityService.GetFingerprint(_deviceCertificate),
            Ipv6P2pDirectory.CollectAddresses());
    }

    /// <summary>
    /// Outgoing direct connection. Only the TCP connect is bounded by the clamped timeout.
    /// Handshake and authorization run under the caller's token and host shutdown.
    /// </summary>
    public async Task<ConnectResult> ConnectAsync(string ip, int port, string expectedDeviceId,
        string authMode, string password, CancellationToken cancellationToken = default,
        bool classifyDirectFailure = false, string recoveryToken = "", int tcpTimeoutMilliseconds = 5000,
        string expectedCertificateSha256 = "", string ipv6P2pTicket = "")
    {
        IPAddress? destinationAddress = null;
        // Literal addresses go through scope resolution, while host names are left to TcpClient to
        // resolve. A literal whose scope cannot be resolved throws ArgumentException with the help
        // text.
        if (IPAddress.TryParse(ip, out var directAddress))
        {
            if (!DirectIpAddress.TryResolveScope(directAddress, out destinationAddress))
            {
                throw new ArgumentException(
                    DirectIpAddress.ScopeHelpEn,
                    nameof(ip));
            }
            if (destinationAddress.IsIPv4MappedToIPv6)
                destinationAddress = destinationAddress.MapToIPv4();
        }

        // The socket family matches a literal destination. Host names use the default TcpClient.
        var client = destinationAddress == null
            ? new TcpClient()
            : new TcpClient(destinationAddress.AddressFamily);
        try
        {
            using var lifetime = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, cancellationToken);
            using var connectTimeout = CancellationTokenSource.CreateLinkedTokenSource(lifetime.Token);
            // The timeout is kept within 1.5 to 5 seconds: 10000 becomes 5000 and 500 becomes
            // 1500.
            connectTimeout.CancelAfter(TimeSpan.FromMilliseconds(
                Math.Clamp(tcpTimeoutMilliseconds, 1500, 5000)));
            try
            {
                if (destinationAddress != null)
                    await client.ConnectAsync(destinationAddress, port, connectTimeout.Token);
                else
                    await client.ConnectAsync(ip, port, connectTimeout.Token);
            }
            catch (OperationCanceledException) when (classifyDirectFailure
                && !lifetime.IsCancellationRequested && connectTimeout.IsCancellationRequested)
            {
                client.Dispose();
                return new ConnectResult { Status = "direct_unreachable" };
            }
            catch (SocketException) when (classifyDirectFailure && !lifetime.IsCancellationRequested)
            {
                client.Dispose();
                return new ConnectResult { Status = "direct_unreachable" };
            }

            // The handshake uses lifetime rather than connectTimeout, so it is not limited by the
            // TCP connect timeout.
            return await ConnectOverTransportAsync(client, client.GetStream(), expectedDeviceId,
                authMode, password, lifetime.Token, "direct", recoveryToken: recoveryToken,
                expectedCertificateSha256: expectedCertificateSha256, ipv6P2pTicket: ipv6P2pTicket);
        }
        catch
        {
            try { client.Dispose(); }
            catch { }
            throw;
        }
    }

    /// <summary>
    /// Forwards with an empty relay id and the default fastRecovery and recoveryToken.
    /// </summary>
    public Task<ConnectResult> ConnectViaRelayAsync(string relayHost, int relayPort, string relayToken, string relayProtocol,
        string expectedDeviceId, string authMode, string password, CancellationToken cancellationToken = default)
    {
        return ConnectViaRelayAsync(relayHost, relayPort, relayToken, relayProtocol, "", expectedDeviceId,
            authMode, password, cancellationToken);
    }

    /// <summary>
    /// Opens the relay tunnel and runs the requester handshake through it. Any exception disposes
    /// the tunnel's stream and client before it propagates.
    /// </summary>
    public async Task<ConnectResult> ConnectViaRelayAsync(string relayHost, int relayPort, string relayToken, string relayProtocol,
        string relayId, string expectedDeviceId, string authMode, string password,
        CancellationToken cancellationToken = default, bool fastRecovery = false, string recoveryToken = "")
    {
        using var linked = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, cancellationToken);
        var tunnel = await RelayTunnelClient.ConnectAsync(
            relayHost, relayPort, relayToken, relayProtocol, linked.Token, fastRecovery);
        try
        {
            return await ConnectOverTransportAsync(
                tunnel.Client, tunnel.Stream, expectedDeviceId, authMode, password, linked.Token,
                "relay", relayId, relayHost, relayPort, relayProtocol, recoveryToken);
        }
        catch
        {
            try { tunnel.Stream.Dispose(); }
            catch { }
            try { tunnel.Client.Dispose(); }
            catch { }
            throw;
        }
    }

    /// <summary>
    /// Requester side of the handshake. Protocol-level outcomes come back as a ConnectResult
    /// status, a TLS AuthenticationException becomes tls_error, and any other exception is rethrown
    /// after cleanup. Every early return closes both the stream and the client.
    /// </summary>
    private async Task<ConnectResult> ConnectOverTransportAsync(TcpClient client, Stream transportStream,
        string expectedDeviceId, string authMode, string password, CancellationToken cancellationToken,
        string transportKind = "direct", string relayId = "", string relayHost = "", int relayPort = 0,
        string relayProtocol = "", string recoveryToken = "", string expectedCertificateSha256 = "",
        string ipv6P2pTicket = "")
    {
        SslStream? tlsStream = null;
        string stage = "open";
        TlsSecurityService.TraceHandshake("requester", transportKind, stage);
        try
        {
            tlsStream = new SslStream(transportStream, false,
                (_, certificate, _, _) => TlsSecurityService.IsCertificateStructurallyAcceptable(certificate));

            var clientAuthOptions = new SslClientAuthenticationOptions
            {
                TargetHost = "IXVEZA", // IP-based, not CA validated; current values are ignored by the peer's custom validator.
                ClientCertificates = new X509CertificateCollection { _deviceCertificate },
                EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12 |
                                      System.Security.Authentication.SslProtocols.Tls13,
                CertificateRevocationCheckMode = X509RevocationMode.NoCheck
            };

            stage = "tls-handshake";
            // With an IPv6 ticket, the TLS handshake is additionally capped at 5 seconds.
            if (!string.IsNullOrEmpty(ipv6P2pTicket))
            {
                using var handshakeCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                handshakeCancellation.CancelAfter(TimeSpan.FromSeconds(5));
                await tlsStream.AuthenticateAsClientAsync(clientAuthOptions, handshakeCancellation.Token);
            }
            else
            {
                await tlsStream.AuthenticateAsClientAsync(clientAuthOptions, cancellationToken);
            }
            TlsSecurityService.TraceHandshake("requester", transportKind, "tls-ok");

            stage = "peer-certificate";
            using var remoteCertificate = TlsSecurityService.RequireRemoteCertificate(tlsStream);
            // When an expected fingerprint is given, it must be well-formed and match the peer
            // certificate, ignoring case. A malformed expected value also yields
            // certificate_changed.
            if (!string.IsNullOrEmpty(expectedCertificateSha256) && !(
                    Ipv6P2pDirectory.IsFingerprint(expectedCertificateSha256)
                    && string.Equals(expectedCertificateSha256,
                        TlsSecurityService.GetFingerprint(remoteCertificate),
                        StringComparison.OrdinalIgnoreCase)))
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult { Status = "certificate_changed" };
            }
            // With an expected id, the pin is checked before anything is sent. Otherwise the check
            // waits until the accept reply reveals the peer's id.
            var expectedId = NormalizeDeviceId(expectedDeviceId);
            var checkExpectedIdentity = expectedId.Length > 0;
            PeerTrustState? certificateState = null;
            if (checkExpectedIdentity)
            {
                certificateState = TlsSecurityService.CheckPeer(expectedId, remoteCertificate);
                if (certificateState == PeerTrustState.Mismatch)
                {
                    tlsStream.Dispose();
                    client.Dispose();
                    return new ConnectResult { Status = "certificate_changed" };
                }
            }

            // Own certificate first, peer second: the same order the host uses, so both ends build
            // the same binding.
            var channelBinding = TlsSecurityService.BuildChannelBinding(_deviceCertificate, remoteCertificate);
            // A recovery token is only sent to a peer whose certificate is already Trusted for the
            // expected id. Without an expected id, certificateState is null and the token is
            // refused.
            if (!string.IsNullOrEmpty(recoveryToken)
                && certificateState != PeerTrustState.Trusted)
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult { Status = "certificate_changed" };
            }
            stage = "connect-request-write";
            // Always declares support for recovery tokens, so the host may issue one after a
            // non-password grant.
            await Protocol.WriteAsync(tlsStream, MessageType.ConnectRequest, Protocol.Json(new ConnectRequestData
            {
                DeviceId = _deviceId, DeviceName = _deviceName, AuthMode = authMode,
                SupportsRecoveryToken = true, RecoveryToken = recoveryToken,
                Ipv6P2pTicket = ipv6P2pTicket
            }), cancellationToken);

            stage = "connect-decision-read";
            var response = await Protocol.ReadAsync(tlsStream, cancellationToken);
            // The host only sends a challenge in its password path. Without a password, the
            // connection is closed unanswered and password_required is returned.
            if (response?.Type == MessageType.AuthChallenge)
            {
                if (string.IsNullOrEmpty(password))
                {
                    tlsStream.Dispose();
                    client.Dispose();
                    return new ConnectResult { Status = "password_required" };
                }

                var challengeData = Protocol.FromJson<AuthChallengeData>(response.Payload);
                if (challengeData == null)
                {
                    tlsStream.Dispose();
                    client.Dispose();
                    return new ConnectResult { Status = "auth_error" };
                }

                // Invalid Base64 in the challenge or a salt throws, and the general catch below
                // rethrows it.
                var challenge = Convert.FromBase64String(challengeData.ChallengeBase64);
                var proofData = new AuthResponseData();
                // One proof is made per offered credential, each derived with that credential's
                // salt and iterations. The host accepts the connection if any one of them matches.
                foreach (var credential in challengeData.Credentials)
                {
                    var key = PasswordAuthService.DeriveKey(
                        password, Convert.FromBase64String(credential.SaltBase64), credential.Iterations);
                    proofData.Proofs[credential.Id] = Convert.ToBase64String(
                        PasswordAuthService.CreateProof(key, challenge, channelBinding));
                }

                await Protocol.WriteAsync(tlsStream, MessageType.AuthResponse,
                    Protocol.Json(proofData), cancellationToken);
                response = await Protocol.ReadAsync(tlsStream, cancellationToken);
            }

            // Any reply that is not ConnectAccept, including a reject or no message, maps to
            // bad_password when authMode equals "password" exactly, and to rejected otherwise. The
            // status inside a reject payload is not read.
            if (response?.Type != MessageType.ConnectAccept)
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult
                {
                    Status = authMode == "password"
                        ? "bad_password" : "rejected"
                };
            }

            var accept = Protocol.FromJson<ConnectAcceptData>(response.Payload);

            if (accept == null)
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult { Status = "identity_mismatch" };
            }

            // A ticket was sent but the host did not confirm it was verified, so no session is
            // created.
            if (!string.IsNullOrEmpty(ipv6P2pTicket) && !accept.Ipv6P2pVerified)
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult { Status = "auth_error" };
            }

            // The reported id must normalize to nine digits and, when an expected id was given,
            // equal it exactly.
            var remoteId = NormalizeDeviceId(accept.DeviceId);
            if (remoteId.Length != 9)
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult
                {
                    Status = "identity_mismatch"
                };
            }
            if (checkExpectedIdentity && !string.Equals(remoteId, expectedId, StringComparison.Ordinal))
            {
                tlsStream.Dispose();
                client.Dispose();
                return new ConnectResult
                {
                    Status = "identity_mismatch"
                };
            }

            // Without an expected id, the pin is checked against the id the peer reported.
            if (!checkExpectedIdentity)
            {
                certificateState = TlsSecurityService.CheckPeer(remoteId, remoteCertificate);
                if (certificateState == PeerTrustState.Mismatch)
                {
                    tlsStream.Dispose();
                    client.Dispose();
                    return new ConnectResult { Status = "certificate_changed" };
                }
            }

            // A first-seen certificate is stored only after every identity check has passed.
            if (certificateState == PeerTrustState.FirstSeen)
                TlsSecurityService.TrustPeer(remoteId, remoteCertificate);
            RemoteSession session;
            stage = "session-creation";
            session = new RemoteSession(client, tlsStream, remoteId, accept.DeviceName ?? "")
            {
                RecoveryToken = accept.RecoveryToken ?? "",
                TransportKind = transportKind,
                RelayId = relayId ?? "",
                RelayHost = relayHost ?? "",
                RelayPort = relayPort,
                RelayProtocol = relayProtocol ?? ""
            };
            // The session owns the stream from here on, so the catch blocks must not dispose it.
            tlsStream = null;
            TlsSecurityService.TraceHandshake("requester", transportKind, "session-established");

            return new ConnectResult
            {
                Session = session, Status = "connected",
                RemoteDeviceId = remoteId, RemoteDeviceName = accept.DeviceName ?? ""
            };
        }
        catch (AuthenticationException ex)
        {
            TlsSecurityService.TraceHandshake("requester", transportKind, "failed-" + stage);
            TlsSecurityService.WriteTlsDiagnostic(
                $"outgoing-mtls-auth/{transportKind}/{stage}", ex);
            try { tlsStream?.Dispose(); } catch { }
            try { client.Dispose(); } catch { }
            return new ConnectResult { Status = "tls_error" };
        }
        catch (Exception ex)
        {
            TlsSecurityService.TraceHandshake("requester", transportKind, "failed-" + stage);
            TlsSecurityService.WriteTlsDiagnostic(
                $"outgoing-mtls/{transportKind}/{stage}", ex);
            try { tlsStream?.Dispose(); } catch { }
            try { client.Dispose(); } catch { }
            throw;
        }
    }

    /// <summary>
    /// Keeps only digit characters: null becomes "" and "123 456-789" becomes "123456789".
    /// </summary>
    private static string NormalizeDeviceId(string value)
        => new((value ?? "").Where(char.IsDigit).ToArray());

    /// <summary>
    /// Cancelling first makes the accept loop exit through OperationCanceledException before the
    /// listener stops. The certificate is disposed next, and the token source last, after
    /// everything that observes it.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        _cts.Cancel();
        try
        {
            _listener.Stop();
        }
        catch
        {
        }

        _deviceCertificate.Dispose();
        _cts.Dispose();
        return ValueTask.CompletedTask;
    }
}
