/*
 * Drives SignalingClient, RelayTunnelClient and ConnectionHost against the stub: devices register,
 * one asks to connect to another, and that one accepts or rejects. On accept, both sides get the
 * same relay assignment, which then carries raw bytes or a full session. Every client shares one
 * identity file under local application data, so it is deleted at setup, before each registration
 * and at teardown. DisposeAsync disposes every client, removes each stub's relay certificate from
 * the user's root store and stops the stubs.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using IXVEZA.Networking;
using IXVEZA.Remote;
using IXVEZA.Services;
using IXVEZA.SignalingStub;
using Xunit;

namespace IXVEZA.Tests.Signaling;

/// <summary>
/// SignalingClient and RelayTunnelClient against the signaling and relay stand-in of stubs/,
/// started in-process on 127.0.0.1.
/// </summary>
public sealed class SignalingClientTests : IAsyncLifetime
{
    private static string IdentityFile => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "signaling.identity.json");

    private static void ForgetStoredIdentity()
    {
        if (File.Exists(IdentityFile)) File.Delete(IdentityFile);
    }

    /// <summary>
    /// Every client and stub is recorded so DisposeAsync can clean them up even when a test fails
    /// midway.
    /// </summary>
    private readonly List<SignalingClient> _clients = new();
    private readonly List<SignalingStubServer> _stubs = new();
    private SignalingStubServer _stub = null!;

    public async Task InitializeAsync()
    {
        ForgetStoredIdentity();
        // The default stub serves its API over plain http, which is why RegisterAsync builds
        // clients with requireTls false.
        _stub = await StartStubAsync(apiHttps: false);
    }

    public async Task DisposeAsync()
    {
        foreach (var client in _clients) await client.DisposeAsync();
        foreach (var stub in _stubs)
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                // Removes the certificate StartStubAsync added, so the user's root store does not
                // keep trusting it after the run.
                store.Remove(stub.Relay.Certificate);
            }
            await stub.DisposeAsync();
        }
        ForgetStoredIdentity();
    }

    /// <summary>
    /// The stand-in's certificate is self-signed; the clients check it as any TLS client does, so
    /// it is trusted for the test's user. Chain building rereads that store at most once a second,
    /// hence the wait until it does.
    /// </summary>
    private async Task<SignalingStubServer> StartStubAsync(bool apiHttps)
    {
        var stub = await SignalingStubServer.StartAsync(apiHttps: apiHttps);
        _stubs.Add(stub);
        using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
        {
            store.Open(OpenFlags.ReadWrite);
            store.Add(stub.Relay.Certificate);
        }
        // Up to 50 tries 100 ms apart, about five seconds; if the chain never builds, the loop
        // just ends and later TLS connections fail instead.
        for (var attempt = 0; attempt < 50; attempt++)
        {
            using var chain = new X509Chain();
            // Revocation is not checked, so the build depends only on the root store holding the
            // certificate.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            if (chain.Build(stub.Relay.Certificate)) break;
            await Task.Delay(100);
        }
        return stub;
    }

    private SignalingClient NewClient(string deviceName, string apiBaseUrl, bool requireTls)
    {
        var client = new SignalingClient(new RelayClientSettings { ApiBaseUrl = apiBaseUrl, RequireTls = requireTls }, deviceName);
        _clients.Add(client);
        return client;
    }

    /// <summary>
    /// Each client stands for another machine, so the identity the one before stored is removed
    /// first.
    /// </summary>
    private async Task<SignalingClient> RegisterAsync(string deviceName)
    {
        ForgetStoredIdentity();
        var client = NewClient(deviceName, _stub.ApiBaseUrl, requireTls: false);
        // InitializeAsync returns null when registration fails, so non-null here means the device
        // got an identity.
        Assert.NotNull(await client.InitializeAsync());
        return client;
    }

    [Fact]
    public async Task AcceptedRequestGivesBothSidesOneRelayThatCarriesBytesBothWays()
    {
        var controller = await RegisterAsync("controller");
        var controlled = await RegisterAsync("controlled");
        var controllerId = controller.Identity!.DeviceId;
        var controlledId = controlled.Identity!.DeviceId;
        Assert.Matches("^[0-9]{9}$", controllerId);
        Assert.Matches("^[0-9]{9}$", controlledId);
        Assert.NotEqual(controllerId, controlledId);
        // Each registration overwrites the file, so it now holds the later one, the controlled
        // device's.
        Assert.Equal(controlledId, SignalingIdentityStore.TryLoad()!.DeviceId);

        // Continuations run asynchronously so the test's awaits do not resume inline on the
        // client's loop when the handler sets the result.
        var received = new TaskCompletionSource<PendingConnectionRequest>(TaskCreationOptions.RunContinuationsAsynchronously);
        controlled.PendingConnectionReceived += request =>
        {
            received.TrySetResult(request);
            return Task.CompletedTask;
        };
        controlled.StartBackgroundLoops();
        // A second start must not break delivery; TrySetResult ignores any repeat delivery of the
        // same request.
        controlled.StartBackgroundLoops();

        var ticket = await controller.RequestConnectionAsync(controlledId);
        Assert.Equal("controlled", ticket.TargetDeviceName);
        var pending = await received.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(ticket.RequestId, pending.RequestId);
        Assert.Equal(controllerId, pending.SourceDeviceId);

        // The wait starts before the answer, so its poll is already pending when the decision is
        // made.
        var decisionTask = controller.WaitForDecisionAsync(ticket.RequestId, TimeSpan.FromSeconds(10));
        var accepted = await controlled.RespondToConnectionAsync(pending.RequestId, true);
        var decision = await decisionTask;
        Assert.Equal("accepted", decision.Status);
        var relay = accepted.Relay!;
        Assert.True(relay.IsValid);
        // Both sides receive the same host, port and token, which is what lets the relay join
        // their connections.
        Assert.Equal((relay.Host, relay.Port, relay.Token), (decision.Relay!.Host, decision.Relay.Port, decision.Relay.Token));

        // The controller's connect is started without awaiting so both ends connect at the same
        // time.
        var controllerEnd = RelayTunnelClient.ConnectAsync(decision.Relay.Host, decision.Relay.Port, decision.Relay.Token,
            decision.Relay.Protocol, CancellationToken.None);
        var controlledTunnel = await RelayTunnelClient.ConnectAsync(relay.Host, relay.Port, relay.Token, relay.Protocol,
            CancellationToken.None);
        var controllerTunnel = await controllerEnd;
        try
        {
            await controllerTunnel.Stream.WriteAsync("from controller"u8.ToArray());
            await controllerTunnel.Stream.FlushAsync();
            // 15 is the byte length of "from controller"; ReadExactlyAsync waits for all of them
            // and WaitAsync caps the wait at ten seconds.
            var toControlled = new byte[15];
            await controlledTunnel.Stream.ReadExactlyAsync(toControlled).AsTask().WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("from controller"u8.ToArray(), toControlled);

            await controlledTunnel.Stream.WriteAsync("from controlled"u8.ToArray());
            await controlledTunnel.Stream.FlushAsync();
            var toController = new byte[15];
            await controllerTunnel.Stream.ReadExactlyAsync(toController).AsTask().WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("from controlled"u8.ToArray(), toController);
        }
        finally
        {
            // Stream and client of each tunnel are disposed even when a read times out.
            controllerTunnel.Stream.Dispose();
            controllerTunnel.Client.Dispose();
            controlledTunnel.Stream.Dispose();
            controlledTunnel.Client.Dispose();
        }
    }

    [Fact]
    public async Task ConnectByIdBringsASessionUpThroughTheRelay()
    {
        var controller = await RegisterAsync("controller");
        var controlled = await RegisterAsync("controlled");
        var controlledId = controlled.Identity!.DeviceId;
        var ticket = await controller.RequestConnectionAsync(controlledId);
        var decisionTask = controller.WaitForDecisionAsync(ticket.RequestId, TimeSpan.FromSeconds(10));
        var relay = (await controlled.RespondToConnectionAsync(ticket.RequestId, true)).Relay!;
        var assigned = (await decisionTask).Relay!;

        // The controlled host accepts this credential; the requester proves it by sending the same
        // "relay pass" text through ConnectViaRelayAsync.
        var credential = PasswordAuthService.CreateCredential("temporary", "relay pass", 1000);
        await using var host = new ConnectionHost(0, controlledId, "controlled", () => [credential]);
        // The requester's host returns no credentials, since only the controlled side checks a
        // password here.
        await using var requester = new ConnectionHost(0, controller.Identity!.DeviceId, "controller", () => []);
        var accepted = new TaskCompletionSource<RemoteSession>(TaskCreationOptions.RunContinuationsAsynchronously);
        host.SessionAccepted += session =>
        {
            accepted.TrySetResult(session);
            return Task.CompletedTask;
        };
        // The host side is started without awaiting so both ends reach the relay together; it is
        // awaited only after the session is up.
        var hostSide = host.AcceptRelaySessionAsync(relay.Host, relay.Port, relay.Token, relay.Protocol);
        var result = await requester.ConnectViaRelayAsync(assigned.Host, assigned.Port, assigned.Token, assigned.Protocol,
            controlledId, "password", "relay pass");

        Assert.Equal("connected", result.Status);
        Assert.Equal("relay", result.Session!.TransportKind);
        var controlledSession = await accepted.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(controller.Identity.DeviceId, controlledSession.RemoteDeviceId);
        await hostSide;
        await result.Session.DisposeAsync();
        await controlledSession.DisposeAsync();
    }

    [Fact]
    public async Task RequestToAnUnknownIdFailsWithTargetNotFound()
    {
        var controller = await RegisterAsync("controller");

        // No registered device holds this id, so the request throws and carries the server's error
        // code.
        var error = await Assert.ThrowsAsync<SignalingApiException>(() => controller.RequestConnectionAsync("000000000"));

        Assert.Equal("target_not_found", error.Code);
    }

    [Fact]
    public async Task RejectedRequestReportsRejectedAcrossATransportResetAndCannotBeAnsweredAgain()
    {
        var controller = await RegisterAsync("controller");
        var controlled = await RegisterAsync("controlled");
        var ticket = await controller.RequestConnectionAsync(controlled.Identity!.DeviceId);

        var decisionTask = controller.WaitForDecisionAsync(ticket.RequestId, TimeSpan.FromSeconds(10));
        // A network change cuts the long poll in flight; the wait carries on over the new client.
        await Task.Delay(300);
        controller.ResetNetworkTransport();
        var rejected = await controlled.RespondToConnectionAsync(ticket.RequestId, false);

        Assert.Equal("rejected", rejected.Status);
        Assert.Null(rejected.Relay);
        Assert.Equal("rejected", (await decisionTask).Status);
        // Once resolved, a request refuses any further answer, even an accept.
        var again = await Assert.ThrowsAsync<SignalingApiException>(() => controlled.RespondToConnectionAsync(ticket.RequestId, true));
        Assert.Equal("request_already_resolved", again.Code);
    }

    [Fact]
    public async Task StoredIdentityTheServerRefusesIsReplacedByANewRegistration()
    {
        // The stored key was never issued by the stub, so InitializeAsync must register anew and
        // overwrite the file with the new identity.
        SignalingIdentityStore.Save(new SignalingIdentity { DeviceId = "123456789", DeviceKey = "never-issued", DeviceName = "old" });
        var client = NewClient("device", _stub.ApiBaseUrl, requireTls: false);

        var identity = await client.InitializeAsync();

        Assert.NotNull(identity);
        Assert.NotEqual("never-issued", identity!.DeviceKey);
        Assert.Equal(identity.DeviceId, SignalingIdentityStore.TryLoad()!.DeviceId);
        Assert.Equal(identity.DeviceKey, SignalingIdentityStore.TryLoad()!.DeviceKey);
    }

    [Fact]
    public async Task RequireTlsRefusesAPlainHttpApiAndRegistersOverHttps()
    {
        var plain = NewClient("device", _stub.ApiBaseUrl, requireTls: true);
        // With RequireTls set, an http base URL gives null, a LastError mentioning HTTPS and an
        // unreachable API.
        Assert.Null(await plain.InitializeAsync());
        Assert.Contains("HTTPS", plain.LastError);
        Assert.False(plain.IsApiReachable);

        // A second stub whose API runs over https; StartStubAsync has already made its certificate
        // trusted.
        var https = await StartStubAsync(apiHttps: true);
        Assert.StartsWith("https://", https.ApiBaseUrl);
        var secure = NewClient("device", https.ApiBaseUrl, requireTls: true);
        Assert.NotNull(await secure.InitializeAsync());
        Assert.True(secure.IsApiReachable);
    }
}
