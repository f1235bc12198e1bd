// Stand-in for the outside signaling HTTP API (health, routing, device registration, presence,
// connection requests, events and the IPv6 directory) and its relay, both on 127.0.0.1.
// Started by Program.Main from the command line, or in-process by tests through StartAsync.
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace IXVEZA.SignalingStub;

public sealed class SignalingStubServer : IAsyncDisposable
{
    private readonly WebApplication _app;

    private SignalingStubServer(WebApplication app, StubRelay relay, string apiBaseUrl)
    {
        _app = app;
        Relay = relay;
        ApiBaseUrl = apiBaseUrl;
    }

    /// <summary>
    /// The API's base address, e.g. http://127.0.0.1:5080 (https when started with apiHttps).
    /// </summary>
    public string ApiBaseUrl { get; }
    public StubRelay Relay { get; }

    /// <summary>
    /// Starts the API and the relay on 127.0.0.1; port 0 picks a free port. With apiHttps the API
    /// uses the relay's self-signed certificate too.
    /// </summary>
    public static async Task<SignalingStubServer> StartAsync(int apiPort = 0, int relayPort = 0, bool apiHttps = false)
    {
        var relay = new StubRelay(relayPort);
        var registry = new SignalingRegistry(relay);
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseKestrel(options => options.Listen(IPAddress.Loopback, apiPort, listen =>
        {
            if (apiHttps) listen.UseHttps(relay.Certificate);
        }));
        var app = builder.Build();

        app.MapGet("/health", () => Results.Json(registry.Health()));
        app.MapGet("/routing/select", () => Results.Json(registry.SelectRelay()));
        app.MapPost("/devices/register", (JsonElement body) => registry.Register(body));
        app.MapPost("/devices/heartbeat", (HttpContext context, JsonElement body) => registry.Heartbeat(context, body));
        app.MapGet("/devices/events", (HttpContext context, int? wait) => registry.EventsAsync(context, wait ?? 20));
        app.MapPost("/connections", (HttpContext context, JsonElement body) => registry.RequestConnection(context, body));
        app.MapGet("/connections/{id}", (HttpContext context, string id, int? wait) => registry.GetConnectionAsync(context, id, wait ?? 0));
        app.MapPost("/connections/{id}/respond", (HttpContext context, string id, JsonElement body) => registry.Respond(context, id, body));
        app.MapPost("/p2p/ipv6/candidate", (HttpContext context, JsonElement body) => registry.Ipv6Candidate(context, body));
        app.MapPost("/p2p/ipv6/validate", (HttpContext context, JsonElement body) => registry.ValidateIpv6Ticket(context, body));

        try
        {
            await app.StartAsync();
        }
        catch
        {
            relay.Dispose();
            await app.DisposeAsync();
            throw;
        }
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        return new SignalingStubServer(app, relay, address);
    }

    /// <summary>
    /// Completes when the process is asked to stop (Ctrl+C, SIGTERM).
    /// </summary>
    public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
        Relay.Dispose();
    }
}
