/*
 * Starts a listening ConnectionHost on a free loopback port with one password credential, and a
 * second host with none that acts as the requester, then connects them under each authentication
 * mode. Sessions the listener accepts are collected through SessionAccepted and disposed with both
 * hosts after each test. Approval and recovery decisions come from handlers that each test
 * attaches to the listening host.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using IXVEZA.Networking;
using IXVEZA.Remote;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Networking;

/// <summary>Direct connections between two ConnectionHosts on 127.0.0.1.</summary>
public sealed class ConnectionHostTests : IAsyncLifetime
{
    // Fresh IDs for each test, so that no pin from another test applies.
    private readonly string _hostId = Random.Shared.Next(100_000_000, 1_000_000_000).ToString();
    private readonly string _requesterId = Random.Shared.Next(100_000_000, 1_000_000_000).ToString();
    private const string Password = "correct horse";

    private readonly int _port = FreePort();
    private readonly List<RemoteSession> _accepted = new();
    private ConnectionHost _host = null!;
    private ConnectionHost _requester = null!;

    public Task InitializeAsync()
    {
        // The listening host gets its credentials from this callback; the requester's callback
        // returns none.
        var credential = PasswordAuthService.CreateCredential("temporary", Password, 1000);
        _host = new ConnectionHost(_port, _hostId, "host", () => [credential]);
        _host.SessionAccepted += session =>
        {
            // Locked because AcceptedSessionAsync reads the list while the host may still be
            // adding to it.
            lock (_accepted) _accepted.Add(session);
            return Task.CompletedTask;
        };
        _host.Start();
        _requester = new ConnectionHost(FreePort(), _requesterId, "requester", () => []);
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        foreach (var session in _accepted) await session.DisposeAsync();
        await _host.DisposeAsync();
        await _requester.DisposeAsync();
    }

    /// <summary>
    /// Binding to port 0 lets the system pick an unused port; the listener is stopped at once so a
    /// host can bind that port.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private Task<ConnectResult> ConnectAsync(string authMode, string password, string recoveryToken = "")
        => _requester.ConnectAsync("127.0.0.1", _port, _hostId, authMode, password, recoveryToken: recoveryToken);

    private async Task<RemoteSession> AcceptedSessionAsync()
    {
        // Polls every 20 ms for up to 100 tries, about two seconds, and returns the most recently
        // accepted session.
        for (int i = 0; i < 100; i++)
        {
            lock (_accepted) if (_accepted.Count > 0) return _accepted[^1];
            await Task.Delay(20);
        }
        throw new TimeoutException("The host never handed over a session.");
    }

    [Fact]
    public async Task RightPasswordConnectsBothSidesAndWrongPasswordIsRefused()
    {
        // The refused attempt comes first, so the later success also shows that a failed try does
        // not stop the same requester from connecting.
        var wrong = await ConnectAsync("password", "wrong");
        Assert.Equal("bad_password", wrong.Status);
        Assert.Null(wrong.Session);

        var result = await ConnectAsync("password", Password);
        Assert.Equal("connected", result.Status);
        Assert.Equal(_hostId, result.RemoteDeviceId);
        Assert.NotNull(result.Session);
        // Each side reports the other's ID: the requester sees the host's, and the host's accepted
        // session sees the requester's.
        var controlled = await AcceptedSessionAsync();
        Assert.Equal(_requesterId, controlled.RemoteDeviceId);
        await result.Session!.DisposeAsync();
    }

    [Fact]
    public async Task ApprovalModeAsksTheHandlerAndHonoursItsAnswer()
    {
        var asked = new List<string>();
        bool answer = false;
        // The handler reads answer each time it is called, so flipping it between attempts changes
        // the host's decision; asked records every call.
        _host.ConnectionRequested += request =>
        {
            asked.Add(request.DeviceId);
            return Task.FromResult(answer);
        };

        Assert.Equal("rejected", (await ConnectAsync("approval", "")).Status);
        answer = true;
        var accepted = await ConnectAsync("approval", "");
        Assert.Equal("connected", accepted.Status);
        Assert.Equal(new[] { _requesterId, _requesterId }, asked);
        await accepted.Session!.DisposeAsync();
    }

    [Fact]
    public async Task RecoveryTokenResumesWithoutAskingAgain()
    {
        string issued = "";
        _host.ConnectionRequested += _ => Task.FromResult(true);
        // Recovery succeeds only for this requester presenting the token that the first session
        // was issued.
        _host.RecoveryRequested += (deviceId, token) => Task.FromResult(deviceId == _requesterId && token == issued);

        var first = await ConnectAsync("approval", "");
        issued = first.Session!.RecoveryToken;
        Assert.False(string.IsNullOrEmpty(issued));
        await first.Session.DisposeAsync();

        var resumed = await ConnectAsync("approval", "", issued);
        Assert.Equal("connected", resumed.Status);
        await resumed.Session!.DisposeAsync();
        // ConnectionRequested would approve, yet a wrong token is rejected, so a failed recovery
        // does not fall back to asking for approval.
        Assert.Equal("rejected", (await ConnectAsync("approval", "", "not-the-token")).Status);
    }

    [Fact]
    public async Task ChangedPeerCertificateIsRefused()
    {
        using var key = RSA.Create(2048);
        using var other = new CertificateRequest("CN=IXVEZA-" + _hostId, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        // Stores a different self-signed certificate as the one trusted for the host's ID, so the
        // certificate the host actually presents no longer matches.
        TlsSecurityService.TrustPeer(_hostId, other);
        Assert.Equal("certificate_changed", (await ConnectAsync("password", Password)).Status);
    }
}
