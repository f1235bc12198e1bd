/*
 * Wraps the pointer-based methods of thirteen Direct3D 11 COM interfaces in managed extension
 * methods, one static class per interface, so callers can pass an in Guid, a byte span, an object
 * or an out struct instead of raw pointers. Each wrapper pins its managed arguments with fixed,
 * forwards the pointers to the interface's own member of the same name, and ends when that call
 * ends. The classes hold no fields and no wrapper calls another, so there is no shared state and
 * no required call order among them. An empty span reaches the native method as a null pointer.
 */
namespace Windows.Win32
{
    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11RasterizerState2_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // GetPinnableReference on an empty span returns a null reference, and that includes
            // the default span that Optional allows. fixed turns that null reference into a null
            // pointer instead of failing, so leaving pData out sends null to the native method.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                // The in parameter is a reference that may point into a movable heap object, for
                // instance a Guid field of a class, so it is pinned as well. The native side gets
                // the identifier's address, and its 16 bytes are not copied.
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // This binds to the interface's own GetPrivateData that takes a Guid pointer
                    // and a byte pointer, not back to this extension, because instance members are
                    // looked up before extension methods and the argument types differ. pDataSize
                    // goes by reference unchanged and is never compared with pData.Length, so the
                    // byte count the native side works with is the caller's value; with a 32-byte
                    // span the caller keeps it at 32 or less.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // The length sent is read from the span, so the caller never passes a count. A 12-byte
            // span sends 12 and the address of its first byte, while an empty span sends 0 with a
            // null pointer.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                // Both pins last only until the forwarded call returns. After the blocks close,
                // the buffer and the Guid may move again, so the pointers mean something only
                // during that call.
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // pData.Length is an int that is never negative, so casting it to uint keeps
                    // the value unchanged; a 2048-byte span is sent as 2048.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // Only the Guid needs pinning. pData stays a managed object and goes to the interface
            // member as it is, so turning it into a native interface pointer is left to that
            // call's marshaling, and a null pData, the Optional default, is forwarded as null.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC pDesc)
        {
            // Passing the address of the out parameter lets the native method write the whole
            // D3D11_RASTERIZER_DESC in place. The wrapper neither clears the struct first nor
            // reads it afterwards, so every field the caller sees comes from that write.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2.GetDesc1" />
        public unsafe static void GetDesc1(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1 pDesc)
        {
            // GetDesc1 takes a D3D11_RASTERIZER_DESC1 pointer, a different struct from the one
            // GetDesc fills, so the out type decides which description the native side writes.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1* pDescLocal = &pDesc)
            {
                @this.GetDesc1(pDescLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2.GetDesc2" />
        public unsafe static void GetDesc2(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2 pDesc)
        {
            // ID3D11RasterizerState2 is the only interface here with three description wrappers.
            // GetDesc2 fills D3D11_RASTERIZER_DESC2 through the same pin-and-forward step as its
            // two siblings.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2* pDescLocal = &pDesc)
            {
                @this.GetDesc2(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11RasterizerState_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // Extension methods bind to the static type of the expression. A reference typed as
            // ID3D11RasterizerState therefore cannot reach the ID3D11RasterizerState2 wrappers, so
            // it gets this separate set with identical pinning.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // A common sequence is two calls. The first leaves pData empty so that
                    // pDataSize comes back holding the stored length. The second passes a span at
                    // least that long; if the first call reports 24, the second passes a 24-byte
                    // span with pDataSize set to 24.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // OverloadResolutionPriority(1) on this method makes the compiler prefer it over
            // lower-priority candidates whenever a SetPrivateData call could bind to more than one
            // overload equally well.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The size is the span's own length, not the capacity of what backs it.
                    // Slicing a 64-byte array to its first 8 bytes sends 8, and the remaining 56
                    // bytes are never addressed.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // SetPrivateDataInterface carries no size argument, so the Guid is the one pinned
            // value, and its pointer is used only for the duration of this call.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC pDesc)
        {
            // Pinning the caller's out variable and passing its address avoids a temporary struct
            // and a copy back. When the variable is a stack local, the fixed statement only takes
            // its address.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11RenderTargetView1_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // The caller's buffer is pinned in the outer block and the Guid in the inner one. The
            // nesting order has no effect on the call, since both stay pinned until it returns.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Because pDataSize is passed by ref, any value the native method stores in it
                    // is visible in the caller's variable once this returns.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // A ReadOnlySpan can wrap an array, stackalloc memory or native memory. fixed gives a
            // usable address in every case, and for memory that cannot move it only takes that
            // address.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The count and the pointer always describe the same span, so they cannot
                    // disagree. In GetPrivateData, by contrast, pDataSize is supplied separately
                    // from the buffer.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // Any object, or null, may be passed as pData. No type check is made here, so whether
            // the object is accepted is decided by the interface call.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC pDesc)
        {
            // Both description forms are reachable from an ID3D11RenderTargetView1 reference. This
            // wrapper fills D3D11_RENDER_TARGET_VIEW_DESC, and GetDesc1 fills
            // D3D11_RENDER_TARGET_VIEW_DESC1.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1.GetDesc1" />
        public unsafe static void GetDesc1(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC1 pDesc1)
        {
            // Here the out parameter is named pDesc1, not the pDesc used by the rasterizer and
            // texture GetDesc1 wrappers. Only the name differs, but calls using named arguments
            // must spell it this way.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC1* pDesc1Local = &pDesc1)
            {
                @this.GetDesc1(pDesc1Local);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11RenderTargetView_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // Same shape as the ID3D11RenderTargetView1 class. With pData empty, the pointer
            // passed is null while pDataSize still travels by reference.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Instance lookup finds the interface's pointer-taking overload first, so this
                    // line cannot recurse into the extension even though the name is the same.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // With no span given, Optional makes pData the default span, so its Length is 0 and
            // the call receives a null pointer and a size of 0.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The uint cast matches the native size parameter's type; no other conversion
                    // or copy of the bytes happens here.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            fixed (global::System.Guid* guidLocal = &guid)
            {
                // This wrapper adds no argument checks or error handling of its own; it simply
                // hands the pinned Guid and the object to the interface member.
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC pDesc)
        {
            // The description is written by the native method through the pinned pointer, so
            // reading pDesc is only meaningful after this method returns.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RENDER_TARGET_VIEW_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Resource" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Resource_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Resource.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Resource @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // These wrappers take the general ID3D11Resource interface, so private data can be
            // read or attached without knowing whether the object is a buffer or a texture.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Keep pDataSize no larger than pData.Length. With a 16-byte span, a value of
                    // 20 would describe 4 bytes beyond the memory that was pinned.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Resource.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Resource @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // The byte pointer is pinned first and the Guid second, the same order GetPrivateData
            // uses.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // An empty span always gives size 0 together with a null pointer. The call
                    // never receives a non-null pointer with size 0, or a null pointer with a
                    // nonzero size.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Resource.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Resource @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // Unlike SetPrivateData, pData here is an object reference, so nothing about it is
            // pinned; the interop layer handles that argument.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Resource.GetType(Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*)" />
        public unsafe static void GetType(this Windows.Win32.Graphics.Direct3D11.ID3D11Resource @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // Named GetType but taking an out parameter, so it does not collide with
            // object.GetType(), which takes none. x.GetType() still returns the managed
            // System.Type, while x.GetType(out var dimension) reaches this wrapper.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
            {
                // The native method writes a D3D11_RESOURCE_DIMENSION value, which tells the
                // caller whether the resource is a buffer or a one-, two- or three-dimensional
                // texture.
                @this.GetType(pResourceDimensionLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11SamplerState_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // A sampler state gets the same three private-data wrappers, pinned and forwarded
            // exactly as for the resource and view interfaces.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // pDataSize stays the caller's own variable throughout. It is passed by ref
                    // rather than copied into a local, so any update from the native side lands
                    // directly in it.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // The span's data need not come from an array, and the bytes are not copied before the
            // call; only their address is passed.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // A one-byte span sends size 1. No minimum is enforced here, and the largest
                    // possible count is the largest span length, int.MaxValue.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // fixed is needed even when the caller passes a local Guid, because an in parameter
            // could just as well refer to a field inside a heap object.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState @this, out Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC pDesc)
        {
            // D3D11_SAMPLER_DESC is written whole by the native call. Since an out argument needs
            // no initial value, callers can declare it inline as out var desc.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11ShaderResourceView1_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // ID3D11ShaderResourceView1 has its own class even though its private-data wrappers
            // match those for ID3D11ShaderResourceView, because each class binds to exactly one
            // interface type.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The extension itself returns nothing, so results come back only through
                    // pDataSize and the bytes written into pData.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Passing default or an empty span pins nothing and produces a null pointer.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The size comes from pData.Length at the moment of the call; a 4-byte span,
                    // for example, sends exactly 4.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            fixed (global::System.Guid* guidLocal = &guid)
            {
                // The object is forwarded as given, and null is accepted through the Optional
                // parameter.
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC pDesc)
        {
            // This fills D3D11_SHADER_RESOURCE_VIEW_DESC. To get a
            // D3D11_SHADER_RESOURCE_VIEW_DESC1 from the same object, call GetDesc1 instead.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1.GetDesc1" />
        public unsafe static void GetDesc1(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC1 pDesc1)
        {
            // The D3D11_SHADER_RESOURCE_VIEW_DESC1 pointer type selects the interface's GetDesc1
            // member. Passing the other description struct as the out argument would not compile.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC1* pDesc1Local = &pDesc1)
            {
                @this.GetDesc1(pDesc1Local);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11ShaderResourceView_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // The outer fixed covers the caller's buffer, which is null when empty, and the inner
            // one covers the Guid.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Nothing here inspects the native call's outcome or the value left in
                    // pDataSize; the caller reads pDataSize afterwards.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // For a 256-byte span the call receives 256 and the address of element 0.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // Only the Guid is fixed; the object parameter goes straight through to the interface
            // member.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView @this, out Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC pDesc)
        {
            // For a reference typed as ID3D11ShaderResourceView this is the one description
            // wrapper. ID3D11ShaderResourceView1 references use their own class, which also offers
            // GetDesc1.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SHADER_RESOURCE_VIEW_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Texture1D_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // ID3D11Texture1D combines the resource members, meaning private data and GetType,
            // with its own GetDesc, so its class has five wrappers.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The callee must be able to both read and write pDataSize, which the ref
                    // parameter provides.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Spans over stackalloc memory are already unmovable, so fixed only reads their
            // address here.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // pData.Length counts bytes because the span element type is byte; a span over
                    // ten bytes sends 10.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // The Guid is pinned for this one call. The object pData is not pinned, since it is
            // not passed as a pointer.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D.GetType(Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*)" />
        public unsafe static void GetType(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // The out enum is written through the pinned pointer, so callers can declare it with
            // out var and skip initializing it.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
            {
                @this.GetType(pResourceDimensionLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE1D_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture1D @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE1D_DESC pDesc)
        {
            // Fills D3D11_TEXTURE1D_DESC, a description type distinct from the 2D and 3D texture
            // structs used by the following classes.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE1D_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Texture2D1_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // ID3D11Texture2D1 adds GetDesc1 to the five wrappers a texture class has, so its
            // class carries six.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The size-query form works here too: leave pData empty so a null pointer is
                    // sent, then read pDataSize afterwards.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // The data span is pinned before the Guid; the order makes no difference to what the
            // native side receives.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Size and pointer are taken from the same span, so they always agree.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1.GetType(Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*)" />
        public unsafe static void GetType(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // A caller holding an ID3D11Texture2D1 can read the resource dimension directly,
            // without converting the reference to ID3D11Resource first.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
            {
                @this.GetType(pResourceDimensionLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC pDesc)
        {
            // GetDesc fills D3D11_TEXTURE2D_DESC, the same struct that the ID3D11Texture2D class's
            // GetDesc fills.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1.GetDesc1" />
        public unsafe static void GetDesc1(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC1 pDesc)
        {
            // GetDesc1 fills D3D11_TEXTURE2D_DESC1 instead. The two out types are distinct, so the
            // compiler rejects passing one where the other is expected.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC1* pDescLocal = &pDesc)
            {
                @this.GetDesc1(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Texture2D_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // ID3D11Texture2D has five wrappers and no GetDesc1; the pinning pattern is unchanged.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Both pointers are valid only inside the fixed blocks, which close right
                    // after this call.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // An empty ReadOnlySpan yields a null pointer here as in every other SetPrivateData
            // wrapper.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // A 40-byte span becomes size 40; the cast cannot change a non-negative int.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D.GetType(Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*)" />
        public unsafe static void GetType(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // Writes this texture's resource dimension into the caller's variable.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
            {
                @this.GetType(pResourceDimensionLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture2D @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC pDesc)
        {
            // The D3D11_TEXTURE2D_DESC is filled in place through the pinned address of the out
            // argument.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE2D_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Texture3D1_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // ID3D11Texture3D1 has the same six wrappers as the ID3D11Texture2D1 class, but with
            // 3D description types.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // After this returns, pDataSize holds whatever the native method left in it.
                    // No clamping to pData.Length is done.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // An omitted pData pins to a null pointer, matching the zero length sent with it.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // The count passed equals the span's length; for example, a 100-byte span
                    // sends 100.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // The Guid pointer exists only within this block; pData is handed over as a managed
            // object.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1.GetType(Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*)" />
        public unsafe static void GetType(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // Writes the D3D11_RESOURCE_DIMENSION of this 3D texture into the caller's out
            // variable.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
            {
                @this.GetType(pResourceDimensionLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC pDesc)
        {
            // Fills D3D11_TEXTURE3D_DESC in place through the pinned address of the out argument.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC* pDescLocal = &pDesc)
            {
                @this.GetDesc(pDescLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1.GetDesc1" />
        public unsafe static void GetDesc1(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D1 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC1 pDesc)
        {
            // GetDesc1 writes the separate D3D11_TEXTURE3D_DESC1 struct, so the caller's out type
            // has to match it.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC1* pDescLocal = &pDesc)
            {
                @this.GetDesc1(pDescLocal);
            }
        }
    }

    /// <summary>
    /// Provides extension methods for the <see cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D" /> interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Texture3D_Extensions
    {
        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D.GetPrivateData" />
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // ID3D11Texture3D has five wrappers and no GetDesc1; references typed as
            // ID3D11Texture3D1 use that class's wrappers instead.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // As everywhere in this file, this call resolves to the interface's
                    // pointer-taking member, and pDataSize passes through by reference without
                    // checks.
                    @this.GetPrivateData(guidLocal, ref pDataSize, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // The span is pinned before the Guid; when it is empty, the pointer is null.
            fixed (byte* ppDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // Size and pointer come from one span; an 8-byte span sends 8 with the address
                    // of its first byte.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, ppDataLocal);
                }
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D.SetPrivateDataInterface" />
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // Only the Guid needs pinning here; null pData is allowed.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D.GetType(Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*)" />
        public unsafe static void GetType(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D @this, out Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // Fills the caller's D3D11_RESOURCE_DIMENSION variable through the pinned pointer.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
            {
                @this.GetType(pResourceDimensionLocal);
            }
        }

        /// <inheritdoc cref = "Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D.GetDesc(Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC*)" />
        public unsafe static void GetDesc(this Windows.Win32.Graphics.Direct3D11.ID3D11Texture3D @this, out Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC pDesc)
        {
            // The caller's D3D11_TEXTURE3D_DESC is pinned so the native method can write into it
            // directly.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC* pDescLocal = &pDesc)
            {
                // The struct is complete once this call returns; the wrapper adds nothing before
                // or after the write.
                @this.GetDesc(pDescLocal);
            }
        }
    }
}
