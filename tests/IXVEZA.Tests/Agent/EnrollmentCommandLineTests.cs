/*
 * Drives the agent's enrollment switches through its entry point and reads back the Agent section
 * of appsettings.json to see what each switch wrote. Each test instance captures the file when it
 * is constructed, and Dispose writes it back, so one test's approvals never reach the next.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json.Nodes;
using Xunit;

namespace IXVEZA.Tests.Agent;

// The switches run through Program.Main, against the appsettings.json that the agent reads
// beside itself: the one in the test output folder, restored after each test.
public sealed class EnrollmentCommandLineTests : IDisposable
{
    private const string PinWithSeparators = "ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab:ab";
    private static readonly string PinA = string.Concat(Enumerable.Repeat("AB", 32));
    private static readonly string PinB = string.Concat(Enumerable.Repeat("CD", 32));
    private static readonly string ConfigPath = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
    private readonly string _original = File.ReadAllText(ConfigPath);

    public void Dispose() => File.WriteAllText(ConfigPath, _original);

    /// <summary>
    /// Main is private, so it is reached by reflection. The exit code it leaves in
    /// Environment.ExitCode is read and reset to 0, so it neither leaks into the next run nor
    /// becomes the test process's own exit code.
    /// </summary>
    private static int Run(params string[] args)
    {
        typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [args]);
        int code = Environment.ExitCode;
        Environment.ExitCode = 0;
        return code;
    }

    private static JsonNode Agent() => JsonNode.Parse(File.ReadAllText(ConfigPath))!["Agent"]!;

    private static string[] Strings(JsonNode agent, string key) => agent[key]!.AsArray().Select(x => x?.ToString() ?? "").ToArray();

    [Fact]
    public void ApproveWritesWhatTheAppAndAgentReadAndRevokeAllWithdrawsIt()
    {
        // The colon-separated lower-case pin is stored as PinA, its bare upper-case form.
        Assert.Equal(0, Run("--approve-readonly", "123456789", PinWithSeparators));
        var name = Convert.ToBase64String(Encoding.UTF8.GetBytes(" Ofis PC — Ayşe\u0007 "));
        // Run twice with the same arguments to show that a repeat adds no second pin or enrolled
        // record. The name travels as base64 and comes back trimmed, without its control
        // character.
        Assert.Equal(0, Run("--approve-readonly", "123456789", PinB, "987654321", name));
        Assert.Equal(0, Run("--approve-readonly", "123456789", PinB, "987654321", name));

        var agent = Agent();
        Assert.Equal("123456789", agent["DeviceId"]!.ToString());
        Assert.Equal([PinA, PinB], Strings(agent, "AllowedClientSha256"));
        Assert.Equal([PinA, PinB], Strings(agent, "InventoryAllowedClientSha256"));
        var record = Assert.Single(agent["EnrolledAdvancedClients"]!.AsArray())!;
        Assert.Equal((PinB, "Ofis PC — Ayşe", "987654321"),
            (record["CertificateSha256"]!.ToString(), record["DeviceName"]!.ToString(), record["DeviceId"]!.ToString()));
        Assert.Equal(50565, (int)agent["Port"]!);

        // Withdrawing all monitoring empties both pin lists and the enrolled records but keeps the
        // local DeviceId.
        Assert.Equal(0, Run("--revoke-all-monitoring"));
        agent = Agent();
        Assert.Empty(Strings(agent, "AllowedClientSha256"));
        Assert.Empty(Strings(agent, "InventoryAllowedClientSha256"));
        Assert.Empty(agent["EnrolledAdvancedClients"]!.AsArray());
        Assert.Equal("123456789", agent["DeviceId"]!.ToString());
    }

    [Theory]
    [InlineData("12345678", PinWithSeparators, null, null)]
    [InlineData("123456789", "abcd", null, null)]
    [InlineData("123456789", PinWithSeparators, "987654321", "not base64!")]
    public void BadInputIsRefusedAndLeavesTheFileAsItWas(string localId, string pin, string? requesterId, string? requesterName)
    {
        // Each row breaks one thing: an eight-digit local ID, a pin too short to be a full hash,
        // or a requester name that is not base64.
        string[] args = requesterId is null ? ["--approve-readonly", localId, pin] : ["--approve-readonly", localId, pin, requesterId, requesterName!];
        Assert.NotEqual(0, Run(args));
        // A refused run must leave the file byte for byte unchanged, not partly written.
        Assert.Equal(_original, File.ReadAllText(ConfigPath));
    }
}
