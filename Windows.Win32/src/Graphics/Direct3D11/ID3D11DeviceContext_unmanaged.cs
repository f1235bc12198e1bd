using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D11;

/// <summary>Represents a device context interface.</summary>
/// <remarks>
/// <para>For more info, see <see href="https://learn.microsoft.com/en-us/windows/win32/api/d3d11/nn-d3d11-id3d11devicecontext">ID3D11DeviceContext Interface</see>.</para>
/// </remarks>
[Guid("C0BFA96C-E089-44FB-8EAF-26F8796190DA")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DeviceContext_unmanaged : IComIID
{
    private void** lpVtbl;

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.QueryInterface" />
    [OverloadResolutionPriority(1)]
    public unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.GetPrivateData" />
    [OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.SetPrivateData" />
    public unsafe void SetPrivateData(in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.SetPrivateDataInterface" />
    [OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in Guid guid, [Optional] Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.Map(ID3D11Resource*, uint, D3D11_MAP, uint, D3D11_MAPPED_SUBRESOURCE*)" />
    [OverloadResolutionPriority(1)]
    public unsafe void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags, out D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        fixed (D3D11_MAPPED_SUBRESOURCE* pMappedResourceLocal = &pMappedResource)
        {
            Map(pResource, Subresource, MapType, MapFlags, pMappedResourceLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.Map(ID3D11Resource*, uint, D3D11_MAP, uint, D3D11_MAPPED_SUBRESOURCE*)" />
    public unsafe void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags) => Map(pResource, Subresource, MapType, MapFlags, null);

    /// <inheritdoc cref="ID3D11DeviceContext.IASetVertexBuffers" />
    public unsafe void IASetVertexBuffers(uint StartSlot, in ID3D11Buffer_unmanaged* ppVertexBuffers, [Optional] ReadOnlySpan<uint> pStrides, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsetsLocal = pOffsets)
        fixed (uint* pStridesLocal = pStrides)
        {
            if (!pStrides.IsEmpty && !pOffsets.IsEmpty && pStrides.Length != pOffsets.Length)
            {
                throw new ArgumentException();
            }

            IASetVertexBuffers(StartSlot, pOffsets.IsEmpty ? (uint)pStrides.Length : (uint)pOffsets.Length, in ppVertexBuffers, pStridesLocal, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GetData(ID3D11Asynchronous*, void*, uint, uint)" />
    public unsafe void GetData(ID3D11Asynchronous_unmanaged* pAsync, [Optional] Span<byte> pData, uint GetDataFlags)
    {
        fixed (byte* pDataLocal = pData)
        {
            GetData(pAsync, pDataLocal, (uint)pData.Length, GetDataFlags);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMSetRenderTargetsAndUnorderedAccessViews" />
    public unsafe void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, in ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCountsLocal = pUAVInitialCounts)
        {
            OMSetRenderTargetsAndUnorderedAccessViews(NumRTVs, in ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)pUAVInitialCounts.Length, in ppUnorderedAccessViews, pUAVInitialCountsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMSetBlendState(ID3D11BlendState*, const float[4], uint)" />
    [OverloadResolutionPriority(1)]
    public unsafe void OMSetBlendState([Optional] ID3D11BlendState_unmanaged* pBlendState, [Optional] ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        fixed (float* BlendFactorLocal = BlendFactor)
        {
            if (BlendFactor.Length < 4)
            {
                throw new ArgumentException();
            }

            OMSetBlendState(pBlendState, BlendFactorLocal, SampleMask);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.SOSetTargets" />
    public unsafe void SOSetTargets(in ID3D11Buffer_unmanaged* ppSOTargets, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsetsLocal = pOffsets)
        {
            SOSetTargets((uint)pOffsets.Length, in ppSOTargets, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSSetViewports" />
    public unsafe void RSSetViewports([Optional] ReadOnlySpan<D3D11_VIEWPORT> pViewports)
    {
        fixed (D3D11_VIEWPORT* pViewportsLocal = pViewports)
        {
            RSSetViewports((uint)pViewports.Length, pViewportsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSSetScissorRects" />
    public unsafe void RSSetScissorRects([Optional] ReadOnlySpan<RECT> pRects)
    {
        fixed (RECT* pRectsLocal = pRects)
        {
            RSSetScissorRects((uint)pRects.Length, pRectsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSSetUnorderedAccessViews" />
    public unsafe void CSSetUnorderedAccessViews(uint StartSlot, in ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCountsLocal = pUAVInitialCounts)
        {
            CSSetUnorderedAccessViews(StartSlot, (uint)pUAVInitialCounts.Length, in ppUnorderedAccessViews, pUAVInitialCountsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetShader" />
    [OverloadResolutionPriority(1)]
    public unsafe void PSGetShader(out ID3D11PixelShader_unmanaged* ppPixelShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            PSGetShader(out ppPixelShader, out ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetShader" />
    public unsafe void PSGetShader(out ID3D11PixelShader_unmanaged* ppPixelShader, out ID3D11ClassInstance_unmanaged* ppClassInstances) => PSGetShader(out ppPixelShader, out ppClassInstances, null);

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetShader" />
    [OverloadResolutionPriority(1)]
    public unsafe void VSGetShader(out ID3D11VertexShader_unmanaged* ppVertexShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            VSGetShader(out ppVertexShader, out ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetShader" />
    public unsafe void VSGetShader(out ID3D11VertexShader_unmanaged* ppVertexShader, out ID3D11ClassInstance_unmanaged* ppClassInstances) => VSGetShader(out ppVertexShader, out ppClassInstances, null);

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetVertexBuffers" />
    public unsafe void IAGetVertexBuffers(uint StartSlot, out ID3D11Buffer_unmanaged* ppVertexBuffers, [Optional] Span<uint> pStrides, [Optional] Span<uint> pOffsets)
    {
        fixed (uint* pOffsetsLocal = pOffsets)
        fixed (uint* pStridesLocal = pStrides)
        {
            if (!pStrides.IsEmpty && !pOffsets.IsEmpty && pStrides.Length != pOffsets.Length)
            {
                throw new ArgumentException();
            }

            IAGetVertexBuffers(StartSlot, pOffsets.IsEmpty ? (uint)pStrides.Length : (uint)pOffsets.Length, out ppVertexBuffers, pStridesLocal, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetIndexBuffer" />
    [OverloadResolutionPriority(1)]
    public unsafe void IAGetIndexBuffer(out ID3D11Buffer_unmanaged* pIndexBuffer, out DXGI_FORMAT Format, out uint Offset)
    {
        fixed (uint* OffsetLocal = &Offset)
        fixed (DXGI_FORMAT* FormatLocal = &Format)
        {
            IAGetIndexBuffer(out pIndexBuffer, FormatLocal, OffsetLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetIndexBuffer" />
    public unsafe void IAGetIndexBuffer(out ID3D11Buffer_unmanaged* pIndexBuffer) => IAGetIndexBuffer(out pIndexBuffer, null, null);

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetShader" />
    [OverloadResolutionPriority(1)]
    public unsafe void GSGetShader(out ID3D11GeometryShader_unmanaged* ppGeometryShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            GSGetShader(out ppGeometryShader, out ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetShader" />
    public unsafe void GSGetShader(out ID3D11GeometryShader_unmanaged* ppGeometryShader, out ID3D11ClassInstance_unmanaged* ppClassInstances) => GSGetShader(out ppGeometryShader, out ppClassInstances, null);

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetPrimitiveTopology" />
    [OverloadResolutionPriority(1)]
    public unsafe void IAGetPrimitiveTopology(out D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        fixed (D3D_PRIMITIVE_TOPOLOGY* pTopologyLocal = &pTopology)
        {
            IAGetPrimitiveTopology(pTopologyLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GetPredication" />
    [OverloadResolutionPriority(1)]
    public unsafe void GetPredication(out ID3D11Predicate_unmanaged* ppPredicate, out BOOL pPredicateValue)
    {
        fixed (BOOL* pPredicateValueLocal = &pPredicateValue)
        {
            GetPredication(out ppPredicate, pPredicateValueLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GetPredication" />
    public unsafe void GetPredication(out ID3D11Predicate_unmanaged* ppPredicate) => GetPredication(out ppPredicate, null);

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetBlendState(ID3D11BlendState**, float[4], uint*)" />
    [OverloadResolutionPriority(1)]
    public unsafe void OMGetBlendState(out ID3D11BlendState_unmanaged* ppBlendState, [Optional] Span<float> BlendFactor, out uint pSampleMask)
    {
        fixed (uint* pSampleMaskLocal = &pSampleMask)
        fixed (float* BlendFactorLocal = BlendFactor)
        {
            if (BlendFactor.Length < 4)
            {
                throw new ArgumentException();
            }

            OMGetBlendState(out ppBlendState, BlendFactorLocal, pSampleMaskLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetBlendState(ID3D11BlendState**, float[4], uint*)" />
    public unsafe void OMGetBlendState(out ID3D11BlendState_unmanaged* ppBlendState, [Optional] Span<float> BlendFactor)
    {
        fixed (float* BlendFactorLocal = BlendFactor)
        {
            if (BlendFactor.Length < 4)
            {
                throw new ArgumentException();
            }

            OMGetBlendState(out ppBlendState, BlendFactorLocal, null);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetDepthStencilState" />
    [OverloadResolutionPriority(1)]
    public unsafe void OMGetDepthStencilState(out ID3D11DepthStencilState_unmanaged* ppDepthStencilState, out uint pStencilRef)
    {
        fixed (uint* pStencilRefLocal = &pStencilRef)
        {
            OMGetDepthStencilState(out ppDepthStencilState, pStencilRefLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetDepthStencilState" />
    public unsafe void OMGetDepthStencilState(out ID3D11DepthStencilState_unmanaged* ppDepthStencilState) => OMGetDepthStencilState(out ppDepthStencilState, null);

    /// <inheritdoc cref="ID3D11DeviceContext.RSGetViewports" />
    [OverloadResolutionPriority(1)]
    public unsafe void RSGetViewports(ref uint pNumViewports, [Optional] Span<D3D11_VIEWPORT> pViewports)
    {
        fixed (D3D11_VIEWPORT* pViewportsLocal = pViewports)
        {
            RSGetViewports(ref pNumViewports, pViewportsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSGetScissorRects" />
    [OverloadResolutionPriority(1)]
    public unsafe void RSGetScissorRects(ref uint pNumRects, [Optional] Span<RECT> pRects)
    {
        fixed (RECT* pRectsLocal = pRects)
        {
            RSGetScissorRects(ref pNumRects, pRectsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetShader" />
    [OverloadResolutionPriority(1)]
    public unsafe void HSGetShader(out ID3D11HullShader_unmanaged* ppHullShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            HSGetShader(out ppHullShader, out ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetShader" />
    public unsafe void HSGetShader(out ID3D11HullShader_unmanaged* ppHullShader, out ID3D11ClassInstance_unmanaged* ppClassInstances) => HSGetShader(out ppHullShader, out ppClassInstances, null);

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetShader" />
    [OverloadResolutionPriority(1)]
    public unsafe void DSGetShader(out ID3D11DomainShader_unmanaged* ppDomainShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            DSGetShader(out ppDomainShader, out ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetShader" />
    public unsafe void DSGetShader(out ID3D11DomainShader_unmanaged* ppDomainShader, out ID3D11ClassInstance_unmanaged* ppClassInstances) => DSGetShader(out ppDomainShader, out ppClassInstances, null);

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetShader" />
    [OverloadResolutionPriority(1)]
    public unsafe void CSGetShader(out ID3D11ComputeShader_unmanaged* ppComputeShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            CSGetShader(out ppComputeShader, out ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetShader" />
    public unsafe void CSGetShader(out ID3D11ComputeShader_unmanaged* ppComputeShader, out ID3D11ClassInstance_unmanaged* ppClassInstances) => CSGetShader(out ppComputeShader, out ppClassInstances, null);

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.QueryInterface" />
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
    public static readonly Guid IID_Guid = new (0xC0BFA96C, 0xE089, 0x44FB, 0x8E, 0xAF, 0x26, 0xF8, 0x79, 0x61, 0x90, 0xDA);
}
