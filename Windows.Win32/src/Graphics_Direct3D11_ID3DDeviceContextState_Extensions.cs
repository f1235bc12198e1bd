using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D11_ID3DDeviceContextState_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // For an empty span the native call sees a null data pointer. pDataSize goes through
        // unchanged and must fit inside the span.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateData(Guid*,uint,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateData(Guid*,uint,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // The count sent always equals the span length. A 12-byte span sends 12, and an empty one
        // sends 0 and a null pointer.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // The Guid is pinned for the call's duration. The object is passed as is and may be null
        // since it is optional.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}
