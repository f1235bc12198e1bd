/*
 * Seeds the disk trend history with five daily samples for a steady drive and a filling drive,
 * plus one fresh sample for a new drive, then checks the status GetTrend gives each. The finally
 * block restores or removes the file, whichever state it started in.
 */
using System.IO;
using System.Text.Json;
using IXVEZA.Management.Agent;
using Xunit;

namespace IXVEZA.Tests.Agent;

// The monitor loads its history once, from its file under CommonApplicationData, so the samples are
// seeded there before its first use and the file is put back afterwards.
public sealed class DiskTrendTests
{
    [Fact]
    public void GetTrendReportsInsufficientStableAndWarningFromTheHistory()
    {
        var root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IXVEZA");
        var path = Path.Combine(root, "ManagementAgent", "disk-trend-history.json");
        var rootExisted = Directory.Exists(root);
        var original = File.Exists(path) ? File.ReadAllText(path) : null;
        // Set a minute back so every seeded sample is earlier than the moment GetTrend runs.
        var now = DateTimeOffset.UtcNow.AddMinutes(-1);
        // FILLING drops from 116 to 100 free over the four days, 4 per day, which is the
        // DailyLossGb the last assertion expects.
        var samples = Enumerable.Range(0, 5).SelectMany(day => new[]
        {
            new DiskTrendMonitor.DiskSample("FLAT:\\", now.AddDays(day - 4), 500, 200),
            new DiskTrendMonitor.DiskSample("FILLING:\\", now.AddDays(day - 4), 500, 116 - 4 * day),
        }).Append(new DiskTrendMonitor.DiskSample("NEW:\\", now, 500, 300));
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, JsonSerializer.Serialize(samples));
        try
        {
            // Queried in lower case, yet it finds the NEW entry's single sample and reports too
            // few samples.
            Assert.Equal("insufficient", DiskTrendMonitor.GetTrend("new:\\", 500, 300).Status);
            Assert.Equal("stable", DiskTrendMonitor.GetTrend("FLAT:\\", 500, 200).Status);
            var filling = DiskTrendMonitor.GetTrend("FILLING:\\", 500, 100);
            Assert.Equal(("warning", 4.0, 6.2, 5), (filling.Status, filling.DailyLossGb, filling.DaysToCritical, filling.SampleCount));
        }
        finally
        {
            // The whole root is removed only when the test created it; otherwise just the history
            // file is deleted or given back its old text.
            if (!rootExisted) Directory.Delete(root, true);
            else if (original is null) File.Delete(path);
            else File.WriteAllText(path, original);
        }
    }
}
