using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Device_Extensions
{
    public static unsafe void CreateInputLayout(this Graphics.Direct3D11.ID3D11Device @this, scoped ReadOnlySpan<Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC> pInputElementDescs, void* pShaderBytecodeWithInputSignature, nuint BytecodeLength)
    {
        fixed (Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC* pInputElementDescs_local = &pInputElementDescs.GetPinnableReference())
        {
            @this.CreateInputLayout(pInputElementDescs_local, (uint)pInputElementDescs.Length, pShaderBytecodeWithInputSignature, BytecodeLength, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateVertexShader(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateVertexShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateGeometryShader(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateGeometryShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    public static unsafe void CreateGeometryShaderWithStreamOutput(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] scoped ReadOnlySpan<Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY> pSODeclaration, [Optional] scoped ReadOnlySpan<uint> pBufferStrides, uint RasterizedStream, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        fixed (uint* pBufferStrides_local = &pBufferStrides.GetPinnableReference())
            fixed (Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY* pSODeclaration_local = &pSODeclaration.GetPinnableReference())
            {
                @this.CreateGeometryShaderWithStreamOutput(pShaderBytecode, BytecodeLength, pSODeclaration_local, (uint)pSODeclaration.Length, pBufferStrides_local, (uint)pBufferStrides.Length, RasterizedStream, pClassLinkage, null);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreatePixelShader(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreatePixelShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateHullShader(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateHullShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateDomainShader(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateDomainShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateComputeShader(this Graphics.Direct3D11.ID3D11Device @this, void* pShaderBytecode, nuint BytecodeLength, [Optional] Graphics.Direct3D11.ID3D11ClassLinkage pClassLinkage)
    {
        @this.CreateComputeShader(pShaderBytecode, BytecodeLength, pClassLinkage, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateBlendState(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_BLEND_DESC pBlendStateDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_BLEND_DESC* pBlendStateDesc_local = &pBlendStateDesc)
        {
            @this.CreateBlendState(pBlendStateDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateDepthStencilState(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC pDepthStencilDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC* pDepthStencilDesc_local = &pDepthStencilDesc)
        {
            @this.CreateDepthStencilState(pDepthStencilDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateRasterizerState(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_RASTERIZER_DESC pRasterizerDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pRasterizerDesc_local = &pRasterizerDesc)
        {
            @this.CreateRasterizerState(pRasterizerDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateSamplerState(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_SAMPLER_DESC pSamplerDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_SAMPLER_DESC* pSamplerDesc_local = &pSamplerDesc)
        {
            @this.CreateSamplerState(pSamplerDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateQuery(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_QUERY_DESC pQueryDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_QUERY_DESC* pQueryDesc_local = &pQueryDesc)
        {
            @this.CreateQuery(pQueryDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreatePredicate(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_QUERY_DESC pPredicateDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_QUERY_DESC* pPredicateDesc_local = &pPredicateDesc)
        {
            @this.CreatePredicate(pPredicateDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateCounter(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_COUNTER_DESC pCounterDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_COUNTER_DESC* pCounterDesc_local = &pCounterDesc)
        {
            @this.CreateCounter(pCounterDesc_local, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CreateDeferredContext(this Graphics.Direct3D11.ID3D11Device @this, uint ContextFlags)
    {
        @this.CreateDeferredContext(ContextFlags, null);
    }

    public static unsafe void OpenSharedResource(this Graphics.Direct3D11.ID3D11Device @this, global::System.Runtime.InteropServices.SafeHandle hResource, in Guid ReturnedInterface, out void* ppResource)
    {
        bool hResource_gotRef = false;
        try
        {
            fixed (void** ppResource_local = &ppResource)
                fixed (Guid* ReturnedInterface_local = &ReturnedInterface)
                {
                    HANDLE __hResource_local;
                    if (hResource is not null)
                    {
                        hResource.DangerousAddRef(ref hResource_gotRef);
                        __hResource_local = new HANDLE(hResource.DangerousGetHandle());
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hResource));
                    }

                    @this.OpenSharedResource(__hResource_local, ReturnedInterface_local, ppResource_local);
                }
        }
        finally
        {
            if (hResource_gotRef)
                hResource.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void OpenSharedResource(this Graphics.Direct3D11.ID3D11Device @this, global::System.Runtime.InteropServices.SafeHandle hResource, in Guid ReturnedInterface)
    {
        bool hResource_gotRef = false;
        try
        {
            fixed (Guid* ReturnedInterface_local = &ReturnedInterface)
            {
                HANDLE __hResource_local;
                if (hResource is not null)
                {
                    hResource.DangerousAddRef(ref hResource_gotRef);
                    __hResource_local = new HANDLE(hResource.DangerousGetHandle());
                }
                else
                {
                    throw new ArgumentNullException(nameof(hResource));
                }

                @this.OpenSharedResource(__hResource_local, ReturnedInterface_local, null);
            }
        }
        finally
        {
            if (hResource_gotRef)
                hResource.DangerousRelease();
        }
    }

    public static unsafe void CheckCounterInfo(this Graphics.Direct3D11.ID3D11Device @this, out Graphics.Direct3D11.D3D11_COUNTER_INFO pCounterInfo)
    {
        fixed (Graphics.Direct3D11.D3D11_COUNTER_INFO* pCounterInfo_local = &pCounterInfo)
        {
            @this.CheckCounterInfo(pCounterInfo_local);
        }
    }

    public static unsafe void CheckCounter(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_COUNTER_DESC pDesc, out Graphics.Direct3D11.D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [Optional] Foundation.PSTR szName, ref uint pNameLength, [Optional] Foundation.PSTR szUnits, ref uint pUnitsLength, [Optional] Foundation.PSTR szDescription, ref uint pDescriptionLength)
    {
        fixed (uint* pDescriptionLength_local = &pDescriptionLength)
            fixed (uint* pUnitsLength_local = &pUnitsLength)
                fixed (uint* pNameLength_local = &pNameLength)
                    fixed (Graphics.Direct3D11.D3D11_COUNTER_TYPE* pType_local = &pType)
                        fixed (Graphics.Direct3D11.D3D11_COUNTER_DESC* pDesc_local = &pDesc)
                        {
                            @this.CheckCounter(pDesc_local, pType_local, out pActiveCounters, szName, pNameLength_local, szUnits, pUnitsLength_local, szDescription, pDescriptionLength_local);
                        }
    }

    public static unsafe void CheckCounter(this Graphics.Direct3D11.ID3D11Device @this, in Graphics.Direct3D11.D3D11_COUNTER_DESC pDesc, out Graphics.Direct3D11.D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [Optional] Foundation.PSTR szName, [Optional] Foundation.PSTR szUnits, [Optional] Foundation.PSTR szDescription)
    {
        fixed (Graphics.Direct3D11.D3D11_COUNTER_TYPE* pType_local = &pType)
            fixed (Graphics.Direct3D11.D3D11_COUNTER_DESC* pDesc_local = &pDesc)
            {
                @this.CheckCounter(pDesc_local, pType_local, out pActiveCounters, szName, null, szUnits, null, szDescription, null);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CheckFeatureSupport(this Graphics.Direct3D11.ID3D11Device @this, Graphics.Direct3D11.D3D11_FEATURE Feature, scoped Span<byte> pFeatureSupportData)
    {
        fixed (byte* pFeatureSupportData_local = &pFeatureSupportData.GetPinnableReference())
        {
            @this.CheckFeatureSupport(Feature, pFeatureSupportData_local, (uint)pFeatureSupportData.Length);
        }
    }

    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11Device @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11Device @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11Device @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DomainShader_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11DomainShader @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11DomainShader @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11DomainShader @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11GeometryShader_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11GeometryShader @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11GeometryShader @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11GeometryShader @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11HullShader_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11HullShader @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11HullShader @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11HullShader @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11InputLayout_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11InputLayout @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11InputLayout @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11InputLayout @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11PixelShader_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11PixelShader @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11PixelShader @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11PixelShader @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Predicate_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11Predicate @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11Predicate @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11Predicate @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    public static unsafe void GetDesc(this Graphics.Direct3D11.ID3D11Predicate @this, out Graphics.Direct3D11.D3D11_QUERY_DESC pDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_QUERY_DESC* pDesc_local = &pDesc)
        {
            @this.GetDesc(pDesc_local);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Query1_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11Query1 @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11Query1 @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11Query1 @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    public static unsafe void GetDesc(this Graphics.Direct3D11.ID3D11Query1 @this, out Graphics.Direct3D11.D3D11_QUERY_DESC pDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_QUERY_DESC* pDesc_local = &pDesc)
        {
            @this.GetDesc(pDesc_local);
        }
    }

    public static unsafe void GetDesc1(this Graphics.Direct3D11.ID3D11Query1 @this, out Graphics.Direct3D11.D3D11_QUERY_DESC1 pDesc1)
    {
        fixed (Graphics.Direct3D11.D3D11_QUERY_DESC1* pDesc1_local = &pDesc1)
        {
            @this.GetDesc1(pDesc1_local);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Query_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11Query @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11Query @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11Query @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    public static unsafe void GetDesc(this Graphics.Direct3D11.ID3D11Query @this, out Graphics.Direct3D11.D3D11_QUERY_DESC pDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_QUERY_DESC* pDesc_local = &pDesc)
        {
            @this.GetDesc(pDesc_local);
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11RasterizerState1_Extensions
{
    public static unsafe void GetPrivateData(this Graphics.Direct3D11.ID3D11RasterizerState1 @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.GetPrivateData(guid_local, ref pDataSize, pData_local);
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Graphics.Direct3D11.ID3D11RasterizerState1 @this, in Guid guid, [Optional] scoped ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData_local = &pData.GetPinnableReference())
            fixed (Guid* guid_local = &guid)
            {
                @this.SetPrivateData(guid_local, (uint)pData.Length, pData_local);
            }
    }

    public static unsafe void SetPrivateDataInterface(this Graphics.Direct3D11.ID3D11RasterizerState1 @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guid_local = &guid)
        {
            @this.SetPrivateDataInterface(guid_local, pData);
        }
    }

    public static unsafe void GetDesc(this Graphics.Direct3D11.ID3D11RasterizerState1 @this, out Graphics.Direct3D11.D3D11_RASTERIZER_DESC pDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pDesc_local = &pDesc)
        {
            @this.GetDesc(pDesc_local);
        }
    }

    public static unsafe void GetDesc1(this Graphics.Direct3D11.ID3D11RasterizerState1 @this, out Graphics.Direct3D11.D3D11_RASTERIZER_DESC1 pDesc)
    {
        fixed (Graphics.Direct3D11.D3D11_RASTERIZER_DESC1* pDesc_local = &pDesc)
        {
            @this.GetDesc1(pDesc_local);
        }
    }
}
