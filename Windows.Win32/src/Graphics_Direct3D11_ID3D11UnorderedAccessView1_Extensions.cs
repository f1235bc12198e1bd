using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D11_ID3D11UnorderedAccessView1_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // An empty span gives a null reference from GetPinnableReference, so the native call
        // receives a null data pointer. That is how the optional buffer is left out.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            // pDataSize is passed through unchecked, so keep it no larger than pData.Length. The
            // native call can write a size back through this reference.
            @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateData(Guid*,uint,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateData(Guid*,uint,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // An empty span pins as a null pointer and is sent with a size of zero.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            // Span lengths are never negative, so this cast cannot wrap. For example, a 16-byte
            // span passes 16.
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11View.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // An in argument may refer to a field of a movable heap object. Pinning gives the native
        // call a stable address while the call runs.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView.GetDesc(D3D11_UNORDERED_ACCESS_VIEW_DESC*)" path="/summary" />
    /// <param name="pDesc">This value was a <see langword="out" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView.GetDesc(D3D11_UNORDERED_ACCESS_VIEW_DESC*)" path="/param[@name='pDesc']" /></param>
    public static unsafe void GetDesc(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1 @this, out global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc)
    {
        // The native method writes the whole struct through this pointer, straight into the
        // caller's out variable.
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC* pDesc_local = &pDesc)
        {
            @this.GetDesc(pDesc_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1.GetDesc1(D3D11_UNORDERED_ACCESS_VIEW_DESC1*)" path="/summary" />
    /// <param name="pDesc1">This value was a <see langword="out" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1.GetDesc1(D3D11_UNORDERED_ACCESS_VIEW_DESC1*)" path="/param[@name='pDesc1']" /></param>
    public static unsafe void GetDesc1(this global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView1 @this, out global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC1 pDesc1)
    {
        // The pointer is valid only inside this block, and the extended description is written in
        // place.
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC1* pDesc1_local = &pDesc1)
        {
            @this.GetDesc1(pDesc1_local);
        }
    }
}
