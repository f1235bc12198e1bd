/*
 * Main either runs one of three command-line modes and exits, or hosts an HTTPS web service that
 * runs as a Windows service and serves read-only machine data as JSON. The "Agent" section of
 * appsettings.json decides whether the agent is enrolled: it needs a nine-digit device ID and at
 * least one client-certificate SHA-256 pin. An agent that is not enrolled listens only on
 * loopback, asks for no client certificate and answers only setup-status. An enrolled agent needs
 * a pinned, currently valid client certificate, which is checked in the TLS handshake and again
 * for each request. Inventory needs a match in a second pin list as well.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Pipes;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Server.Kestrel.Https;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using IXVEZA.Management.Agent;

public class Program
{
    private static void Main(string[] args)
    {
        // The helper mode returns before any host is built. A failure is traced with its native
        // Win32 error code, or 0 when it is not a Win32Exception, and the process exits with code
        // 1.
        if (args.Length == 2 && args[0] == "--secure-input-helper")
        {
            try
            {
                SecureInputHelper.Run(args[1]);
            }
            catch (Exception ex)
            {
                WindowsSecureInput.Trace(
                    $"Lock input helper failed: {ex.GetType().Name} (code {(ex as Win32Exception)?.NativeErrorCode ?? 0})");
                Environment.ExitCode = 1;
            }
            return;
        }
        // With five arguments, the fourth and fifth are passed on; with three, both are null. The
        // return value of Approve becomes the process exit code.
        if (args.Length is 3 or 5 && args[0] == "--approve-readonly")
        {
            Environment.ExitCode = ReadOnlyEnrollment.Approve(
                args[1], args[2], args.Length == 5 ? args[3] : null, args.Length == 5 ? args[4] : null);
            return;
        }
        if (args.Length == 1 && args[0] == "--revoke-all-monitoring")
        {
            Environment.ExitCode = ReadOnlyEnrollment.RevokeAll();
            return;
        }
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddHostedService<DiskTrendMonitor>();
        builder.Services.AddHostedService<SecureInputBroker>();
        builder.Host.UseWindowsService(options => options.ServiceName = "IXVEZA.Management.Agent");
        // The path is built from the executable's directory, so it does not depend on the working
        // directory. The file is required, so the host fails to start without it.
        builder.Configuration.AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"), optional: false, reloadOnChange: false);
        var section = builder.Configuration.GetSection("Agent");
        // Only digits are kept. For example, "123-456-789" becomes "123456789" (nine digits, so
        // hasDeviceId is true), and a missing value becomes "", so hasDeviceId is false.
        var deviceId = new string((section["DeviceId"] ?? "").Where(char.IsDigit).ToArray());
        var hasDeviceId = deviceId.Length == 9;
        // NormalizeThumb throws on any length other than 0 or 64 hex digits. A missing pin gives
        // "", which the check below rejects.
        var serverPin = NormalizeThumb(section["ServerCertificateSha256"]);
        var permittedClientPins = (section.GetSection("AllowedClientSha256").Get<string[]>() ?? [])
            .Select(NormalizeThumb).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        if (string.IsNullOrWhiteSpace(serverPin))
            throw new InvalidOperationException("Yönetim Servisi için makine sertifikası oluşturulmamış.");
        var enrolled = hasDeviceId && permittedClientPins.Length != 0;
        var inventoryClientPins = (section.GetSection("InventoryAllowedClientSha256").Get<string[]>() ?? [])
            .Select(NormalizeThumb).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        // Only a LocalMachine\My certificate that has a private key and matches the pinned hash is
        // accepted. Its validity window is checked once, here at startup.
        using var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
        store.Open(OpenFlags.ReadOnly);
        var serverCertificate = store.Certificates.Cast<X509Certificate2>()
            .FirstOrDefault(c => c.HasPrivateKey && c.GetCertHashString(HashAlgorithmName.SHA256).Equals(serverPin, StringComparison.OrdinalIgnoreCase));
        if (serverCertificate is null || serverCertificate.NotBefore > DateTime.Now || serverCertificate.NotAfter < DateTime.Now)
            throw new InvalidOperationException("Yerel Makine sertifika deposunda geçerli sunucu sertifikası bulunamadı.");

        // When the agent is not enrolled, the configured address is ignored and loopback is
        // forced. When enrolled, loopback is the default if no address is set.
        var listenAddress = enrolled ? section["ListenAddress"] ?? "127.0.0.1" : "127.0.0.1";
        if (!IPAddress.TryParse(listenAddress, out var address))
            throw new InvalidOperationException("ListenAddress sayısal IP olmalıdır.");
        // The port defaults to 50565 and must be between 1024 and 65535.
        var port = section.GetValue("Port", 50565);
        if (port is < 1024 or > 65535) throw new InvalidOperationException("Geçersiz port.");
        builder.WebHost.ConfigureKestrel(options =>
        {
            options.AddServerHeader = false;
            options.Listen(address, port, endpoint => endpoint.UseHttps(https =>
            {
                https.ServerCertificate = serverCertificate;
                https.SslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13;
                https.ClientCertificateMode = enrolled ? ClientCertificateMode.RequireCertificate : ClientCertificateMode.NoCertificate;
                // The chain and policy-error arguments are ignored, so acceptance rests only on
                // the time window and a constant-time pin match. When the agent is not enrolled,
                // no certificate is requested at all.
                https.ClientCertificateValidation = (cert, _, _) => cert is not null && cert.NotBefore <= DateTime.Now && cert.NotAfter >= DateTime.Now &&
                    permittedClientPins.Any(expected => FixedHex(cert.GetCertHashString(HashAlgorithmName.SHA256), expected));
            }));
        });
        var app = builder.Build();
        app.MapGet("/api/v1/setup-status", (HttpContext ctx) =>
        {
            // Any caller that is not on loopback gets 404, and a missing remote address counts as
            // not loopback.
            if (!IPAddress.IsLoopback(ctx.Connection.RemoteIpAddress ?? IPAddress.None)) return Results.NotFound();
            return Results.Json(new
            {
                service = "IXVEZA.Management.Agent",
                version = "0.3.5",
                ready = true,
                managed = enrolled,
                requiresOwnerApproval = !enrolled
            });
        });
        // WebApplication runs this middleware for every request, including mapped endpoints. That
        // is why setup-status has to be let through by path here.
        app.Use(async (ctx, next) =>
        {
            if (ctx.Request.Path == "/api/v1/setup-status") { await next(); return; }
            // An agent that is not enrolled refuses every other endpoint with 403.
            if (!enrolled) { ctx.Response.StatusCode = 403; return; }
            var presented = ctx.Connection.ClientCertificate;
            // The per-request check repeats the handshake rule against the certificate stored on
            // the connection.
            if (presented is null || presented.NotBefore > DateTime.Now || presented.NotAfter < DateTime.Now ||
                !permittedClientPins.Any(pin => FixedHex(presented.GetCertHashString(HashAlgorithmName.SHA256), pin)))
            {
                ctx.Response.StatusCode = 403;
                return;
            }
            await next();
        });
        app.MapGet("/api/v1/status", () => Results.Json(new
        {
            service = "IXVEZA.Management.Agent",
            deviceId,
            version = "0.3.5",
            mode = "read-only",
            timeUtc = DateTimeOffset.UtcNow
        }));
        app.MapGet("/api/v1/health", () => Results.Json(new { deviceId, result = HealthInfo() }));
        app.MapGet("/api/v1/health-history", () => Results.Json(new { deviceId, result = DiskTrendMonitor.ReadHistory() }));
        app.MapGet("/api/v1/processes", () => Results.Json(new { deviceId, result = ProcessInfo() }));
        app.MapGet("/api/v1/events", () => Results.Json(new { deviceId, result = SystemEvents() }));
        app.MapGet("/api/v1/network", () => Results.Json(new { deviceId, result = NetworkInfo() }));
        // A request reaches this endpoint only after passing the middleware, so its certificate
        // must match both pin lists. With no certificate the hash is "", which fails FixedHex's
        // length check.
        app.MapGet("/api/v1/inventory", (HttpContext ctx) =>
        {
            var presented = ctx.Connection.ClientCertificate?.GetCertHashString(HashAlgorithmName.SHA256) ?? "";
            if (!enrolled || !inventoryClientPins.Any(pin => FixedHex(presented, pin)))
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            return Results.Json(new { deviceId, result = InventoryCollector.Snapshot() });
        });
        app.Run();
    }
    /// <summary>
    /// Every non-hex character is removed, so "ab:cd:…" and "AB CD …" both become uppercase hex.
    /// Null or empty input gives "".
    /// </summary>
    internal static string NormalizeThumb(string? value)
    {
        string normalized = new string((value ?? "").Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        if (normalized.Length is not (0 or 64)) throw new InvalidOperationException("Sertifika SHA-256 parmak izi 64 haneli olmalıdır.");
        return normalized;
    }
    /// <summary>
    /// Both strings must be exactly 64 hex characters, which decode to 32 bytes each. Any other
    /// length returns false before decoding.
    /// </summary>
    internal static bool FixedHex(string a, string b) => a.Length == 64 && b.Length == 64 &&
        CryptographicOperations.FixedTimeEquals(Convert.FromHexString(a), Convert.FromHexString(b));
    internal static object HealthInfo()
    {
        // Only fixed drives are listed, and 1073741824 is 2^30 bytes. For example, 536870912000
        // bytes gives 500.0 GB.
        var disks = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed).Select(d =>
        {
            try
            {
                var total = d.TotalSize / 1073741824.0;
                var free = d.AvailableFreeSpace / 1073741824.0;
                return new { name = d.Name, totalGb = Math.Round(total, 1), freeGb = Math.Round(free, 1), ready = d.IsReady, trend = DiskTrendMonitor.GetTrend(d.Name, total, free) };
            }
            catch { return new { name = d.Name, totalGb = 0.0, freeGb = 0.0, ready = false, trend = DiskTrendMonitor.GetTrend(d.Name, 0, double.NaN) }; }
        }).ToArray();
        // GlobalMemoryStatusEx needs the size field set to the struct size before the call. If the
        // call fails, the memory fields are null.
        var status = new NativeMemory.MemoryStatus { Size = (uint)Marshal.SizeOf<NativeMemory.MemoryStatus>() };
        bool haveMemory = NativeMemory.GlobalMemoryStatusEx(ref status);
        return new
        {
            device = Environment.MachineName,
            os = Environment.OSVersion.VersionString,
            cores = Environment.ProcessorCount,
            cpuUsagePercent = CpuUsageSampler.GetUsage(),
            uptimeMinutes = Math.Round(Environment.TickCount64 / 60000.0, 1),
            totalMemoryGb = haveMemory ? Math.Round(status.TotalPhysical / 1073741824.0, 1) : (double?)null,
            freeMemoryGb = haveMemory ? Math.Round(status.AvailPhysical / 1073741824.0, 1) : (double?)null,
            memoryUsagePercent = haveMemory && status.TotalPhysical > 0 ? Math.Round(100.0 * (status.TotalPhysical - status.AvailPhysical) / status.TotalPhysical, 1) : (double?)null,
            disks,
            timeUtc = DateTimeOffset.UtcNow
        };
    }
    internal static object ProcessInfo()
    {
        var all = new List<ProcessRow>();
        foreach (var process in Process.GetProcesses())
        {
            // Each Process object is disposed. A process that exits or denies access while being
            // read is skipped.
            using (process)
            try { all.Add(new(process.Id, process.ProcessName, Math.Round(process.WorkingSet64 / 1048576.0, 1), ProcessCpuSampler.GetUsage(process))); }
            catch { }
        }
        // The count covers every process that was read, but only the 700 largest by working set
        // are returned, and truncated marks the cut.
        return new { device = Environment.MachineName, count = all.Count, processes = all.OrderByDescending(x => x.WorkingMemoryMb).Take(700).ToArray(), truncated = all.Count > 700, timeUtc = DateTimeOffset.UtcNow };
    }
    internal static object SystemEvents()
    {
        var rows = new List<object>();
        foreach (var log in new[] { "System", "Application" })
        {
            try
            {
                using var eventLog = new EventLog(log);
                int total = eventLog.Entries.Count;
                // Entries are walked from the newest. The loop stops after 20 errors or warnings,
                // or after 599 entries have been examined (total−i runs from 1 to 599), so each
                // log adds at most 20 rows.
                for (int i = total - 1, added = 0; i >= 0 && added < 20 && total - i < 600; i--)
                {
                    try
                    {
                        var e = eventLog.Entries[i];
                        if (e.EntryType is not (EventLogEntryType.Error or EventLogEntryType.Warning)) continue;
                        // Only the low 16 bits of InstanceId are kept as the event ID, and the
                        // message is cut to 420 characters.
                        rows.Add(new { log, source = e.Source, level = e.EntryType.ToString(), time = e.TimeGenerated, eventId = e.InstanceId & 0xFFFF, message = Truncate(e.Message ?? "", 420) });
                        added++;
                    }
                    catch { }
                }
            }
            catch { }
        }
        return new { device = Environment.MachineName, entries = rows, timeUtc = DateTimeOffset.UtcNow };
    }
    internal static object NetworkInfo()
    {
        // Only interfaces that are up are listed, and each one reports at most 12 unicast
        // addresses.
        var interfaces = NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up).Select(i =>
        {
            try
            {
                var props = i.GetIPProperties();
                return new { name = i.Name, type = i.NetworkInterfaceType.ToString(), addresses = props.UnicastAddresses.Select(a => a.Address.ToString()).Take(12).ToArray(), gateways = props.GatewayAddresses.Select(g => g.Address.ToString()).ToArray(), dns = props.DnsAddresses.Select(d => d.ToString()).ToArray() };
            }
            catch { return new { name = i.Name, type = i.NetworkInterfaceType.ToString(), addresses = Array.Empty<string>(), gateways = Array.Empty<string>(), dns = Array.Empty<string>() }; }
        }).ToArray();
        return new { device = Environment.MachineName, interfaces, timeUtc = DateTimeOffset.UtcNow };
    }
    /// <summary>
    /// The cut is made at max UTF-16 code units, so it can split a surrogate pair.
    /// </summary>
    internal static string Truncate(string value, int max) => value.Length <= max ? value : value[..max];
}
/// <summary>
/// CpuPercent is nullable so that a process without a CPU sample can still be listed.
/// </summary>
internal sealed record ProcessRow(int Pid, string Name, double WorkingMemoryMb, double? CpuPercent);
