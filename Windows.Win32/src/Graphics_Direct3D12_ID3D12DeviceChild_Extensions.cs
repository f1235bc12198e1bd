using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D12_ID3D12DeviceChild_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // Pinning an empty span yields a null pointer, which is how the optional buffer is
        // omitted. pDataSize is forwarded unchecked, so the caller must keep it within
        // pData.Length.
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
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // A read-only span is pinned without copying. Empty input arrives as a null pointer with
        // length 0.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            // Span lengths are never negative, so the uint value matches exactly. 64 bytes pass as
            // 64.
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // The Guid is pinned because an in reference can point into a movable object. The optional
        // object argument may be null.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetName(PCWSTR)" path="/summary" />
    /// <param name="Name">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.SetName(PCWSTR)" path="/param[@name='Name']" /></param>
    public static unsafe void SetName(this global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild @this, string Name)
    {
        // Pinning a string gives a pointer to its first character, and the runtime keeps a null
        // character after the last one, so it reads as a wide C string. A null string becomes a
        // null pointer. The pointer must not be kept past this block.
        fixed (char* Name_localPtr = Name)
        {
            @this.SetName((global::Windows.Win32.Foundation.PCWSTR)Name_localPtr);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetDevice(Guid*,void**)" path="/summary" />
    /// <param name="riid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetDevice(Guid*,void**)" path="/param[@name='riid']" /></param>
    ///<param name="ppvDevice">This value was a <see langword="out" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetDevice(Guid*,void**)" path="/param[@name='ppvDevice']" /></param>
    public static unsafe void GetDevice(this global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild @this, in global::System.Guid riid, out void* ppvDevice)
    {
        // The caller's out variable is pinned and written directly by the native call. Following
        // COM rules, a non-null result holds a reference the caller releases.
        fixed (void** ppvDevice_local = &ppvDevice)
        fixed (global::System.Guid* riid_local = &riid)
        {
            @this.GetDevice(riid_local, ppvDevice_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetDevice(Guid*,void**)" path="/summary" />
    /// <param name="riid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild.GetDevice(Guid*,void**)" path="/param[@name='riid']" /></param>
    ///<param name="ppvDevice">This is an optional parameter.</param>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetDevice(this global::Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild @this, in global::System.Guid riid)
    {
        // Null is passed for the output slot, so this overload never hands a device pointer back.
        fixed (global::System.Guid* riid_local = &riid)
        {
            @this.GetDevice(riid_local, null);
        }
    }
}
