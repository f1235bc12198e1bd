// Command-line start of the signaling API and relay stand-in:
//   dotnet run --project stubs/IXVEZA.SignalingStub -- --ApiPort 5080 --RelayPort 5443 [--ApiHttps true] [--CertificatePem relay.pem]
// Ports may also come from the environment (IXVEZA_STUB_ApiPort, ...); 0 or none picks free ports.
using Microsoft.Extensions.Configuration;

namespace IXVEZA.SignalingStub;

public static class Program
{
    public static async Task Main(string[] args)
    {
        var settings = new ConfigurationBuilder()
            .AddEnvironmentVariables("IXVEZA_STUB_")
            .AddCommandLine(args)
            .Build();
        await using var server = await SignalingStubServer.StartAsync(
            settings.GetValue("ApiPort", 0), settings.GetValue("RelayPort", 0), settings.GetValue("ApiHttps", false));
        var pemPath = settings["CertificatePem"];
        if (!string.IsNullOrWhiteSpace(pemPath))
        {
            // For SSL_CERT_FILE, so that clients trust the relay's self-signed certificate.
            File.WriteAllText(pemPath, server.Relay.Certificate.ExportCertificatePem());
        }
        Console.WriteLine($"Signaling API: {server.ApiBaseUrl}");
        Console.WriteLine($"Relay: {server.Relay.Host}:{server.Relay.Port} ({StubRelay.Protocol}, TLS)");
        await server.WaitForShutdownAsync();
    }
}
