using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D11_ID3D11UnorderedAccessView_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // If the span is empty, the data pointer is null and only the size travels. pDataSize is
        // not compared with pData.Length, so the caller must keep it within the span.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            // The size is passed by reference, so its value after the call comes from the native
            // side, not from pData.
            @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateData(Guid*,uint,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateData(Guid*,uint,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // A read-only span pins the same way. Empty input becomes a null pointer.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            // An int length is at least zero, so converting it to uint keeps the value. 8 bytes
            // become 8.
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // The Guid is pinned because the native signature takes a pointer, and an in reference
        // alone may move during a collection.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView.GetDesc(D3D11_UNORDERED_ACCESS_VIEW_DESC*)" path="/summary" />
    /// <param name="pDesc">This value was a <see langword="out" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView.GetDesc(D3D11_UNORDERED_ACCESS_VIEW_DESC*)" path="/param[@name='pDesc']" /></param>
    public static unsafe void GetDesc(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView @this, out global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc)
    {
        // The native method fills the description through this pinned address, which is the
        // caller's own variable.
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC* pDesc_local = &pDesc)
        {
            @this.GetDesc(pDesc_local);
        }
    }
}
