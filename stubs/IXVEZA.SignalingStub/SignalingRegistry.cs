// Stand-in for the outside signaling service's state: the device registry (random 9-digit IDs
// and keys), presence, connection requests, per-device event queues, relay assignments and the
// IPv6 peer-to-peer directory with its single-use tickets. Kept in memory only.
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace IXVEZA.SignalingStub;

public sealed class SignalingRegistry
{
    private static readonly TimeSpan PresenceWindow = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan RequestLifetime = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan TicketLifetime = TimeSpan.FromSeconds(60);

    private readonly StubRelay _relay;
    private readonly object _gate = new();
    private readonly Dictionary<string, Device> _devices = new(StringComparer.Ordinal);
    private readonly Dictionary<string, ConnectionRequest> _requests = new(StringComparer.Ordinal);
    private readonly Dictionary<string, Ticket> _tickets = new(StringComparer.Ordinal);

    public SignalingRegistry(StubRelay relay) => _relay = relay;

    private sealed class Device
    {
        public required string Id { get; init; }
        public required string Key { get; init; }
        public string Name { get; set; } = "";
        public DateTimeOffset LastSeen { get; set; }
        public Advertisement? Ipv6 { get; set; }
        public Queue<object> Events { get; } = new();
        public SemaphoreSlim EventSignal { get; } = new(0);
    }

    private sealed record Advertisement(int Port, string CertificateSha256, string[] Addresses);

    private sealed class ConnectionRequest
    {
        public required string Id { get; init; }
        public required Device Source { get; init; }
        public required Device Target { get; init; }
        public DateTimeOffset ExpiresAt { get; init; }
        public string Status { get; set; } = "pending";
        public object? Relay { get; set; }
        public TaskCompletionSource Resolved { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
    }

    private sealed record Ticket(string SourceId, string TargetId, string SourceCertificateSha256,
        string TargetCertificateSha256, DateTimeOffset ExpiresAt);

    public object Health() => new
    {
        status = "ok",
        relay_route_mode = "relay_local",
        relay_local_host = _relay.Host,
        relay_local_port = _relay.Port,
        relay_local_protocol = StubRelay.Protocol
    };

    public object SelectRelay() => new
    {
        relay_id = "relay_local",
        host = _relay.Host,
        port = _relay.Port,
        protocol = StubRelay.Protocol,
        region = "local"
    };

    public IResult Register(JsonElement body)
    {
        lock (_gate)
        {
            string id;
            do id = RandomNumberGenerator.GetInt32(100_000_000, 1_000_000_000).ToString();
            while (_devices.ContainsKey(id));
            var device = new Device
            {
                Id = id,
                Key = StubRelay.Base64Url(RandomNumberGenerator.GetBytes(32)),
                Name = GetString(body, "device_name"),
                LastSeen = DateTimeOffset.UtcNow
            };
            _devices[id] = device;
            return Results.Json(new { device_id = id, device_key = device.Key, device_name = device.Name });
        }
    }

    public IResult Heartbeat(HttpContext context, JsonElement body)
    {
        lock (_gate)
        {
            var device = Authorize(context);
            if (device is null) return Unauthorized();
            if (body.TryGetProperty("device_name", out var name) && name.ValueKind == JsonValueKind.String)
                device.Name = name.GetString()!;
            device.Ipv6 = null;
            if (body.TryGetProperty("ipv6_p2p", out var p2p) && p2p.ValueKind == JsonValueKind.Object &&
                GetString(p2p, "device_id") == device.Id && p2p.TryGetProperty("port", out var port) && port.TryGetInt32(out var portNumber) &&
                p2p.TryGetProperty("addresses", out var addresses) && addresses.ValueKind == JsonValueKind.Array)
            {
                var list = addresses.EnumerateArray().Select(a => a.GetString() ?? "").Where(a => a.Length > 0).ToArray();
                if (list.Length > 0)
                    device.Ipv6 = new Advertisement(portNumber, GetString(p2p, "certificate_sha256"), list);
            }
            return Results.Json(new { status = "ok" });
        }
    }

    /// <summary>
    /// Long poll: answers as soon as the device has events, or empty after the wait.
    /// </summary>
    public async Task<IResult> EventsAsync(HttpContext context, int wait)
    {
        Device? device;
        lock (_gate) device = Authorize(context);
        if (device is null) return Unauthorized();
        if (!HasEvents(device))
        {
            try { await device.EventSignal.WaitAsync(TimeSpan.FromSeconds(Math.Clamp(wait, 0, 25)), context.RequestAborted); }
            catch (OperationCanceledException) { }
        }
        lock (_gate)
        {
            device.LastSeen = DateTimeOffset.UtcNow;
            var events = device.Events.ToArray();
            device.Events.Clear();
            // One signal per event was given; all of them are answered now.
            while (device.EventSignal.Wait(0)) { }
            return Results.Json(new { events });
        }
    }

    private bool HasEvents(Device device)
    {
        lock (_gate) return device.Events.Count > 0;
    }

    public IResult RequestConnection(HttpContext context, JsonElement body)
    {
        lock (_gate)
        {
            var source = Authorize(context);
            if (source is null) return Unauthorized();
            if (!_devices.TryGetValue(GetString(body, "target_device_id"), out var target))
                return Error(404, "target_not_found", "No device has this ID.");
            if (DateTimeOffset.UtcNow - target.LastSeen > PresenceWindow)
                return Error(409, "target_offline", "The device is offline.");
            var request = new ConnectionRequest
            {
                Id = Guid.NewGuid().ToString("N"),
                Source = source,
                Target = target,
                ExpiresAt = DateTimeOffset.UtcNow + RequestLifetime
            };
            _requests[request.Id] = request;
            target.Events.Enqueue(new
            {
                type = "CONNECT_REQUEST",
                request_id = request.Id,
                source_device_id = source.Id,
                source_device_name = source.Name
            });
            target.EventSignal.Release();
            return Results.Json(new { request_id = request.Id, target_device_name = target.Name, status = "pending" },
                statusCode: 201);
        }
    }

    /// <summary>
    /// Long poll for the source or the target: answers once the request leaves pending, or after
    /// the wait.
    /// </summary>
    public async Task<IResult> GetConnectionAsync(HttpContext context, string requestId, int wait)
    {
        ConnectionRequest? request;
        lock (_gate)
        {
            var device = Authorize(context);
            if (device is null) return Unauthorized();
            if (!_requests.TryGetValue(requestId, out request) || (request.Source != device && request.Target != device))
                return Error(404, "request_not_found", "No such connection request.");
            device.LastSeen = DateTimeOffset.UtcNow;
        }
        var waitUntil = DateTimeOffset.UtcNow + TimeSpan.FromSeconds(Math.Clamp(wait, 0, 25));
        if (request.ExpiresAt < waitUntil) waitUntil = request.ExpiresAt;
        if (waitUntil > DateTimeOffset.UtcNow)
        {
            try { await request.Resolved.Task.WaitAsync(waitUntil - DateTimeOffset.UtcNow, context.RequestAborted); }
            catch (TimeoutException) { }
            catch (OperationCanceledException) { }
        }
        lock (_gate) return Results.Json(Describe(request));
    }

    public IResult Respond(HttpContext context, string requestId, JsonElement body)
    {
        lock (_gate)
        {
            var device = Authorize(context);
            if (device is null) return Unauthorized();
            if (!_requests.TryGetValue(requestId, out var request) || request.Target != device)
                return Error(404, "request_not_found", "No such connection request.");
            Describe(request);
            if (request.Status == "expired") return Error(410, "request_expired", "The connection request has expired.");
            if (request.Status != "pending") return Error(409, "request_already_resolved", "The connection request was already answered.");
            var accept = body.TryGetProperty("accept", out var value) && value.ValueKind == JsonValueKind.True;
            request.Status = accept ? "accepted" : "rejected";
            if (accept)
            {
                request.Relay = new
                {
                    relay_id = "relay_local",
                    host = _relay.Host,
                    port = _relay.Port,
                    protocol = StubRelay.Protocol,
                    token = _relay.IssueToken(),
                    region = "local"
                };
            }
            request.Resolved.TrySetResult();
            return Results.Json(Describe(request));
        }
    }

    public IResult Ipv6Candidate(HttpContext context, JsonElement body)
    {
        lock (_gate)
        {
            var source = Authorize(context);
            if (source is null) return Unauthorized();
            var targetId = GetString(body, "target_device_id");
            if (!_devices.TryGetValue(targetId, out var target))
                return Error(404, "target_not_found", "No device has this ID.");
            var advertisement = target.Ipv6;
            if (advertisement is null || DateTimeOffset.UtcNow - target.LastSeen > PresenceWindow)
                return Results.Json(new { version = 1, status = "unavailable", target_id = targetId });
            var ticket = StubRelay.Base64Url(RandomNumberGenerator.GetBytes(32));
            var expiresAt = DateTimeOffset.UtcNow + TicketLifetime;
            _tickets[ticket] = new Ticket(source.Id, target.Id, GetString(body, "source_certificate_sha256"),
                advertisement.CertificateSha256, expiresAt);
            return Results.Json(new
            {
                version = 1,
                status = "candidate",
                target_id = target.Id,
                certificate_sha256 = advertisement.CertificateSha256,
                port = advertisement.Port,
                address = advertisement.Addresses[0],
                expires_at = expiresAt,
                ticket
            });
        }
    }

    /// <summary>
    /// Called by the target; a ticket is consumed by its first validation, valid or not.
    /// </summary>
    public IResult ValidateIpv6Ticket(HttpContext context, JsonElement body)
    {
        lock (_gate)
        {
            var device = Authorize(context);
            if (device is null) return Unauthorized();
            var valid = _tickets.Remove(GetString(body, "ticket"), out var ticket)
                && ticket.ExpiresAt > DateTimeOffset.UtcNow
                && ticket.TargetId == device.Id
                && ticket.TargetId == GetString(body, "target_device_id")
                && ticket.SourceId == GetString(body, "source_device_id")
                && string.Equals(ticket.SourceCertificateSha256, GetString(body, "source_certificate_sha256"), StringComparison.OrdinalIgnoreCase)
                && string.Equals(ticket.TargetCertificateSha256, GetString(body, "target_certificate_sha256"), StringComparison.OrdinalIgnoreCase);
            return Results.Json(new { valid });
        }
    }

    /// <summary>
    /// Moves an unanswered request past its expiry to expired, then gives its public shape.
    /// </summary>
    private static object Describe(ConnectionRequest request)
    {
        if (request.Status == "pending" && request.ExpiresAt <= DateTimeOffset.UtcNow)
        {
            request.Status = "expired";
            request.Resolved.TrySetResult();
        }
        return new { request_id = request.Id, status = request.Status, relay = request.Relay };
    }

    /// <summary>
    /// Every device call carries X-Device-Id and "Authorization: Bearer key"; a match also counts
    /// as presence.
    /// </summary>
    private Device? Authorize(HttpContext context)
    {
        var id = context.Request.Headers["X-Device-Id"].ToString();
        var authorization = context.Request.Headers.Authorization.ToString();
        if (!_devices.TryGetValue(id, out var device) || authorization != "Bearer " + device.Key) return null;
        device.LastSeen = DateTimeOffset.UtcNow;
        return device;
    }

    private static IResult Unauthorized() => Error(401, "device_unauthorized", "Unknown device or wrong device key.");

    private static IResult Error(int status, string code, string message) =>
        Results.Json(new { error = code, message }, statusCode: status);

    private static string GetString(JsonElement element, string name) =>
        element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out var value) &&
        value.ValueKind == JsonValueKind.String ? value.GetString()! : "";
}
