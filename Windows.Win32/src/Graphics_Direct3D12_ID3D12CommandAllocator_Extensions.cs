using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D12_ID3D12CommandAllocator_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // An empty span pins to null, so the native call sees no buffer. Because pDataSize is not
        // checked against pData.Length, the caller must keep it within the span.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetPrivateData(Guid*,uint,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetPrivateData(Guid*,uint,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // Reading the span through a pinned pointer avoids a copy. An empty span becomes a null
        // pointer with size 0.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            // The length is a non-negative int, so the uint conversion is exact. A 20-byte span
            // sends 20.
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // Only the Guid is pinned. The object goes to the native call as a reference, and null is
        // allowed since the parameter is optional.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetName(PCWSTR)" path="/summary" />
    /// <param name="Name">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetName(PCWSTR)" path="/param[@name='Name']" /></param>
    public static unsafe void SetName(this global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator @this, string Name)
    {
        // A .NET string is stored with a terminating null character, so its pinned first character
        // serves as a wide C string. A null string pins to a null pointer, and the pointer is
        // valid only inside this block.
        fixed (char* Name_localPtr = Name)
        {
            @this.SetName((global::Windows.Win32.Foundation.PCWSTR)Name_localPtr);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12Object.GetDevice(Guid*,void**)" path="/summary" />
    /// <param name="riid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12Object.GetDevice(Guid*,void**)" path="/param[@name='riid']" /></param>
    ///<param name="ppvDevice">This value was a <see langword="out" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12Object.GetDevice(Guid*,void**)" path="/param[@name='ppvDevice']" /></param>
    public static unsafe void GetDevice(this global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator @this, in global::System.Guid riid, out void* ppvDevice)
    {
        // Both the Guid and the caller's out variable are pinned, so the device pointer is written
        // straight into it. Under COM rules, a returned interface pointer carries a reference the
        // caller must release.
        fixed (void** ppvDevice_local = &ppvDevice)
        fixed (global::System.Guid* riid_local = &riid)
        {
            @this.GetDevice(riid_local, ppvDevice_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12Object.GetDevice(Guid*,void**)" path="/summary" />
    /// <param name="riid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12Object.GetDevice(Guid*,void**)" path="/param[@name='riid']" /></param>
    ///<param name="ppvDevice">This is an optional parameter.</param>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetDevice(this global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator @this, in global::System.Guid riid)
    {
        // This overload passes null for the output pointer, so no device pointer comes back to the
        // caller.
        fixed (global::System.Guid* riid_local = &riid)
        {
            @this.GetDevice(riid_local, null);
        }
    }
}
