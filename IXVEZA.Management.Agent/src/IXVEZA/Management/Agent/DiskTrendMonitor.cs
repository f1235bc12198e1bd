/*
 * Samples the size and free space of fixed drives every 30 minutes into a static history list,
 * which is also saved as JSON under the common application data folder. It then fits a
 * least-squares line to a volume's recent free-space samples to predict when the volume will run
 * low. ExecuteAsync drives RecordVolumes, and ReadHistory and GetTrend read the same list. After
 * the first load from disk, each read or write of History holds Gate. Samples older than 21 days
 * are dropped on load and on each recording pass.
 */
using System.Text.Json;

namespace IXVEZA.Management.Agent;

internal sealed class DiskTrendMonitor : BackgroundService
{
    private static readonly object Gate = new();
    private static readonly string FilePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
        "IXVEZA", "ManagementAgent", "disk-trend-history.json");
    private static readonly List<DiskSample> History = Load();

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // The first sample is taken at startup instead of after the first 30-minute tick. Errors
        // are swallowed so that one failed pass does not stop the loop.
        try { RecordVolumes(); } catch { }
        using var ticker = new PeriodicTimer(TimeSpan.FromMinutes(30));
        try
        {
            while (await ticker.WaitForNextTickAsync(stoppingToken))
                try { RecordVolumes(); } catch { }
        }
        catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested) { }
    }

    private static void RecordVolumes()
    {
        var now = DateTimeOffset.UtcNow;
        var samples = new List<DiskSample>();
        foreach (var drive in DriveInfo.GetDrives().Where(x => x.DriveType == DriveType.Fixed))
        {
            try
            {
                // Drives that are not ready or that report no size are skipped. The byte counts
                // below are converted to GB by dividing by 1024³.
                if (!drive.IsReady || drive.TotalSize <= 0) continue;
                samples.Add(new DiskSample(
                    drive.Name.ToUpperInvariant(),
                    now,
                    drive.TotalSize / (1024d * 1024d * 1024d),
                    drive.AvailableFreeSpace / (1024d * 1024d * 1024d)));
            }
            catch { /* geçici geçiş/unmount durumu diğer disklerin ölçümünü engellemez */ }
        }

        lock (Gate)
        {
            foreach (var sample in samples)
            {
                var last = History.LastOrDefault(x => x.Volume == sample.Volume);
                // A sample is dropped if it comes within 25 minutes of that volume's previous
                // sample. This happens, for example, when the startup sample follows shortly after
                // a sample from a previous run that was loaded from disk.
                if (last is not null && (sample.AtUtc - last.AtUtc).TotalMinutes < 25) continue;
                History.Add(sample);
            }
            History.RemoveAll(x => x.AtUtc < now.AddDays(-21));
            // The file is written only when at least one drive was read, so a pass that only
            // prunes old samples does not trigger a save.
            if (samples.Count > 0) Save();
        }
    }

    public static DiskSample[] ReadHistory()
    {
        lock (Gate) return History.OrderBy(x => x.Volume).ThenBy(x => x.AtUtc).ToArray();
    }

    public static TrendResult GetTrend(string volume, double totalGb, double freeGb)
    {
        lock (Gate)
        {
            var now = DateTimeOffset.UtcNow;
            // Uses the last 14 days for this volume, matched in uppercase. Samples whose total
            // size differs by more than max(1 GB, 2%) are excluded, so data from before a resize
            // is ignored. For example, a 500 GB volume allows a 10 GB difference.
            var measurements = History
                .Where(x => x.Volume == volume.ToUpperInvariant() &&
                            x.AtUtc >= now.AddDays(-14) &&
                            x.TotalGb > 0 &&
                            Math.Abs(x.TotalGb - totalGb) <= Math.Max(1, totalGb * 0.02))
                .OrderBy(x => x.AtUtc)
                .ToArray();
            var hours = measurements.Length >= 2
                ? (measurements[^1].AtUtc - measurements[0].AtUtc).TotalHours
                : 0;
            TrendResult Insufficient(string explanation) =>
                new("insufficient", explanation, null, null, null, measurements.Length, Math.Round(hours, 1));

            if (totalGb <= 0 || !double.IsFinite(freeGb)) return Insufficient("Disk ölçümü alınamadı.");
            if (measurements.Length < 4 || hours < 24) return Insufficient("Eğilim için en az 24 saatlik ve 4 ölçümlük geçmiş gerekiyor.");

            var xs = measurements.Select(m => (m.AtUtc - measurements[0].AtUtc).TotalDays).ToArray();
            var ys = measurements.Select(m => m.FreeGb).ToArray();
            var meanX = xs.Average();
            var meanY = ys.Average();
            var varianceX = xs.Sum(v => (v - meanX) * (v - meanX));
            // The variance is zero when all timestamps coincide, which would otherwise cause a
            // division by zero.
            if (varianceX <= 0) return Insufficient("Ölçüm aralığı yetersiz.");

            // This is the ordinary least-squares slope of free GB per day. A falling free space
            // gives a positive dailyLoss.
            var slope = xs.Zip(ys).Sum(p => (p.First - meanX) * (p.Second - meanY)) / varianceX;
            var dailyLoss = -slope;
            var residual = xs.Zip(ys).Sum(p => Math.Pow(p.Second - (meanY + slope * (p.First - meanX)), 2));
            var total = ys.Sum(v => Math.Pow(v - meanY, 2));
            // R² measures how well the line fits. Perfectly flat data (total ≈ 0) gets 0, which
            // leads to "stable".
            var rSquared = total > 0.000000001 ? 1 - residual / total : 0;
            var totalDrop = ys[0] - ys[^1];
            // Example: a loss of 2 GB/day, a 5 GB total drop and R² 0.9 continue to the forecast.
            // Noisy data with R² below 0.65 is reported as stable.
            if (dailyLoss < 0.5 || totalDrop < 0.5 || rSquared < 0.65)
                return new("stable", "Güvenilir bir sürekli dolma eğilimi saptanmadı.", null, null, null, measurements.Length, Math.Round(hours, 1));

            // For totalGb 500, the warning level is 25 GB and the critical level is 75 GB.
            var warningLevel = Math.Max(10, totalGb * 0.05);
            var criticalLevel = Math.Max(15, totalGb * 0.15);
            var daysToWarning = Math.Max(0, (freeGb - warningLevel) / dailyLoss);
            var daysToCritical = Math.Max(0, (freeGb - criticalLevel) / dailyLoss);
            // Example: freeGb 100 and dailyLoss 5 give daysToWarning (100-25)/5 = 15, which is
            // over 14. But daysToCritical (100-75)/5 = 5 is within 7, so the result is "warning".
            var willWarn = freeGb > warningLevel && daysToWarning <= 14
                || freeGb > criticalLevel && daysToCritical <= 7;
            return new(
                willWarn ? "warning" : "stable",
                willWarn
                    ? $"Boş alan yaklaşık {dailyLoss:0.#} GB/gün azalıyor; kritik eşiğe tahminen {daysToCritical:0.#} gün kaldı."
                    : $"Boş alan yaklaşık {dailyLoss:0.#} GB/gün azalıyor; kısa vadeli kritik eşik öngörülmüyor.",
                Math.Round(dailyLoss, 2),
                Math.Round(daysToCritical, 1),
                Math.Round(Math.Max(0, freeGb - 7 * dailyLoss), 1),
                measurements.Length,
                Math.Round(hours, 1));
        }
    }

    private static List<DiskSample> Load()
    {
        try
        {
            if (!File.Exists(FilePath)) return [];
            var loaded = JsonSerializer.Deserialize<List<DiskSample>>(File.ReadAllText(FilePath)) ?? [];
            // Drops malformed entries and entries more than 5 minutes in the future, then keeps
            // the newest 3000 by time. Any read or parse error starts with an empty history.
            return loaded
                .Where(x => x.Volume.Length > 0 && x.Volume.Length < 30 &&
                            x.TotalGb > 0 && x.FreeGb >= 0 && x.FreeGb <= x.TotalGb &&
                            x.AtUtc >= DateTimeOffset.UtcNow.AddDays(-21) && x.AtUtc <= DateTimeOffset.UtcNow.AddMinutes(5))
                .OrderBy(x => x.AtUtc)
                .TakeLast(3000)
                .ToList();
        }
        catch { return []; }
    }

    private static void Save()
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            // The JSON is written to a temporary file and then moved over the real one, so an
            // interrupted write leaves the previous file intact.
            var tempPath = FilePath + ".tmp";
            File.WriteAllText(tempPath, JsonSerializer.Serialize(History));
            File.Move(tempPath, FilePath, true);
        }
        catch { }
    }

    public sealed record DiskSample(string Volume, DateTimeOffset AtUtc, double TotalGb, double FreeGb);
    public sealed record TrendResult(string Status, string Explanation, double? DailyLossGb,
        double? DaysToCritical, double? ForecastFreeGb7Days, int SampleCount, double SpanHours);
}
