/*
 * Collects one hardware and operating system inventory snapshot by running a fixed set of WMI
 * queries through Query and projecting each row with Text, Number and Gigabytes. Each part fails
 * on its own. A failing query gives an empty array, which the single-instance parts (operating
 * system, motherboard) turn into null through FirstOrDefault. A missing property becomes the
 * placeholder text or zero, so a row is never dropped because of it.
 */
using System.Management;
using IXVEZA.Remote;

namespace IXVEZA.Management.Agent;

/// <summary>
/// Hardware and operating system inventory through WMI: operating system, processors, memory
/// modules, motherboard, disks and physical network adapters. A query that fails leaves its part
/// empty, and a value that cannot be read stays "Belirlenemedi", as in the inventory rows.
/// </summary>
internal static class InventoryCollector
{
    /// <summary>
    /// The object initializer runs top to bottom, so timeUtc is read after every query has finished
    /// and marks the end of collection, not its start.
    /// </summary>
    public static object Snapshot() => new
    {
        device = Environment.MachineName,
        operatingSystem = Query("SELECT Caption, Version, OSArchitecture FROM Win32_OperatingSystem",
            o => new { name = Text(o, "Caption"), version = Text(o, "Version"), architecture = Text(o, "OSArchitecture") }).FirstOrDefault(),
        processors = Query("SELECT Name, Manufacturer, NumberOfCores, NumberOfLogicalProcessors, MaxClockSpeed FROM Win32_Processor",
            o => new { name = Text(o, "Name"), manufacturer = Text(o, "Manufacturer"), cores = Number(o, "NumberOfCores"), logicalProcessors = Number(o, "NumberOfLogicalProcessors"), maxClockMhz = Number(o, "MaxClockSpeed") }),
        memoryModules = Query("SELECT Manufacturer, PartNumber, Capacity, Speed FROM Win32_PhysicalMemory",
            o => new { manufacturer = Text(o, "Manufacturer"), partNumber = Text(o, "PartNumber"), capacityGb = Gigabytes(o, "Capacity"), speedMhz = Number(o, "Speed") }),
        motherboard = Query("SELECT Manufacturer, Product FROM Win32_BaseBoard",
            o => new { manufacturer = Text(o, "Manufacturer"), product = Text(o, "Product") }).FirstOrDefault(),
        disks = Query("SELECT Manufacturer, Model, MediaType, InterfaceType, Size FROM Win32_DiskDrive",
            o => new InventoryDisk { Manufacturer = Text(o, "Manufacturer"), Model = Text(o, "Model"), Type = Text(o, "MediaType"), Interface = Text(o, "InterfaceType"), CapacityGb = Gigabytes(o, "Size") }),
        networkAdapters = Query("SELECT Name, Manufacturer, AdapterType FROM Win32_NetworkAdapter WHERE PhysicalAdapter = TRUE",
            o => new InventoryNetworkAdapter { Name = Text(o, "Name"), Manufacturer = Text(o, "Manufacturer"), Type = Text(o, "AdapterType") }),
        timeUtc = DateTimeOffset.UtcNow
    };

    private static T[] Query<T>(string wql, Func<ManagementBaseObject, T> read)
    {
        try
        {
            using var searcher = new ManagementObjectSearcher(wql);
            using var results = searcher.Get();
            // ToArray runs the whole enumeration inside the try, so a failure on any row returns
            // an empty array rather than a partial one. Each row object is disposed as soon as
            // read has projected it.
            return results.Cast<ManagementBaseObject>().Select(o => { using (o) return read(o); }).ToArray();
        }
        catch { return []; }
    }

    /// <summary>
    /// Null, empty and whitespace-only values all become the placeholder; for example a
    /// Manufacturer of "  " trims to length 0 and is replaced.
    /// </summary>
    private static string Text(ManagementBaseObject o, string property) =>
        o[property]?.ToString()?.Trim() is { Length: > 0 } text ? text : "Belirlenemedi";

    private static double Number(ManagementBaseObject o, string property) => Convert.ToDouble(o[property] ?? 0);

    /// <summary>Divides by 2^30 bytes, as the health endpoint does.</summary>
    private static double Gigabytes(ManagementBaseObject o, string property) => Math.Round(Number(o, property) / 1073741824.0, 1);
}
