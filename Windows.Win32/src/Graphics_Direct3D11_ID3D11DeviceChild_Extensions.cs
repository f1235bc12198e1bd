/*
 * Extension methods on ID3D11DeviceChild pin a GUID and an optional byte span, so managed callers
 * can read or store private data through the pointer-based methods of the same interface. Each
 * pointer is valid only inside its fixed block, for one call. An empty span reaches the callee as
 * a null pointer.
 */
namespace Windows.Win32
{
    /// <summary>
    /// Provides managed wrappers around unmanaged COM interface methods based on <see cref="System.Runtime.InteropServices.InAttribute"/> and <see cref="System.Runtime.InteropServices.OutAttribute"/> attributes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11DeviceChild_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.GetPrivateData(in global::System.Guid, ref uint, void*)"/>
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            fixed (byte* pData1 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid1 = &guid)
                {
                    // pDataSize, not the span length, gives the buffer size. It is passed by ref
                    // so the callee can update it, and it must not exceed pData's length.
                    @this.GetPrivateData(guid1, ref pDataSize, (void*)pData1);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateData(in global::System.Guid, uint, void*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            fixed (byte* pData1 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid1 = &guid)
                {
                    // The length comes from the span, so 8 bytes send 8, and an empty span sends
                    // null and 0.
                    @this.SetPrivateData(guid1, (uint)pData.Length, (void*)pData1);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild.SetPrivateDataInterface(in global::System.Guid, object)"/>
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceChild @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            fixed (global::System.Guid* guid1 = &guid)
            {
                // Only the GUID is pinned. pData is passed as an object reference and may be null.
                @this.SetPrivateDataInterface(guid1, pData);
            }
        }
    }
}
