/*
 * Extension methods on ID3D11Device3 let managed callers pass spans, `in` structs, strings and
 * SafeHandles to device methods that take raw pointers and counts. Each wrapper pins its managed
 * arguments with `fixed`, takes element counts from span lengths, and forwards to the
 * pointer-based method of the same name on the interface. Those pointers are valid only inside the
 * pinned scope, for that one call. Many wrappers pass null for the trailing output slot, so the
 * caller gets no created object back. The SafeHandle overloads add a reference to the handle
 * before reading its raw value, and release it in a finally block only if the add succeeded. The
 * class has no fields, so no state is shared and the methods may be called in any order.
 */
namespace Windows.Win32
{
    /// <summary>
    /// Provides managed wrappers around unmanaged COM interface methods based on <see cref="System.Runtime.InteropServices.InAttribute"/> and <see cref="System.Runtime.InteropServices.OutAttribute"/> attributes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Direct3D11_ID3D11Device3_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateInputLayout(in Windows.Win32.Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC, uint, void*, nuint, out Windows.Win32.Graphics.Direct3D11.ID3D11InputLayout)"/>
        public unsafe static void CreateInputLayout(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, global::System.ReadOnlySpan<Windows.Win32.Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC> pInputElementDescs, void* pShaderBytecodeWithInputSignature, nuint BytecodeLength)
        {
            // Pinning the span's first element yields its address. For an empty span,
            // GetPinnableReference gives a null reference, so the callee sees a null pointer with
            // a count of 0.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC* pInputElementDescs1 = &pInputElementDescs.GetPinnableReference())
            {
                // The element count comes from the span length: three descriptors give a pointer
                // to the first one and 3. The bytecode pointer and length pass through unchanged.
                // Null in the last slot means no input layout object is handed back to the caller.
                @this.CreateInputLayout(pInputElementDescs1, (uint)pInputElementDescs.Length, pShaderBytecodeWithInputSignature, BytecodeLength, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateVertexShader(void*, nuint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateVertexShader(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // All three arguments are forwarded unchanged, with null for the output slot, so this
            // overload returns no shader object. OverloadResolutionPriority(1) makes the compiler
            // prefer this overload over an equally applicable one with lower priority.
            @this.CreateVertexShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateGeometryShader(void*, nuint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateGeometryShader(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // The bytecode is neither copied nor pinned here, so the caller must keep the memory
            // behind pShaderBytecode valid for BytecodeLength bytes during the call.
            @this.CreateGeometryShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateGeometryShaderWithStreamOutput(void*, nuint, in Windows.Win32.Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY, uint, in uint, uint, uint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader)"/>
        public unsafe static void CreateGeometryShaderWithStreamOutput(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<Windows.Win32.Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY> pSODeclaration, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pBufferStrides, uint RasterizedStream, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // Both optional spans are pinned in nested blocks so that both pointers are valid at
            // once when the inner call runs. An empty span becomes a null pointer.
            fixed (uint* pBufferStrides1 = &pBufferStrides.GetPinnableReference())
            {
                fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY* pSODeclaration1 = &pSODeclaration.GetPinnableReference())
                {
                    // Counts come from each span's length, so four declaration entries and two
                    // strides send 4 and 2. RasterizedStream and pClassLinkage pass through
                    // unchanged, and the final null means no geometry shader object is returned.
                    @this.CreateGeometryShaderWithStreamOutput(pShaderBytecode, BytecodeLength, pSODeclaration1, (uint)pSODeclaration.Length, pBufferStrides1, (uint)pBufferStrides.Length, RasterizedStream, pClassLinkage, null);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreatePixelShader(void*, nuint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreatePixelShader(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // Forwards the bytecode pointer, its length and the optional linkage, with null for
            // the output, so no pixel shader object comes back.
            @this.CreatePixelShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateHullShader(void*, nuint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateHullShader(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // The hull shader version of the same forwarding. The caller's bytecode buffer must
            // stay valid until this call returns.
            @this.CreateHullShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDomainShader(void*, nuint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateDomainShader(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // The domain shader version. Nothing is returned to the caller because the output slot
            // is null.
            @this.CreateDomainShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateComputeShader(void*, nuint, in Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage, out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateComputeShader(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
        {
            // The compute shader version of the same forwarding, also with a null output slot.
            @this.CreateComputeShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateBlendState(in Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11BlendState)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC pBlendStateDesc)
        {
            // An `in` parameter may refer to storage the garbage collector can move, so its
            // address is taken inside `fixed`. The pointer is valid only inside this block.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC* pBlendStateDesc1 = &pBlendStateDesc)
            {
                // Passes the pinned descriptor and null for the output, so this overload gives the
                // caller no blend state object.
                @this.CreateBlendState(pBlendStateDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDepthStencilState(in Windows.Win32.Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateDepthStencilState(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC pDepthStencilDesc)
        {
            // Pins the depth-stencil descriptor for the duration of the call. The struct is passed
            // by address, not copied here.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC* pDepthStencilDesc1 = &pDepthStencilDesc)
            {
                // With a null output slot, no depth-stencil state object is handed back.
                @this.CreateDepthStencilState(pDepthStencilDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateRasterizerState(in Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateRasterizerState(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC pRasterizerDesc)
        {
            // Pins the `in` descriptor the same way as the other state wrappers. The address is
            // used only by the single call below.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pRasterizerDesc1 = &pRasterizerDesc)
            {
                // The rasterizer state output slot is null, so no rasterizer state object comes
                // back.
                @this.CreateRasterizerState(pRasterizerDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateSamplerState(in Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateSamplerState(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC pSamplerDesc)
        {
            // Pins the sampler descriptor by address for this one call.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC* pSamplerDesc1 = &pSamplerDesc)
            {
                // With a null output slot, no sampler state object is returned.
                @this.CreateSamplerState(pSamplerDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateQuery(in Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11Query)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateQuery(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC pQueryDesc)
        {
            // Pins the query descriptor so the callee reads the caller's struct in place.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pQueryDesc1 = &pQueryDesc)
            {
                // No query object is returned because the output slot is null.
                @this.CreateQuery(pQueryDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreatePredicate(in Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11Predicate)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreatePredicate(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC pPredicateDesc)
        {
            // A predicate is described by the same D3D11_QUERY_DESC struct as a query and is
            // pinned the same way.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pPredicateDesc1 = &pPredicateDesc)
            {
                // With a null output slot, no predicate object comes back.
                @this.CreatePredicate(pPredicateDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateCounter(in Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC, out Windows.Win32.Graphics.Direct3D11.ID3D11Counter)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateCounter(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC pCounterDesc)
        {
            // Pins the counter descriptor by address.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC* pCounterDesc1 = &pCounterDesc)
            {
                // With a null output slot, no counter object is returned.
                @this.CreateCounter(pCounterDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDeferredContext(uint, out Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateDeferredContext(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, uint ContextFlags)
        {
            // ContextFlags passes through unchanged. Null for the output means no deferred context
            // is returned.
            @this.CreateDeferredContext(ContextFlags, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.OpenSharedResource(Windows.Win32.Foundation.HANDLE, in global::System.Guid, out nint)"/>
        public unsafe static void OpenSharedResource(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, global::System.Runtime.InteropServices.SafeHandle hResource, in global::System.Guid ReturnedInterface, out void* ppResource)
        {
            // Records whether DangerousAddRef succeeded. The finally block then releases exactly
            // the reference that was taken, and releases none if the add failed or the handle was
            // null.
            var hResourceAddRef = false;
            try
            {
                // The caller's out variable is pinned and its address is passed as void**, so the
                // callee writes the opened resource pointer straight into ppResource.
                fixed (void** ppResource1 = &ppResource)
                {
                    fixed (global::System.Guid* ReturnedInterface1 = &ReturnedInterface)
                    {
                        global::Windows.Win32.Foundation.HANDLE hResource1;
                        // A null SafeHandle throws ArgumentNullException before any native call.
                        // At that point hResourceAddRef is still false, so the finally block
                        // releases nothing.
                        if (hResource is not null)
                        {
                            // Adding a reference stops the SafeHandle from being released while
                            // its raw value is used by the call below. If the add throws, the flag
                            // stays false.
                            hResource.DangerousAddRef(ref hResourceAddRef);
                            // The raw value is read only after the reference is held, so it stays
                            // valid for the whole call.
                            hResource1 = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                        }
                        else
                        {
                            throw new global::System.ArgumentNullException("hResource");
                        }
                        // The raw handle is passed together with the pinned GUID and the pinned
                        // output address.
                        @this.OpenSharedResource(hResource1, ReturnedInterface1, (void**)ppResource1);
                    }
                }
            }
            finally
            {
                // Runs on success and on any exception. It undoes the reference added above so the
                // SafeHandle can still be closed later.
                if (hResourceAddRef)
                {
                    hResource.DangerousRelease();
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.OpenSharedResource(Windows.Win32.Foundation.HANDLE, in global::System.Guid, out nint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void OpenSharedResource(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, global::System.Runtime.InteropServices.SafeHandle hResource, in global::System.Guid ReturnedInterface)
        {
            // Follows the same handle protocol as the overload above, but this overload has no
            // output parameter.
            var hResourceAddRef = false;
            try
            {
                fixed (global::System.Guid* ReturnedInterface1 = &ReturnedInterface)
                {
                    global::Windows.Win32.Foundation.HANDLE hResource1;
                    if (hResource is not null)
                    {
                        hResource.DangerousAddRef(ref hResourceAddRef);
                        hResource1 = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException("hResource");
                    }
                    // Passes null for the output slot, so the opened resource is not returned to
                    // the caller.
                    @this.OpenSharedResource(hResource1, ReturnedInterface1, null);
                }
            }
            finally
            {
                // Releases the reference only when DangerousAddRef set the flag.
                if (hResourceAddRef)
                {
                    hResource.DangerousRelease();
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CheckCounterInfo(out Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_INFO)"/>
        public unsafe static void CheckCounterInfo(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, out Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_INFO pCounterInfo)
        {
            // The caller's out struct is pinned and its address passed, so the callee fills
            // pCounterInfo in place.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_INFO* pCounterInfo1 = &pCounterInfo)
            {
                @this.CheckCounterInfo(pCounterInfo1);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CheckCounter(in Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC, out Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE, out uint, Windows.Win32.Foundation.PSTR, ref uint, Windows.Win32.Foundation.PSTR, ref uint, Windows.Win32.Foundation.PSTR, ref uint)"/>
        public unsafe static void CheckCounter(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC pDesc, out Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PSTR szName, ref uint pNameLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PSTR szUnits, ref uint pUnitsLength, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PSTR szDescription, ref uint pDescriptionLength)
        {
            // The three length variables are pinned by address, so the callee reads and writes
            // them in the caller's storage. Five nested fixed blocks keep all the pointers valid
            // together.
            fixed (uint* pDescriptionLength1 = &pDescriptionLength)
            {
                fixed (uint* pUnitsLength1 = &pUnitsLength)
                {
                    fixed (uint* pNameLength1 = &pNameLength)
                    {
                        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE* pType1 = &pType)
                        {
                            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC* pDesc1 = &pDesc)
                            {
                                // pActiveCounters goes through as an out argument. Each PSTR
                                // buffer is paired with its length pointer, such as szName with
                                // pNameLength, and the buffers themselves are passed as given, not
                                // pinned here.
                                @this.CheckCounter(pDesc1, pType1, out pActiveCounters, szName, pNameLength1, szUnits, pUnitsLength1, szDescription, pDescriptionLength1);
                            }
                        }
                    }
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CheckCounter(in Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC, out Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE, out uint, Windows.Win32.Foundation.PSTR, Windows.Win32.Foundation.PSTR, Windows.Win32.Foundation.PSTR, Windows.Win32.Foundation.PSTR)"/>
        public unsafe static void CheckCounter(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC pDesc, out Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PSTR szName, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PSTR szUnits, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PSTR szDescription)
        {
            // This overload pins only the descriptor and the out type, because it has no length
            // variables.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE* pType1 = &pType)
            {
                fixed (Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC* pDesc1 = &pDesc)
                {
                    // Null length pointers are passed for all three strings, so no buffer sizes
                    // are supplied or reported back to the caller.
                    @this.CheckCounter(pDesc1, pType1, out pActiveCounters, szName, null, szUnits, null, szDescription, null);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CheckFeatureSupport(Windows.Win32.Graphics.Direct3D11.D3D11_FEATURE, void*, uint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CheckFeatureSupport(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, Windows.Win32.Graphics.Direct3D11.D3D11_FEATURE Feature, global::System.Span<byte> pFeatureSupportData)
        {
            // The span serves as a raw byte buffer for the feature data. An empty span becomes a
            // null pointer.
            fixed (byte* pFeatureSupportData1 = &pFeatureSupportData.GetPinnableReference())
            {
                // The size argument is the span length in bytes, so a 4-byte span sends its pinned
                // address and 4.
                @this.CheckFeatureSupport(Feature, (void*)pFeatureSupportData1, (uint)pFeatureSupportData.Length);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.GetPrivateData(in global::System.Guid, ref uint, void*)"/>
        public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // An empty pData span pins to a null pointer, which is how the optional buffer is left
            // out.
            fixed (byte* pData1 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid1 = &guid)
                {
                    // The span length is not passed, so only pDataSize tells the callee the buffer
                    // size. The caller must keep pDataSize no larger than pData's length.
                    // pDataSize is passed by ref so the callee can update it.
                    @this.GetPrivateData(guid1, ref pDataSize, (void*)pData1);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.SetPrivateData(in global::System.Guid, uint, void*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pins the bytes to store. An empty span gives a null pointer with a length of 0.
            fixed (byte* pData1 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid1 = &guid)
                {
                    // The size comes from the span, so a 16-byte span sends 16 together with the
                    // pinned GUID.
                    @this.SetPrivateData(guid1, (uint)pData.Length, (void*)pData1);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.SetPrivateDataInterface(in global::System.Guid, object)"/>
        public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
        {
            // Only the GUID needs pinning. pData is an object reference passed as is, and it may
            // be null because it is optional.
            fixed (global::System.Guid* guid1 = &guid)
            {
                @this.SetPrivateDataInterface(guid1, pData);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDeferredContext1(uint, out Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateDeferredContext1(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, uint ContextFlags)
        {
            // The deferred context version for ID3D11DeviceContext1. Null output means no context
            // is returned.
            @this.CreateDeferredContext1(ContextFlags, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateBlendState1(in Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1, out Windows.Win32.Graphics.Direct3D11.ID3D11BlendState1)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateBlendState1(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1 pBlendStateDesc)
        {
            // Pins the D3D11_BLEND_DESC1 descriptor by address for the call.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1* pBlendStateDesc1 = &pBlendStateDesc)
            {
                // With a null output slot, no blend state object comes back.
                @this.CreateBlendState1(pBlendStateDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateRasterizerState1(in Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1, out Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState1)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateRasterizerState1(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1 pRasterizerDesc)
        {
            // Pins the D3D11_RASTERIZER_DESC1 descriptor for the call.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1* pRasterizerDesc1 = &pRasterizerDesc)
            {
                // With a null output slot, no rasterizer state object is returned.
                @this.CreateRasterizerState1(pRasterizerDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDeviceContextState(uint, in Windows.Win32.Graphics.Direct3D.D3D_FEATURE_LEVEL, uint, uint, in global::System.Guid, in Windows.Win32.Graphics.Direct3D.D3D_FEATURE_LEVEL, out Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState)"/>
        public unsafe static void CreateDeviceContextState(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, uint Flags, global::System.ReadOnlySpan<Windows.Win32.Graphics.Direct3D.D3D_FEATURE_LEVEL> pFeatureLevels, uint SDKVersion, in global::System.Guid EmulatedInterface)
        {
            // The GUID and the feature level span are pinned together, so both addresses are valid
            // during the call. An empty span gives a null pointer.
            fixed (global::System.Guid* EmulatedInterface1 = &EmulatedInterface)
            {
                fixed (Windows.Win32.Graphics.Direct3D.D3D_FEATURE_LEVEL* pFeatureLevels1 = &pFeatureLevels.GetPinnableReference())
                {
                    // The level count is the span length, so two levels send 2. The last two nulls
                    // mean that neither the chosen feature level nor the created state object is
                    // returned.
                    @this.CreateDeviceContextState(Flags, pFeatureLevels1, (uint)pFeatureLevels.Length, SDKVersion, EmulatedInterface1, null, null);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.OpenSharedResource1(Windows.Win32.Foundation.HANDLE, in global::System.Guid, out nint)"/>
        public unsafe static void OpenSharedResource1(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, global::System.Runtime.InteropServices.SafeHandle hResource, in global::System.Guid returnedInterface, out object ppResource)
        {
            // Follows the same add-reference and release protocol as OpenSharedResource.
            var hResourceAddRef = false;
            try
            {
                fixed (global::System.Guid* returnedInterface1 = &returnedInterface)
                {
                    global::Windows.Win32.Foundation.HANDLE hResource1;
                    // A null handle throws here, before any reference is taken, so the finally
                    // block does nothing.
                    if (hResource is not null)
                    {
                        hResource.DangerousAddRef(ref hResourceAddRef);
                        hResource1 = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException("hResource");
                    }
                    // The opened object comes back through the out object parameter directly, so
                    // ppResource needs no pinning.
                    @this.OpenSharedResource1(hResource1, returnedInterface1, out ppResource);
                }
            }
            finally
            {
                // Releases the reference only if DangerousAddRef set the flag.
                if (hResourceAddRef)
                {
                    hResource.DangerousRelease();
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.OpenSharedResourceByName(Windows.Win32.Foundation.PCWSTR, uint, in global::System.Guid, out nint)"/>
        public unsafe static void OpenSharedResourceByName(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, string lpName, uint dwDesiredAccess, in global::System.Guid returnedInterface, out object ppResource)
        {
            // Pins the interface GUID for the call.
            fixed (global::System.Guid* returnedInterface1 = &returnedInterface)
            {
                // Pinning a string yields a pointer to its characters, which are followed by a
                // terminating null char. A null lpName yields a null pointer.
                fixed (char* lpName1 = lpName)
                {
                    // dwDesiredAccess passes through unchanged, and the opened object comes back
                    // through ppResource.
                    @this.OpenSharedResourceByName(lpName1, dwDesiredAccess, returnedInterface1, out ppResource);
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDeferredContext2(uint, out Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateDeferredContext2(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, uint ContextFlags)
        {
            // The deferred context version for ID3D11DeviceContext2, with a null output slot.
            @this.CreateDeferredContext2(ContextFlags, null);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.GetResourceTiling(Windows.Win32.Graphics.Direct3D11.ID3D11Resource, out uint, out Windows.Win32.Graphics.Direct3D11.D3D11_PACKED_MIP_DESC, out Windows.Win32.Graphics.Direct3D11.D3D11_TILE_SHAPE, ref uint, uint, void*)"/>
        public unsafe static void GetResourceTiling(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pTiledResource, out uint pNumTilesForEntireResource, out Windows.Win32.Graphics.Direct3D11.D3D11_PACKED_MIP_DESC pPackedMipDesc, out Windows.Win32.Graphics.Direct3D11.D3D11_TILE_SHAPE pStandardTileShapeForNonPackedMips, ref uint pNumSubresourceTilings, uint FirstSubresourceTilingToGet, global::System.Span<Windows.Win32.Graphics.Direct3D11.D3D11_SUBRESOURCE_TILING> pSubresourceTilingsForNonPackedMips)
        {
            // Six pinned pointers are nested here so that every output and the tiling span stay
            // fixed at once for the single call below. An empty span pins to null.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SUBRESOURCE_TILING* pSubresourceTilingsForNonPackedMips1 = &pSubresourceTilingsForNonPackedMips.GetPinnableReference())
            {
                fixed (uint* pNumSubresourceTilings1 = &pNumSubresourceTilings)
                {
                    fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILE_SHAPE* pStandardTileShapeForNonPackedMips1 = &pStandardTileShapeForNonPackedMips)
                    {
                        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_PACKED_MIP_DESC* pPackedMipDesc1 = &pPackedMipDesc)
                        {
                            fixed (uint* pNumTilesForEntireResource1 = &pNumTilesForEntireResource)
                            {
                                // The span length is not passed, and pNumSubresourceTilings
                                // carries the count in and out, so it should not exceed the span's
                                // length. FirstSubresourceTilingToGet passes through unchanged.
                                @this.GetResourceTiling(pTiledResource, pNumTilesForEntireResource1, pPackedMipDesc1, pStandardTileShapeForNonPackedMips1, pNumSubresourceTilings1, FirstSubresourceTilingToGet, pSubresourceTilingsForNonPackedMips1);
                            }
                        }
                    }
                }
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.GetResourceTiling(Windows.Win32.Graphics.Direct3D11.ID3D11Resource, out uint, out Windows.Win32.Graphics.Direct3D11.D3D11_PACKED_MIP_DESC, out Windows.Win32.Graphics.Direct3D11.D3D11_TILE_SHAPE, ref uint, uint, void*)"/>
        public unsafe static void GetResourceTiling(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pTiledResource, uint FirstSubresourceTilingToGet, global::System.Span<Windows.Win32.Graphics.Direct3D11.D3D11_SUBRESOURCE_TILING> pSubresourceTilingsForNonPackedMips)
        {
            // Only the tiling span is pinned in this overload.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_SUBRESOURCE_TILING* pSubresourceTilingsForNonPackedMips1 = &pSubresourceTilingsForNonPackedMips.GetPinnableReference())
            {
                // Null is passed for the tile count, the packed mip description, the tile shape
                // and the subresource tiling count, so none of those values is returned. Only
                // FirstSubresourceTilingToGet and the span pointer are supplied.
                @this.GetResourceTiling(pTiledResource, null, null, null, null, FirstSubresourceTilingToGet, pSubresourceTilingsForNonPackedMips1);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateRasterizerState2(in Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2, out Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState2)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateRasterizerState2(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2 pRasterizerDesc)
        {
            // Pins the D3D11_RASTERIZER_DESC2 descriptor for the call.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2* pRasterizerDesc1 = &pRasterizerDesc)
            {
                // With a null output slot, no rasterizer state object comes back.
                @this.CreateRasterizerState2(pRasterizerDesc1, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateQuery1(in Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC1, out Windows.Win32.Graphics.Direct3D11.ID3D11Query1)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateQuery1(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, in Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC1 pQueryDesc1)
        {
            // Pins the D3D11_QUERY_DESC1 descriptor for the call.
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC1* pQueryDesc11 = &pQueryDesc1)
            {
                // With a null output slot, no query object is returned.
                @this.CreateQuery1(pQueryDesc11, null);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D11.ID3D11Device3.CreateDeferredContext3(uint, out Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public unsafe static void CreateDeferredContext3(this Windows.Win32.Graphics.Direct3D11.ID3D11Device3 @this, uint ContextFlags)
        {
            // The deferred context version for ID3D11DeviceContext3. ContextFlags passes through,
            // and no context is returned.
            @this.CreateDeferredContext3(ContextFlags, null);
        }
    }
}
