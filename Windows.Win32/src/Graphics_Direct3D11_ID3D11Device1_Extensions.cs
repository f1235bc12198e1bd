/*
 * Wraps Direct3D 11 device calls on ID3D11Device1 as extension methods that take spans, in/out/ref
 * parameters and SafeHandles instead of raw pointers and lengths. Each method pins its managed
 * arguments with fixed, derives element counts from span lengths, and forwards to the interface
 * overload that takes pointers. Many of the Create methods pass null for the trailing output
 * pointer, so the device is called but no created object reaches the caller. The methods that open
 * shared resources keep the SafeHandle's reference count raised for the whole native call and drop
 * it in a finally block.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D11;

namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Device1_Extensions
{
    /// <summary>
    /// The element count comes from the span, so it cannot disagree with the data. Three
    /// descriptors give a count of 3; an empty span pins to a null pointer with a count of 0.
    /// </summary>
    public unsafe static void CreateInputLayout(this ID3D11Device1 @this, global::System.ReadOnlySpan<D3D11_INPUT_ELEMENT_DESC> pInputElementDescs, void* pShaderBytecodeWithInputSignature, nuint BytecodeLength)
    {
        // Pinning the first element keeps the span's memory in place while the device reads
        // through the pointer.
        fixed (D3D11_INPUT_ELEMENT_DESC* pInputElementDescs_ = &pInputElementDescs.GetPinnableReference())
        {
            // The trailing null is the output slot for the layout, so no layout object is returned
            // by this overload.
            @this.CreateInputLayout(pInputElementDescs_, (uint)pInputElementDescs.Length, pShaderBytecodeWithInputSignature, BytecodeLength, null);
        }
    }

    /// <summary>
    /// OverloadResolutionPriority(1) makes the compiler choose this overload over lower-priority
    /// ones that match the same call. The bytecode pointer and length are forwarded as given, and
    /// pClassLinkage may be null because it is optional.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateVertexShader(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateVertexShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateGeometryShader(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateGeometryShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    /// <summary>
    /// Both optional spans pin to null pointers with a count of 0 when empty. For example, omitting
    /// pBufferStrides sends (null, 0) while the declaration still goes with its own length.
    /// </summary>
    public unsafe static void CreateGeometryShaderWithStreamOutput(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<D3D11_SO_DECLARATION_ENTRY> pSODeclaration, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pBufferStrides, uint RasterizedStream, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        // The two fixed blocks nest so that both pins are held during the single native call; the
        // order of nesting makes no difference to the call.
        fixed (uint* pBufferStrides_ = &pBufferStrides.GetPinnableReference())
        {
            fixed (D3D11_SO_DECLARATION_ENTRY* pSODeclaration_ = &pSODeclaration.GetPinnableReference())
            {
                // Each count is cast from the span's Length, which is never negative, so the uint
                // cast cannot wrap.
                @this.CreateGeometryShaderWithStreamOutput(pShaderBytecode, BytecodeLength, pSODeclaration_, (uint)pSODeclaration.Length, pBufferStrides_, (uint)pBufferStrides.Length, RasterizedStream, pClassLinkage, null);
            }
        }
    }

    /// <summary>
    /// Same shape as CreateVertexShader: bytecode forwarded as given and a null output slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreatePixelShader(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreatePixelShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateHullShader(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateHullShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateDomainShader(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateDomainShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateComputeShader(this ID3D11Device1 @this, void* pShaderBytecode, nuint BytecodeLength, [global::System.Runtime.InteropServices.Optional] ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateComputeShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    /// <summary>
    /// The descriptor is taken by in so it is not copied, and fixed turns that reference into the
    /// pointer the device expects.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateBlendState(this ID3D11Device1 @this, in D3D11_BLEND_DESC pBlendStateDesc)
    {
        // Pinning by reference means the pointer addresses the caller's own variable while the
        // call runs.
        fixed (D3D11_BLEND_DESC* pBlendStateDesc_ = &pBlendStateDesc)
        {
            @this.CreateBlendState(pBlendStateDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateDepthStencilState(this ID3D11Device1 @this, in D3D11_DEPTH_STENCIL_DESC pDepthStencilDesc)
    {
        fixed (D3D11_DEPTH_STENCIL_DESC* pDepthStencilDesc_ = &pDepthStencilDesc)
        {
            @this.CreateDepthStencilState(pDepthStencilDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateRasterizerState(this ID3D11Device1 @this, in D3D11_RASTERIZER_DESC pRasterizerDesc)
    {
        fixed (D3D11_RASTERIZER_DESC* pRasterizerDesc_ = &pRasterizerDesc)
        {
            @this.CreateRasterizerState(pRasterizerDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateSamplerState(this ID3D11Device1 @this, in D3D11_SAMPLER_DESC pSamplerDesc)
    {
        fixed (D3D11_SAMPLER_DESC* pSamplerDesc_ = &pSamplerDesc)
        {
            @this.CreateSamplerState(pSamplerDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateQuery(this ID3D11Device1 @this, in D3D11_QUERY_DESC pQueryDesc)
    {
        fixed (D3D11_QUERY_DESC* pQueryDesc_ = &pQueryDesc)
        {
            @this.CreateQuery(pQueryDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreatePredicate(this ID3D11Device1 @this, in D3D11_QUERY_DESC pPredicateDesc)
    {
        fixed (D3D11_QUERY_DESC* pPredicateDesc_ = &pPredicateDesc)
        {
            @this.CreatePredicate(pPredicateDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateCounter(this ID3D11Device1 @this, in D3D11_COUNTER_DESC pCounterDesc)
    {
        fixed (D3D11_COUNTER_DESC* pCounterDesc_ = &pCounterDesc)
        {
            @this.CreateCounter(pCounterDesc_, null);
        }
    }

    /// <summary>
    /// Only the flags are forwarded; the context output slot is null, so no deferred context comes
    /// back from this overload.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateDeferredContext(this ID3D11Device1 @this, uint ContextFlags)
    {
        @this.CreateDeferredContext(ContextFlags, null);
    }

    /// <summary>
    /// This overload returns the opened interface pointer through ppResource as a raw void*, with
    /// ReturnedInterface choosing which interface is requested.
    /// </summary>
    public unsafe static void OpenSharedResource(this ID3D11Device1 @this, global::System.Runtime.InteropServices.SafeHandle hResource, in global::System.Guid ReturnedInterface, out void* ppResource)
    {
        // This flag records whether DangerousAddRef succeeded, so the finally block releases only
        // a reference that was actually taken.
        var hResourceAddRef = false;
        try
        {
            // The out variable is pinned so the device can write the resource pointer straight
            // into the caller's storage.
            fixed (void** ppResource_ = &ppResource)
            {
                fixed (global::System.Guid* ReturnedInterface_ = &ReturnedInterface)
                {
                    global::Windows.Win32.Foundation.HANDLE __hResource_local;
                    // The null check sits inside the try, but the flag is still false when the
                    // exception is thrown, so the finally block will not call DangerousRelease on
                    // a null handle.
                    if (hResource is not null)
                    {
                        // Raising the reference count keeps the handle from being closed by
                        // another thread while the raw value is in use.
                        hResource.DangerousAddRef(ref hResourceAddRef);
                        __hResource_local = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                    }
                    else
                    {
                        // A null handle is rejected before any native call is made.
                        throw new global::System.ArgumentNullException(nameof(hResource));
                    }

                    // The raw HANDLE stays valid for this call because the added reference is held
                    // until finally.
                    @this.OpenSharedResource(__hResource_local, ReturnedInterface_, ppResource_);
                }
            }
        }
        finally
        {
            // The release is paired with the successful AddRef and runs on both normal return and
            // exceptions from the device call.
            if (hResourceAddRef)
            {
                hResource.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Identical to the overload above except that no output pointer is passed.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void OpenSharedResource(this ID3D11Device1 @this, global::System.Runtime.InteropServices.SafeHandle hResource, in global::System.Guid ReturnedInterface)
    {
        var hResourceAddRef = false;
        try
        {
            fixed (global::System.Guid* ReturnedInterface_ = &ReturnedInterface)
            {
                global::Windows.Win32.Foundation.HANDLE __hResource_local;
                if (hResource is not null)
                {
                    hResource.DangerousAddRef(ref hResourceAddRef);
                    __hResource_local = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException(nameof(hResource));
                }

                // The null third argument means the opened resource is not handed back to the
                // caller.
                @this.OpenSharedResource(__hResource_local, ReturnedInterface_, null);
            }
        }
        finally
        {
            if (hResourceAddRef)
            {
                hResource.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The out struct is pinned and its address is passed so the device fills the caller's variable
    /// directly.
    /// </summary>
    public unsafe static void CheckCounterInfo(this ID3D11Device1 @this, out D3D11_COUNTER_INFO pCounterInfo)
    {
        fixed (D3D11_COUNTER_INFO* pCounterInfo_ = &pCounterInfo)
        {
            @this.CheckCounterInfo(pCounterInfo_);
        }
    }

    /// <summary>
    /// The three length parameters are passed by ref and pinned, so the device can both read and
    /// rewrite them; each pairs with the PSTR buffer just before it.
    /// </summary>
    public unsafe static void CheckCounter(this ID3D11Device1 @this, in D3D11_COUNTER_DESC pDesc, out D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [global::System.Runtime.InteropServices.Optional] PSTR szName, ref uint pNameLength, [global::System.Runtime.InteropServices.Optional] PSTR szUnits, ref uint pUnitsLength, [global::System.Runtime.InteropServices.Optional] PSTR szDescription, ref uint pDescriptionLength)
    {
        fixed (uint* pDescriptionLength_ = &pDescriptionLength)
        {
            fixed (uint* pUnitsLength_ = &pUnitsLength)
            {
                fixed (uint* pNameLength_ = &pNameLength)
                {
                    fixed (D3D11_COUNTER_TYPE* pType_ = &pType)
                    {
                        fixed (D3D11_COUNTER_DESC* pDesc_ = &pDesc)
                        {
                            // pActiveCounters goes through as an out argument of the inner
                            // overload, while the other outputs travel as pinned pointers.
                            @this.CheckCounter(pDesc_, pType_, out pActiveCounters, szName, pNameLength_, szUnits, pUnitsLength_, szDescription, pDescriptionLength_);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// This overload has no length arguments and passes null for all three length pointers.
    /// </summary>
    public unsafe static void CheckCounter(this ID3D11Device1 @this, in D3D11_COUNTER_DESC pDesc, out D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [global::System.Runtime.InteropServices.Optional] PSTR szName, [global::System.Runtime.InteropServices.Optional] PSTR szUnits, [global::System.Runtime.InteropServices.Optional] PSTR szDescription)
    {
        fixed (D3D11_COUNTER_TYPE* pType_ = &pType)
        {
            fixed (D3D11_COUNTER_DESC* pDesc_ = &pDesc)
            {
                // The three string buffers still go through, each followed by a null where the
                // other overload passes its length pointer.
                @this.CheckCounter(pDesc_, pType_, out pActiveCounters, szName, null, szUnits, null, szDescription, null);
            }
        }
    }

    /// <summary>
    /// The buffer size sent to the device is the span's byte length, so the span has to be sized
    /// for the structure that goes with Feature. For example, a 4-byte span sends a size of 4.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CheckFeatureSupport(this ID3D11Device1 @this, D3D11_FEATURE Feature, global::System.Span<byte> pFeatureSupportData)
    {
        fixed (byte* pFeatureSupportData_ = &pFeatureSupportData.GetPinnableReference())
        {
            // An empty span would send a null pointer with a size of 0.
            @this.CheckFeatureSupport(Feature, pFeatureSupportData_, (uint)pFeatureSupportData.Length);
        }
    }

    /// <summary>
    /// pDataSize is passed by ref on its own and is not derived from pData.Length, so the caller
    /// controls the value the device reads and sees any value it writes back.
    /// </summary>
    public unsafe static void GetPrivateData(this ID3D11Device1 @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        // When pData is omitted it pins to a null pointer, while pDataSize is still passed.
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            fixed (global::System.Guid* guid_ = &guid)
            {
                @this.GetPrivateData(guid_, ref pDataSize, pData_);
            }
        }
    }

    /// <summary>
    /// The size sent is pData.Length. Omitting pData sends a size of 0 with a null pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11Device1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            fixed (global::System.Guid* guid_ = &guid)
            {
                // The guid is pinned as well, since the device takes it by pointer.
                @this.SetPrivateData(guid_, (uint)pData.Length, pData_);
            }
        }
    }

    /// <summary>
    /// The object is forwarded unchanged; only the guid needs pinning.
    /// </summary>
    public unsafe static void SetPrivateDataInterface(this ID3D11Device1 @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
    {
        fixed (global::System.Guid* guid_ = &guid)
        {
            @this.SetPrivateDataInterface(guid_, pData);
        }
    }

    /// <summary>
    /// As with CreateDeferredContext, the output slot is null.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateDeferredContext1(this ID3D11Device1 @this, uint ContextFlags)
    {
        @this.CreateDeferredContext1(ContextFlags, null);
    }

    /// <summary>
    /// Same pattern as CreateBlendState, but with the extended descriptor type.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateBlendState1(this ID3D11Device1 @this, in D3D11_BLEND_DESC1 pBlendStateDesc)
    {
        fixed (D3D11_BLEND_DESC1* pBlendStateDesc_ = &pBlendStateDesc)
        {
            @this.CreateBlendState1(pBlendStateDesc_, null);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CreateRasterizerState1(this ID3D11Device1 @this, in D3D11_RASTERIZER_DESC1 pRasterizerDesc)
    {
        fixed (D3D11_RASTERIZER_DESC1* pRasterizerDesc_ = &pRasterizerDesc)
        {
            @this.CreateRasterizerState1(pRasterizerDesc_, null);
        }
    }

    /// <summary>
    /// The feature levels span supplies both the pointer and the count. Two levels send a count of
    /// 2, and an empty span sends a null pointer with 0.
    /// </summary>
    public unsafe static void CreateDeviceContextState(this ID3D11Device1 @this, uint Flags, global::System.ReadOnlySpan<D3D_FEATURE_LEVEL> pFeatureLevels, uint SDKVersion, in global::System.Guid EmulatedInterface)
    {
        fixed (global::System.Guid* EmulatedInterface_ = &EmulatedInterface)
        {
            fixed (D3D_FEATURE_LEVEL* pFeatureLevels_ = &pFeatureLevels.GetPinnableReference())
            {
                // The last two nulls are output slots, so neither a chosen feature level nor a
                // state object is returned here.
                @this.CreateDeviceContextState(Flags, pFeatureLevels_, (uint)pFeatureLevels.Length, SDKVersion, EmulatedInterface_, null, null);
            }
        }
    }

    /// <summary>
    /// Unlike OpenSharedResource, the result comes back as a managed object through the inner
    /// overload's out parameter.
    /// </summary>
    public unsafe static void OpenSharedResource1(this ID3D11Device1 @this, global::System.Runtime.InteropServices.SafeHandle hResource, in global::System.Guid returnedInterface, out object ppResource)
    {
        var hResourceAddRef = false;
        try
        {
            fixed (global::System.Guid* returnedInterface_ = &returnedInterface)
            {
                global::Windows.Win32.Foundation.HANDLE __hResource_local;
                if (hResource is not null)
                {
                    hResource.DangerousAddRef(ref hResourceAddRef);
                    __hResource_local = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException(nameof(hResource));
                }

                // ppResource is assigned by the inner call while the handle reference is still
                // held.
                @this.OpenSharedResource1(__hResource_local, returnedInterface_, out ppResource);
            }
        }
        finally
        {
            if (hResourceAddRef)
            {
                hResource.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Opens a resource by name rather than by handle, so no handle reference counting is needed.
    /// </summary>
    public unsafe static void OpenSharedResourceByName(this ID3D11Device1 @this, string lpName, uint dwDesiredAccess, in global::System.Guid returnedInterface, out object ppResource)
    {
        fixed (global::System.Guid* returnedInterface_ = &returnedInterface)
        {
            // Fixing a string pins its characters and yields a pointer to the first one, followed
            // by a null terminator; a null lpName yields a null pointer.
            fixed (char* lpName_ = lpName)
            {
                @this.OpenSharedResourceByName(lpName_, dwDesiredAccess, returnedInterface_, out ppResource);
            }
        }
    }
}
