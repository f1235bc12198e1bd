/*
 * Adds extension methods to ID3D12Heap that pin GUIDs, spans, strings and output slots and forward
 * one call each to the heap interface. The private-data and naming members behave as they do for
 * the device: empty spans and null strings become null pointers, and SetPrivateData takes its byte
 * count from the span. GetDevice has two forms: one writes the device pointer into an out argument
 * and the other passes null. GetDesc copies its struct result out of a local buffer.
 */
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D12;
using System.Runtime.Versioning;

namespace Windows.Win32;

#pragma warning disable 1591

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static unsafe class Graphics_Direct3D12_ID3D12Heap_Extensions
{
    /// <summary>
    /// pDataSize passes through by ref and is not compared with pData.Length.
    /// </summary>
    public static void GetPrivateData(this ID3D12Heap @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        unsafe
        {
            fixed (byte* pData2 = pData)
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    @this.GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SetPrivateData(this ID3D12Heap @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        unsafe
        {
            fixed (byte* pData2 = pData)
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    @this.SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }
    }

    public static void SetPrivateDataInterface(this ID3D12Heap @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
    {
        unsafe
        {
            fixed (global::System.Guid* guid2 = &guid)
            {
                @this.SetPrivateDataInterface(guid2, pData);
            }
        }
    }

    public static void SetName(this ID3D12Heap @this, global::System.String Name)
    {
        unsafe
        {
            fixed (char* Name2 = Name)
            {
                @this.SetName(Name2);
            }
        }
    }

    /// <summary>
    /// ppvDevice is pinned, so the call writes the raw interface pointer for riid straight into it.
    /// </summary>
    public static void GetDevice(this ID3D12Heap @this, in global::System.Guid riid, out void* ppvDevice)
    {
        unsafe
        {
            fixed (void** ppvDevice2 = &ppvDevice)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    @this.GetDevice(riid2, ppvDevice2);
                }
            }
        }
    }

    /// <summary>
    /// Null is passed as the output pointer, so nothing is returned to the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GetDevice(this ID3D12Heap @this, in global::System.Guid riid)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.GetDevice(riid2, null);
            }
        }
    }

    /// <summary>
    /// __result is the buffer the call fills, and the returned pointer is dereferenced to copy the
    /// descriptor out.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static D3D12_HEAP_DESC GetDesc(this ID3D12Heap @this)
    {
        unsafe
        {
            D3D12_HEAP_DESC __result = default;
            return *@this.GetDesc_StructReturn(&__result);
        }
    }
}
