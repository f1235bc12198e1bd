using System.Diagnostics;

namespace IXVEZA.Management.Agent;

/// <summary>
/// A process's share of the whole machine's CPU since the previous request. Processes are keyed by
/// ID and start time, so a reused ID starts over. The first request for a process, and any value
/// that cannot be read, gives null, so the process still stays in the list.
/// </summary>
internal static class ProcessCpuSampler
{
    private static readonly object Gate = new();
    private static readonly Dictionary<(int Id, DateTime Start), (TimeSpan Cpu, long At)> Previous = [];
    private static long _lastPrune;

    public static double? GetUsage(Process process)
    {
        try
        {
            var key = (process.Id, process.StartTime);
            var cpu = process.TotalProcessorTime;
            var now = Stopwatch.GetTimestamp();
            lock (Gate)
            {
                // At most once a minute, entries not read for ten minutes (exited processes) go.
                if (Stopwatch.GetElapsedTime(_lastPrune, now) > TimeSpan.FromMinutes(1))
                {
                    foreach (var stale in Previous.Where(p => Stopwatch.GetElapsedTime(p.Value.At, now) > TimeSpan.FromMinutes(10)).Select(p => p.Key).ToArray())
                        Previous.Remove(stale);
                    _lastPrune = now;
                }
                bool seen = Previous.TryGetValue(key, out var last);
                Previous[key] = (cpu, now);
                var available = Stopwatch.GetElapsedTime(last.At, now).TotalMilliseconds * Environment.ProcessorCount;
                return seen && available > 0 ? Math.Round(100.0 * (cpu - last.Cpu).TotalMilliseconds / available, 1) : null;
            }
        }
        catch { return null; }
    }
}
