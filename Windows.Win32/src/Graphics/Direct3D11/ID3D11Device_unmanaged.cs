using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Graphics.Direct3D11;

/// <summary>Represents a device interface.</summary>
/// <remarks>
/// <para>For more info, see <see href="https://learn.microsoft.com/en-us/windows/win32/api/d3d11/nn-d3d11-id3d11device">ID3D11Device Interface</see>.</para>
/// </remarks>
[Guid("DB6F6DDB-AC77-4E88-8253-819DF9BBF140")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Device_unmanaged : IComIID
{
    private void** lpVtbl;

    /// <inheritdoc cref="IUnknown_unmanaged.QueryInterface" />
    [OverloadResolutionPriority(1)]
    public unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateInputLayout(const D3D11_INPUT_ELEMENT_DESC*, uint, const void*, SIZE_T, ID3D11InputLayout**)" />
    public unsafe void CreateInputLayout(ReadOnlySpan<D3D11_INPUT_ELEMENT_DESC> pInputElementDescs, void* pShaderBytecodeWithInputSignature, nuint BytecodeLength, out ID3D11InputLayout_unmanaged* ppInputLayout)
    {
        fixed (D3D11_INPUT_ELEMENT_DESC* pInputElementDescsLocal = pInputElementDescs)
        {
            CreateInputLayout(pInputElementDescsLocal, (uint)pInputElementDescs.Length, pShaderBytecodeWithInputSignature, BytecodeLength, out ppInputLayout);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateGeometryShaderWithStreamOutput(const void*, SIZE_T, const D3D11_SO_DECLARATION_ENTRY*, uint, const uint*, uint, uint, ID3D11ClassLinkage*, ID3D11GeometryShader**)" />
    public unsafe void CreateGeometryShaderWithStreamOutput(void* pShaderBytecode, nuint BytecodeLength, [Optional] ReadOnlySpan<D3D11_SO_DECLARATION_ENTRY> pSODeclaration, [Optional] ReadOnlySpan<uint> pBufferStrides, uint RasterizedStream, [Optional] ID3D11ClassLinkage_unmanaged* pClassLinkage, out ID3D11GeometryShader_unmanaged* ppGeometryShader)
    {
        fixed (uint* pBufferStridesLocal = pBufferStrides)
        fixed (D3D11_SO_DECLARATION_ENTRY* pSODeclarationLocal = pSODeclaration)
        {
            CreateGeometryShaderWithStreamOutput(pShaderBytecode, BytecodeLength, pSODeclarationLocal, (uint)pSODeclaration.Length, pBufferStridesLocal, (uint)pBufferStrides.Length, RasterizedStream, pClassLinkage, out ppGeometryShader);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateBlendState(const D3D11_BLEND_DESC*, ID3D11BlendState**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreateBlendState(in D3D11_BLEND_DESC pBlendStateDesc, out ID3D11BlendState_unmanaged* ppBlendState)
    {
        fixed (D3D11_BLEND_DESC* pBlendStateDescLocal = &pBlendStateDesc)
        {
            CreateBlendState(pBlendStateDescLocal, out ppBlendState);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateDepthStencilState(const D3D11_DEPTH_STENCIL_DESC*, ID3D11DepthStencilState**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreateDepthStencilState(in D3D11_DEPTH_STENCIL_DESC pDepthStencilDesc, out ID3D11DepthStencilState_unmanaged* ppDepthStencilState)
    {
        fixed (D3D11_DEPTH_STENCIL_DESC* pDepthStencilDescLocal = &pDepthStencilDesc)
        {
            CreateDepthStencilState(pDepthStencilDescLocal, out ppDepthStencilState);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateRasterizerState(const D3D11_RASTERIZER_DESC*, ID3D11RasterizerState**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreateRasterizerState(in D3D11_RASTERIZER_DESC pRasterizerDesc, out ID3D11RasterizerState_unmanaged* ppRasterizerState)
    {
        fixed (D3D11_RASTERIZER_DESC* pRasterizerDescLocal = &pRasterizerDesc)
        {
            CreateRasterizerState(pRasterizerDescLocal, out ppRasterizerState);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateSamplerState(const D3D11_SAMPLER_DESC*, ID3D11SamplerState**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreateSamplerState(in D3D11_SAMPLER_DESC pSamplerDesc, out ID3D11SamplerState_unmanaged* ppSamplerState)
    {
        fixed (D3D11_SAMPLER_DESC* pSamplerDescLocal = &pSamplerDesc)
        {
            CreateSamplerState(pSamplerDescLocal, out ppSamplerState);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateQuery(const D3D11_QUERY_DESC*, ID3D11Query**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreateQuery(in D3D11_QUERY_DESC pQueryDesc, out ID3D11Query_unmanaged* ppQuery)
    {
        fixed (D3D11_QUERY_DESC* pQueryDescLocal = &pQueryDesc)
        {
            CreateQuery(pQueryDescLocal, out ppQuery);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreatePredicate(const D3D11_QUERY_DESC*, ID3D11Predicate**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreatePredicate(in D3D11_QUERY_DESC pPredicateDesc, out ID3D11Predicate_unmanaged* ppPredicate)
    {
        fixed (D3D11_QUERY_DESC* pPredicateDescLocal = &pPredicateDesc)
        {
            CreatePredicate(pPredicateDescLocal, out ppPredicate);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CreateCounter(const D3D11_COUNTER_DESC*, ID3D11Counter**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CreateCounter(in D3D11_COUNTER_DESC pCounterDesc, out ID3D11Counter_unmanaged* ppCounter)
    {
        fixed (D3D11_COUNTER_DESC* pCounterDescLocal = &pCounterDesc)
        {
            CreateCounter(pCounterDescLocal, out ppCounter);
        }
    }

    /// <inheritdoc cref="ID3D11Device.OpenSharedResource(HANDLE, const IID&, void**)" />
    [OverloadResolutionPriority(1)]
    public unsafe void OpenSharedResource(SafeHandle hResource, in Guid ReturnedInterface, out void* ppResource)
    {
        bool hResource_addref = false;
        try
        {
            fixed (void** ppResourceLocal = &ppResource)
            fixed (Guid* ReturnedInterfaceLocal = &ReturnedInterface)
            {
                HANDLE hResourceLocal;
                if (hResource != null)
                {
                    hResource.DangerousAddRef(ref hResource_addref);
                    hResourceLocal = (HANDLE)hResource.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException("hResource");
                }

                OpenSharedResource(hResourceLocal, ReturnedInterfaceLocal, ppResourceLocal);
            }
        }
        finally
        {
            if (hResource_addref)
            {
                hResource.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="ID3D11Device.OpenSharedResource(HANDLE, const IID&, void**)" />
    public unsafe void OpenSharedResource(SafeHandle hResource, in Guid ReturnedInterface)
    {
        bool hResource_addref = false;
        try
        {
            fixed (Guid* ReturnedInterfaceLocal = &ReturnedInterface)
            {
                HANDLE hResourceLocal;
                if (hResource != null)
                {
                    hResource.DangerousAddRef(ref hResource_addref);
                    hResourceLocal = (HANDLE)hResource.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException("hResource");
                }

                OpenSharedResource(hResourceLocal, ReturnedInterfaceLocal, null);
            }
        }
        finally
        {
            if (hResource_addref)
            {
                hResource.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="ID3D11Device.CheckCounterInfo" />
    [OverloadResolutionPriority(1)]
    public unsafe void CheckCounterInfo(out D3D11_COUNTER_INFO pCounterInfo)
    {
        fixed (D3D11_COUNTER_INFO* pCounterInfoLocal = &pCounterInfo)
        {
            CheckCounterInfo(pCounterInfoLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CheckCounter(const D3D11_COUNTER_DESC*, D3D11_COUNTER_TYPE*, uint*, char*, uint*, char*, uint*, char*, uint*)" />
    [OverloadResolutionPriority(1)]
    public unsafe void CheckCounter(in D3D11_COUNTER_DESC pDesc, out D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [Optional] PSTR szName, ref uint pNameLength, [Optional] PSTR szUnits, ref uint pUnitsLength, [Optional] PSTR szDescription, ref uint pDescriptionLength)
    {
        fixed (uint* pDescriptionLengthLocal = &pDescriptionLength)
        fixed (uint* pUnitsLengthLocal = &pUnitsLength)
        fixed (uint* pNameLengthLocal = &pNameLength)
        fixed (D3D11_COUNTER_TYPE* pTypeLocal = &pType)
        fixed (D3D11_COUNTER_DESC* pDescLocal = &pDesc)
        {
            CheckCounter(pDescLocal, pTypeLocal, out pActiveCounters, szName, pNameLengthLocal, szUnits, pUnitsLengthLocal, szDescription, pDescriptionLengthLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CheckCounter(const D3D11_COUNTER_DESC*, D3D11_COUNTER_TYPE*, uint*, char*, uint*, char*, uint*, char*, uint*)" />
    public unsafe void CheckCounter(in D3D11_COUNTER_DESC pDesc, out D3D11_COUNTER_TYPE pType, out uint pActiveCounters, [Optional] PSTR szName, [Optional] PSTR szUnits, [Optional] PSTR szDescription)
    {
        fixed (D3D11_COUNTER_TYPE* pTypeLocal = &pType)
        fixed (D3D11_COUNTER_DESC* pDescLocal = &pDesc)
        {
            CheckCounter(pDescLocal, pTypeLocal, out pActiveCounters, szName, null, szUnits, null, szDescription, null);
        }
    }

    /// <inheritdoc cref="ID3D11Device.CheckFeatureSupport" />
    public unsafe void CheckFeatureSupport(D3D11_FEATURE Feature, Span<byte> pFeatureSupportData)
    {
        fixed (byte* pFeatureSupportDataLocal = pFeatureSupportData)
        {
            CheckFeatureSupport(Feature, pFeatureSupportDataLocal, (uint)pFeatureSupportData.Length);
        }
    }

    /// <inheritdoc cref="ID3D11Device.GetPrivateData" />
    [OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Device.SetPrivateData" />
    public unsafe void SetPrivateData(in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Device.SetPrivateDataInterface" />
    [OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in Guid guid, [Optional] IUnknown* pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="IUnknown_unmanaged.QueryInterface" />
    public unsafe HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        void* pv;
        Guid guid = typeof(T).GUID;
        var __result = QueryInterface(&guid, &pv);
        ppv = __result.Succeeded ? (T*)pv : null;
        return __result;
    }

    /// <summary>The globally unique identifier (GUID) for the COM type.</summary>
    public static readonly Guid IID_Guid = new (0xDB6F6DDB, 0xAC77, 0x4E88, 0x82, 0x53, 0x81, 0x9D, 0xF9, 0xBB, 0xF1, 0x40);
}
