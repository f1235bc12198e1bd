/*
 * Data records for an inventory of disks and network adapters, whose text fields start as a shared
 * placeholder string until set.
 */
using System.Net.NetworkInformation;

namespace IXVEZA.Remote;

/// <summary>Bilgisayar envanterindeki bir disk kaydı.</summary>
internal sealed class InventoryDisk
{
    public string Manufacturer { get; set; } = "Belirlenemedi";
    public string Model { get; set; } = "Belirlenemedi";
    public string Type { get; set; } = "Belirlenemedi";
    public string Interface { get; set; } = "Belirlenemedi";
    /// <summary>
    /// Unlike the text fields, capacity has no placeholder and stays zero when unknown.
    /// </summary>
    public double CapacityGb { get; set; }
}

/// <summary>Bilgisayar envanterindeki bir ağ bağdaştırıcısı kaydı.</summary>
internal sealed class InventoryNetworkAdapter
{
    public string Name { get; set; } = "Belirlenemedi";
    public string Manufacturer { get; set; } = "Belirlenemedi";
    public string Type { get; set; } = "Belirlenemedi";
}
