using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods for <see cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader" />.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static partial class Graphics_Direct3D11_ID3D11VertexShader_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(Guid*,uint*,void*)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> pData)
    {
        // An empty span pins as null, which is how no buffer is passed. pDataSize is forwarded as
        // given, so it must not exceed the span length.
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
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pData)
    {
        // The byte count sent is the span length. For example, 4 bytes send 4, and an empty span
        // sends 0 with a null pointer.
        fixed (byte* pData_local = &pData.GetPinnableReference())
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateData(guid_local, (uint)(pData.Length), pData_local);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/summary" />
    /// <param name="guid">This value was a <see langword="in" /> parameter. <inheritdoc cref="global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(Guid*,IUnknown)" path="/param[@name='guid']" /></param>
    ///<param name="pData">This is an optional parameter.</param>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.OptionalAttribute] object pData)
    {
        // Only the Guid needs pinning here. The object argument is handed over as a reference and
        // may be null because it is optional.
        fixed (global::System.Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}
