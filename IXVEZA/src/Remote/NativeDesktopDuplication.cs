/*
 * Captures one monitor with DXGI desktop duplication. Initialize searches every adapter and output
 * for the one matching the monitor's name and exact rectangle. Open then creates a Direct3D 11
 * device on that adapter, duplicates the output and makes a CPU-readable staging texture of the
 * same size. ReadSample needs Initialize to have succeeded; each call waits briefly for a frame,
 * copies it through the staging texture into the caller's buffer and always releases the frame.
 */
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D11;
using Windows.Win32.Graphics.Dxgi;
using Windows.Win32.Graphics.Dxgi.Common;

namespace IXVEZA.Remote;

/// <summary>
/// DXGI desktop duplication of one output: each new desktop image is copied through a staging
/// texture into a top-down BGRA buffer of Width × Height × 4 bytes.
/// </summary>
public sealed unsafe class NativeDesktopDuplication : IDisposable
{
    private const int WaitTimeout = unchecked((int)0x887A0027); // DXGI_ERROR_WAIT_TIMEOUT
    private const int NotFound = unchecked((int)0x887A0002); // DXGI_ERROR_NOT_FOUND
    /// <summary>
    /// ReadSample blocks at most this long before reporting that no new frame arrived.
    /// </summary>
    private const uint AcquireTimeoutMs = 16;

    private ID3D11Device? _device;
    private ID3D11DeviceContext? _context;
    private IDXGIOutputDuplication? _duplication;
    private ID3D11Texture2D? _staging;

    public int Width { get; private set; }
    public int Height { get; private set; }
    /// <summary>
    /// The buffer size ReadSample needs; a 1920×1080 output takes 1920 × 1080 × 4 = 8,294,400
    /// bytes.
    /// </summary>
    public int OutputSize => Width * Height * 4;
    public bool TopDown => true;

    /// <summary>Opens the output whose device name and desktop rectangle are the monitor's.</summary>
    public void Initialize(MonitorInfoData monitor)
    {
        PInvoke.CreateDXGIFactory1(typeof(IDXGIFactory1).GUID, out object factoryObject).ThrowOnFailure();
        var factory = (IDXGIFactory1)factoryObject;
        try
        {
            // Each enumeration ends at the first index DXGI reports as not found. A non-matching
            // output is released before the next one is tried.
            for (uint a = 0; TryEnumAdapter(factory, a, out var adapter); a++)
            {
                for (uint o = 0; TryEnumOutput(adapter, o, out var output); o++)
                {
                    DXGI_OUTPUT_DESC desc;
                    output.GetDesc(&desc);
                    var rect = desc.DesktopCoordinates;
                    // Name and rectangle must both match. A monitor that moved or changed
                    // resolution after monitor was read is therefore not found, and Initialize
                    // throws.
                    if (!SameOutput(monitor, desc.DeviceName.ToString(), rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top))
                    {
                        Marshal.ReleaseComObject(output);
                        continue;
                    }
                    // The matching output and its adapter are released whether Open succeeds or
                    // throws. The return skips the outer release, so the adapter is not released
                    // twice.
                    try
                    {
                        Open(adapter, (IDXGIOutput1)output, rect.right - rect.left, rect.bottom - rect.top);
                        return;
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(output);
                        Marshal.ReleaseComObject(adapter);
                    }
                }
                Marshal.ReleaseComObject(adapter);
            }
        }
        finally
        {
            Marshal.ReleaseComObject(factory);
        }
        throw new InvalidOperationException($"DXGI output not found: {monitor.DeviceName}");
    }

    private void Open(IDXGIAdapter1 adapter, IDXGIOutput1 output, int width, int height)
    {
        // The device must live on the output's own adapter for DuplicateOutput to work, and
        // Direct3D requires the unknown driver type whenever an adapter is given.
        PInvoke.D3D11CreateDevice(adapter, D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_UNKNOWN, default,
            D3D11_CREATE_DEVICE_FLAG.D3D11_CREATE_DEVICE_BGRA_SUPPORT, [], PInvoke.D3D11_SDK_VERSION,
            out _device, out _context).ThrowOnFailure();
        output.DuplicateOutput(_device, out _duplication);
        var desc = new D3D11_TEXTURE2D_DESC
        {
            Width = (uint)width,
            Height = (uint)height,
            MipLevels = 1,
            ArraySize = 1,
            Format = DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM,
            SampleDesc = new DXGI_SAMPLE_DESC { Count = 1 },
            Usage = D3D11_USAGE.D3D11_USAGE_STAGING,
            CPUAccessFlags = D3D11_CPU_ACCESS_FLAG.D3D11_CPU_ACCESS_READ
        };
        ID3D11Texture2D_unmanaged* texture = null;
        _device.CreateTexture2D(&desc, null, &texture);
        try
        {
            // The wrapper takes its own reference, so the raw reference is released in finally and
            // _staging holds the only one.
            _staging = (ID3D11Texture2D)Marshal.GetObjectForIUnknown((IntPtr)texture);
        }
        finally
        {
            Marshal.Release((IntPtr)texture);
        }
        // Width and Height change only after every object exists, so OutputSize stays at its old
        // value until Open succeeds.
        Width = width;
        Height = height;
    }

    /// <summary>Copies the next desktop image into buffer; false when none came within the wait.</summary>
    public bool ReadSample(byte[] buffer, out long timestamp)
    {
        timestamp = 0;
        if (_duplication is null || _context is null || _staging is null)
        {
            throw new InvalidOperationException("DXGI duplication is not initialized.");
        }
        DXGI_OUTDUPL_FRAME_INFO info;
        IDXGIResource resource;
        try
        {
            // A timeout arrives as a COMException with the wait-timeout code and only means no
            // frame came; any other error goes to the caller.
            _duplication.AcquireNextFrame(AcquireTimeoutMs, &info, out resource);
        }
        catch (COMException ex) when (ex.HResult == WaitTimeout)
        {
            return false;
        }
        try
        {
            // Only the pointer changed: there is no new desktop image.
            if (info.LastPresentTime == 0)
            {
                return false;
            }
            var frame = (ID3D11Texture2D)resource;
            _context.CopyResource(_staging, frame);
            D3D11_MAPPED_SUBRESOURCE mapped;
            _context.Map(_staging, 0, D3D11_MAP.D3D11_MAP_READ, 0, &mapped);
            try
            {
                // Mapped rows lie RowPitch bytes apart, which can exceed Width × 4, so rows are
                // copied one at a time to pack the buffer tightly. A 1366-pixel row, for example,
                // is 5,464 bytes.
                int rowBytes = Width * 4;
                fixed (byte* destination = buffer)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        // The destination size is the space left in buffer from this row on. A
                        // buffer shorter than OutputSize therefore makes MemoryCopy throw rather
                        // than write past its end.
                        Buffer.MemoryCopy((byte*)mapped.pData + (long)y * mapped.RowPitch, destination + (long)y * rowBytes, buffer.Length - (long)y * rowBytes, rowBytes);
                    }
                }
            }
            finally
            {
                _context.Unmap(_staging, 0);
            }
            timestamp = info.LastPresentTime;
            return true;
        }
        finally
        {
            // The frame must be released on every path, the pointer-only one included, before
            // AcquireNextFrame can be called again.
            Marshal.ReleaseComObject(resource);
            _duplication.ReleaseFrame();
        }
    }

    /// <summary>"\\.\DISPLAY1" and "DISPLAY1" name the same output.</summary>
    public static string CanonicalName(string? name)
    {
        // For example, "\\.\display1" with a trailing null becomes "DISPLAY1": spaces and nulls go
        // first, then the prefix, then the case.
        string value = (name ?? "").Trim().TrimEnd('\0');
        return (value.StartsWith(@"\\.\", StringComparison.Ordinal) ? value[4..] : value).ToUpperInvariant();
    }

    public static bool SameOutput(MonitorInfoData monitor, string deviceName, int left, int top, int width, int height)
    {
        return CanonicalName(monitor.DeviceName) == CanonicalName(deviceName)
            && monitor.Left == left && monitor.Top == top && monitor.Width == width && monitor.Height == height;
    }

    private static bool TryEnumAdapter(IDXGIFactory1 factory, uint index, out IDXGIAdapter1 adapter)
    {
        try
        {
            factory.EnumAdapters1(index, out adapter);
            return true;
        }
        catch (COMException ex) when (ex.HResult == NotFound)
        {
            adapter = null!;
            return false;
        }
    }

    private static bool TryEnumOutput(IDXGIAdapter1 adapter, uint index, out IDXGIOutput output)
    {
        try
        {
            adapter.EnumOutputs(index, out output);
            return true;
        }
        catch (COMException ex) when (ex.HResult == NotFound)
        {
            output = null!;
            return false;
        }
    }

    public void Dispose()
    {
        // The fields are cleared after release, so a second Dispose does nothing and a later
        // ReadSample throws the not-initialized error.
        if (_staging is not null) Marshal.ReleaseComObject(_staging);
        if (_duplication is not null) Marshal.ReleaseComObject(_duplication);
        if (_context is not null) Marshal.ReleaseComObject(_context);
        if (_device is not null) Marshal.ReleaseComObject(_device);
        _staging = null;
        _duplication = null;
        _context = null;
        _device = null;
    }
}
