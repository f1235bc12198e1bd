/*
 * Probes a relay service over HTTP and TCP and works out which relay endpoint a client should use.
 * TestApiAsync sends one GET to the health path and reports status and latency.
 * GetSelectedRelayAsync first asks the routing endpoint and, if that gives no usable relay, falls
 * back to reading relay details out of the health response. Both selection helpers use the
 * caller's HttpClient, parse JSON through ParseRelayObject and the GetString/GetInt readers, and
 * rethrow cancellation so that only the public method turns it into a "Timeout" result.
 * TestRelayTcpAsync then checks that a chosen host and port accept TCP connections, and most
 * failures come back as results with a message rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace IXVEZA.Services
{
    /// <summary>
    /// Outcome of a connectivity probe. StatusCode is set only when an HTTP response was received,
    /// and Elapsed is zero when the input was rejected before any network call.
    /// </summary>
    public sealed record RelayHealthResult(bool Success, string Message, TimeSpan Elapsed, int? StatusCode = null);
    /// <summary>
    /// Describes a relay endpoint chosen by the routing or health endpoint. Failure results are
    /// built with empty strings and port 0 rather than nulls.
    /// </summary>
    public sealed record RelaySelectionResult(bool Success, string RelayId, string Host, int Port, string Protocol, string Region, string Message, TimeSpan Elapsed, int? StatusCode = null)
    {
        /// <summary>
        /// Success alone is not enough: a result also needs a non-blank host, a port in 1–65535 and
        /// the protocol "IXVEZA/2" compared case-insensitively. So "ixveza/2" passes, while a blank
        /// or different protocol fails even when Success is true. GetSelectedRelayAsync uses this
        /// check to decide between the routing answer, the health answer, or neither.
        /// </summary>
        public bool IsValid => Success
            && !string.IsNullOrWhiteSpace(Host)
            && Port is >= 1 and <= 65535
            && string.Equals(Protocol, "IXVEZA/2", StringComparison.OrdinalIgnoreCase);
    }

    public static class RelayDiagnosticsService
    {
        /// <summary>
        /// Sends one GET to the health path and reports whether it answered with a 2xx status.
        /// ResponseHeadersRead lets the call finish once headers arrive, so Elapsed measures time
        /// to headers and the body is never read.
        /// </summary>
        public static async Task<RelayHealthResult> TestApiAsync(RelayClientSettings settings, CancellationToken cancellationToken = default)
        {
            if (!Uri.TryCreate(settings.ApiBaseUrl, UriKind.Absolute, out var baseUri))
            {
                return new RelayHealthResult(false, "Invalid API URL", TimeSpan.Zero);
            }

            // A blank HealthPath falls back to "/health". Because a leading slash resolves from
            // the host root, any path segment in ApiBaseUrl is dropped when the two are combined.
            var path = string.IsNullOrWhiteSpace(settings.HealthPath) ? "/health" : settings.HealthPath.Trim();
            var uri = new Uri(baseUri, path);

            var started = DateTime.UtcNow;

            try
            {
                // The six-second client timeout surfaces as an OperationCanceledException, so it
                // lands in the "Timeout" branch together with caller cancellation.
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(6) };
                using var request = new HttpRequestMessage(HttpMethod.Get, uri);
                request.Headers.UserAgent.ParseAdd("IXVEZA-Basic/1.0.0");
                using var response = await client
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                var elapsed = DateTime.UtcNow - started;
                var statusCode = (int)response.StatusCode;

                return response.IsSuccessStatusCode
                    ? new RelayHealthResult(true, "OK", elapsed, statusCode)
                    : new RelayHealthResult(false, $"HTTP {statusCode}", elapsed, statusCode);
            }
            catch (OperationCanceledException)
            {
                return new RelayHealthResult(false, "Timeout", DateTime.UtcNow - started);
            }
            catch (Exception ex)
            {
                return new RelayHealthResult(false, ex.Message, DateTime.UtcNow - started);
            }
        }

        /// <summary>
        /// Tries the routing endpoint first and the health endpoint second, and returns the first
        /// result that passes IsValid. Both requests share this client, and its six-second timeout
        /// applies to each request separately.
        /// </summary>
        public static async Task<RelaySelectionResult> GetSelectedRelayAsync(RelayClientSettings settings, CancellationToken cancellationToken = default)
        {
            if (!Uri.TryCreate(settings.ApiBaseUrl, UriKind.Absolute, out var baseUri))
            {
                return new RelaySelectionResult(false, "", "", 0, "", "", "Invalid API URL", TimeSpan.Zero);
            }

            // With RequireTls set, a base URL that is not https is rejected before any request is
            // made.
            if (settings.RequireTls && !string.Equals(baseUri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
            {
                return new RelaySelectionResult(false, "", "", 0, "", "", "Routing API requires HTTPS", TimeSpan.Zero);
            }

            var started = DateTime.UtcNow;
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(6) };
                var routingResult = await TryGetRoutingSelectionAsync(client, baseUri, settings, cancellationToken);
                if (routingResult.IsValid)
                {
                    return routingResult;
                }

                var healthResult = await TryGetHealthSelectionAsync(client, baseUri, settings, cancellationToken);
                if (healthResult.IsValid)
                {
                    return healthResult;
                }

                // Neither source gave a valid relay, so both messages are combined. The routing
                // status code is preferred: a routing 503 with a health 200 reports 503, and the
                // code is null only if neither attempt got an HTTP response.
                return new RelaySelectionResult(
                    false,
                    "",
                    "",
                    0,
                    "",
                    "",
                    $"Routing unavailable ({routingResult.Message}); health fallback unavailable ({healthResult.Message})",
                    DateTime.UtcNow - started,
                    routingResult.StatusCode ?? healthResult.StatusCode);
            }
            catch (OperationCanceledException)
            {
                // The helpers rethrow cancellation, so a client timeout or caller cancellation
                // during either request ends the whole selection here with "Timeout" and skips any
                // remaining source.
                return new RelaySelectionResult(false, "", "", 0, "", "", "Timeout", DateTime.UtcNow - started);
            }
            catch (Exception ex)
            {
                return new RelaySelectionResult(false, "", "", 0, "", "", ex.Message, DateTime.UtcNow - started);
            }
        }

        /// <summary>
        /// Calls the routing endpoint, optionally scoped to a preferred region, and parses the JSON
        /// root as a single relay object.
        /// </summary>
        private static async Task<RelaySelectionResult> TryGetRoutingSelectionAsync(
            HttpClient client,
            Uri baseUri,
            RelayClientSettings settings,
            CancellationToken cancellationToken)
        {
            var routingPath = string.IsNullOrWhiteSpace(settings.RoutingSelectPath) ? "/routing/select" : settings.RoutingSelectPath.Trim();
            var uri = new Uri(baseUri, routingPath);
            // A blank region, "Auto" or "Automatic" (any case) means no preference and sends no
            // query. Otherwise the trimmed region is escaped and replaces any query already on the
            // path, so " eu west " becomes preferred_region=eu%20west.
            if (!string.IsNullOrWhiteSpace(settings.PreferredRegion) &&
                !string.Equals(settings.PreferredRegion, "Auto", StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(settings.PreferredRegion, "Automatic", StringComparison.OrdinalIgnoreCase))
            {
                var builder = new UriBuilder(uri) { Query = "preferred_region=" + Uri.EscapeDataString(settings.PreferredRegion.Trim()) };
                uri = builder.Uri;
            }

            var started = DateTime.UtcNow;
            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, uri);
                request.Headers.UserAgent.ParseAdd("IXVEZA-Basic/1.0.0");
                using var response = await client
                    .SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken);

                var elapsed = DateTime.UtcNow - started;
                var statusCode = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    return new RelaySelectionResult(false, "", "", 0, "", "", $"HTTP {statusCode}", elapsed, statusCode);
                }

                var raw = await response.Content.ReadAsStringAsync(cancellationToken);
                // Malformed JSON makes Parse throw, and the general catch below turns that into a
                // failed result carrying the parser message.
                using var json = System.Text.Json.JsonDocument.Parse(raw);
                var parsed = ParseRelayObject(json.RootElement, elapsed, statusCode, "routing/select");
                // IsValid also checks the protocol here. A relay with a good host and port but
                // another protocol keeps its parsed fields, but gets the failure message instead.
                return parsed.IsValid
                    ? parsed
                    : new RelaySelectionResult(false, parsed.RelayId, parsed.Host, parsed.Port, parsed.Protocol, parsed.Region, "Routing response did not contain a valid relay", elapsed, statusCode);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so GetSelectedRelayAsync stops and reports "Timeout".
                // Any other error becomes a failed result with no status code, which lets the
                // health fallback run.
                throw;
            }
            catch (Exception ex)
            {
                return new RelaySelectionResult(false, "", "", 0, "", "", ex.Message, DateTime.UtcNow - started);
            }
        }

        /// <summary>
        /// Extracts a relay from the health response by trying, in order, nested objects, flat
        /// relay_* fields and a route-mode key prefix. It returns at the first form that yields a
        /// usable relay.
        /// </summary>
        private static async Task<RelaySelectionResult> TryGetHealthSelectionAsync(
            HttpClient client,
            Uri baseUri,
            RelayClientSettings settings,
            CancellationToken cancellationToken)
        {
            var path = string.IsNullOrWhiteSpace(settings.HealthPath) ? "/health" : settings.HealthPath.Trim();
            var uri = new Uri(baseUri, path);
            var started = DateTime.UtcNow;

            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, uri);
                request.Headers.UserAgent.ParseAdd("IXVEZA-Basic/1.0.0");
                using var response = await client
                    .SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken);

                var elapsed = DateTime.UtcNow - started;
                var statusCode = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    return new RelaySelectionResult(false, "", "", 0, "", "", $"HTTP {statusCode}", elapsed, statusCode);
                }

                var raw = await response.Content.ReadAsStringAsync(cancellationToken);
                using var json = System.Text.Json.JsonDocument.Parse(raw);
                var root = json.RootElement;

                // "selected_relay" is checked before "relay". A nested object that fails IsValid
                // is skipped and the search moves on rather than failing.
                foreach (var nestedKey in new[] { "selected_relay", "relay" })
                {
                    if (root.TryGetProperty(nestedKey, out var nested) && nested.ValueKind == System.Text.Json.JsonValueKind.Object)
                    {
                        var parsed = ParseRelayObject(nested, elapsed, statusCode, "health");
                        if (parsed.IsValid) return parsed;
                    }
                }

                // Each flat field prefers its selected_ form. For example, selected_relay_port 0
                // with relay_port 443 gives 443, because FirstValidPort skips out-of-range values.
                var relayHost = FirstNonEmpty(
                    GetString(root, "selected_relay_host"),
                    GetString(root, "relay_host"));
                var relayPort = FirstValidPort(
                    GetInt(root, "selected_relay_port"),
                    GetInt(root, "relay_port"));
                // A port above zero is already within 1–65535 here, because FirstValidPort returns
                // 0 for anything else.
                if (!string.IsNullOrWhiteSpace(relayHost) && relayPort > 0)
                {
                    var relayId = FirstNonEmpty(
                        GetString(root, "selected_relay_id"),
                        GetString(root, "relay_id"));
                    var protocol = FirstNonEmpty(
                        GetString(root, "selected_relay_protocol"),
                        GetString(root, "relay_protocol"));
                    var region = FirstNonEmpty(
                        GetString(root, "selected_relay_region"),
                        GetString(root, "relay_region"));

                    // Returned with Success true, but the caller still rejects it unless the
                    // protocol is "IXVEZA/2".
                    return new RelaySelectionResult(
                        true,
                        relayId,
                        relayHost,
                        relayPort,
                        protocol,
                        region,
                        "OK (health)",
                        elapsed,
                        statusCode);
                }

                // The mode is lowercased before it is used as a key prefix, and JSON property
                // lookup is case-sensitive. So a mode of "Relay_EU" reads relay_eu_host,
                // relay_eu_port and relay_eu_protocol.
                var routeMode = GetString(root, "relay_route_mode").Trim().ToLowerInvariant();
                if (routeMode.StartsWith("relay", StringComparison.OrdinalIgnoreCase))
                {
                    var modeHost = GetString(root, routeMode + "_host");
                    var modePort = GetInt(root, routeMode + "_port");
                    var modeProtocol = GetString(root, routeMode + "_protocol");
                    // A missing protocol defaults to "IXVEZA/2", so this path passes IsValid on
                    // host and port alone. The mode string itself becomes the RelayId.
                    if (string.IsNullOrWhiteSpace(modeProtocol))
                    {
                        modeProtocol = "IXVEZA/2";
                    }

                    var signalingResult = new RelaySelectionResult(true, routeMode, modeHost, modePort, modeProtocol, "", "OK (signaling health)", elapsed, statusCode);
                    if (signalingResult.IsValid)
                    {
                        return signalingResult;
                    }
                }

                // "canary" does not start with "relay", so it never reaches the branch above; it
                // gets its own failure message. Other modes without relay data fall through to the
                // generic message.
                if (routeMode == "canary")
                {
                    return new RelaySelectionResult(false, "", "", 0, "", "", "Canary routing is session-specific", elapsed, statusCode);
                }

                return new RelaySelectionResult(false, "", "", 0, "", "", "Health response did not expose relay routing", elapsed, statusCode);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                return new RelaySelectionResult(false, "", "", 0, "", "", ex.Message, DateTime.UtcNow - started);
            }
        }

        /// <summary>
        /// Reads one relay object. Success reflects only a non-blank host and a port in 1–65535, so
        /// {"host":"h","port":"8443"} succeeds because GetInt accepts numeric strings.
        /// </summary>
        private static RelaySelectionResult ParseRelayObject(System.Text.Json.JsonElement root, TimeSpan elapsed, int statusCode, string source)
        {
            var relayId = GetString(root, "relay_id");
            var host = GetString(root, "host");
            var port = GetInt(root, "port");
            var protocol = GetString(root, "protocol");
            var region = GetString(root, "region");
            var valid = !string.IsNullOrWhiteSpace(host)
                && port is >= 1 and <= 65535;
            // Protocol validation is performed at the selection boundary.

            return new RelaySelectionResult(
                valid,
                relayId,
                host,
                port,
                protocol,
                region,
                valid ? $"OK ({source})" : $"Invalid relay ({source})",
                elapsed,
                statusCode);
        }

        /// <summary>
        /// Returns the first non-blank value, trimmed, or "" when all are blank, so callers never
        /// receive null.
        /// </summary>
        private static string FirstNonEmpty(params string[] values)
        {
            foreach (var value in values)
            {
                if (!string.IsNullOrWhiteSpace(value)) return value.Trim();
            }

            return "";
        }

        /// <summary>
        /// Returns the first port in 1–65535, or 0 when none qualifies. For example, (70000, 443)
        /// gives 443 and (0, -1) gives 0.
        /// </summary>
        private static int FirstValidPort(params int[] ports)
        {
            foreach (var port in ports)
            {
                if (port is >= 1 and <= 65535) return port;
            }

            return 0;
        }

        /// <summary>
        /// Resolves the host and tries each address in turn, reporting success as soon as one
        /// accepts a TCP connection. DNS errors are not caught and reach the caller as exceptions.
        /// </summary>
        public static async Task<RelayHealthResult> TestRelayTcpAsync(string host, int port, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                return new RelayHealthResult(false, "Missing host", TimeSpan.Zero);
            }

            if (port is < 1 or > 65535)
            {
                return new RelayHealthResult(false, "Invalid port", TimeSpan.Zero);
            }

            var addresses = await Dns.GetHostAddressesAsync(host, cancellationToken);
            // Only IPv4 and IPv6 addresses are kept, since each socket is created with its
            // address's own family.
            addresses = addresses
                .Where(a => a.AddressFamily is AddressFamily.InterNetwork or AddressFamily.InterNetworkV6)
                .ToArray();

            if (addresses.Length == 0)
            {
                return new RelayHealthResult(false, "No address", TimeSpan.Zero);
            }

            var times = new List<double>();

            foreach (var address in addresses)
            {
                using var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // A linked source per address gives each attempt its own two-second limit while
                // still honouring the caller's token.
                using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                var started = System.Diagnostics.Stopwatch.StartNew();

                try
                {
                    timeoutCts.CancelAfter(TimeSpan.FromSeconds(2));
                    await socket.ConnectAsync(address, port, timeoutCts.Token);
                    started.Stop();

                    times.Add(started.Elapsed.TotalMilliseconds);

                    // At this point times holds only this one measurement, so the reported Elapsed
                    // is the connect time of the first address that succeeded.
                    return new RelayHealthResult(
                        true,
                        "TCP OK",
                        TimeSpan.FromMilliseconds(times.Average())
                    );
                }
                catch
                {
                }
            }

            // Reached when every address failed or timed out. Per-address errors, including caller
            // cancellation, are swallowed, so cancellation also ends as "TCP failed".
            return new RelayHealthResult(false, "TCP failed", TimeSpan.Zero);
        }

        /// <summary>
        /// Strings come back trimmed and numbers as their raw JSON text, so relay_id 42 reads as
        /// "42". A missing property, null, a boolean, an object or an array all give "".
        /// </summary>
        private static string GetString(System.Text.Json.JsonElement element, string propertyName)
        {
            if (!element.TryGetProperty(propertyName, out var property))
            {
                return "";
            }

            return property.ValueKind switch
            {
                System.Text.Json.JsonValueKind.String => property.GetString()?.Trim() ?? "",
                System.Text.Json.JsonValueKind.Number => property.GetRawText(),
                _ => ""
            };
        }

        /// <summary>
        /// Accepts a JSON number that fits in Int32, or a string that int.TryParse accepts, so 443
        /// and "443" both give 443. Values such as 3.5, 1e10, true or a missing property give 0,
        /// which FirstValidPort and IsValid treat as no port.
        /// </summary>
        private static int GetInt(System.Text.Json.JsonElement element, string propertyName)
        {
            if (!element.TryGetProperty(propertyName, out var property))
            {
                return 0;
            }

            if (property.ValueKind == System.Text.Json.JsonValueKind.Number && property.TryGetInt32(out var number))
            {
                return number;
            }

            return property.ValueKind == System.Text.Json.JsonValueKind.String && int.TryParse(property.GetString(), out number)
                ? number
                : 0;
        }
    }
}
