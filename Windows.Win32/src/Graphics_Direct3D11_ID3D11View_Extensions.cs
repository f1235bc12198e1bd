using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D11_ID3D11View_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11View @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // Pinning an empty span produces a null pointer. The size argument is not checked against
        // the span, so keep the two consistent.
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
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11View @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // The length never goes below zero, so the uint cast is exact. 32 bytes pass as 32, and
        // empty input passes 0 with null.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D11.ID3D11View @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // The in Guid is pinned so its address stays fixed across the native call, even when it
        // lives in a heap object.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}
