using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Dxgi.Common;
using Windows.Win32.System.Com;

#pragma warning disable CS0460

namespace Windows.Win32.Graphics.Direct3D11;

[Guid("b4e3c01d-e79e-4637-91b2-510e9f4c9b8f")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DeviceContext3_unmanaged : IComIID
{
    private void** lpVtbl;

    public static readonly Guid IID_Guid = new(0xb4e3c01d, 0xe79e, 0x4637, 0x91, 0xb2, 0x51, 0x0e, 0x9f, 0x4c, 0x9b, 0x8f);

    [OverloadResolutionPriority(1)]
    public HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObject2 = &ppvObject)
        fixed (Guid* riid2 = &riid)
            return QueryInterface(riid2, ppvObject2);
    }

    [OverloadResolutionPriority(1)]
    public void GetPrivateData(in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pData2 = &pData.GetPinnableReference())
        fixed (Guid* guid2 = &guid)
            GetPrivateData(guid2, ref pDataSize, pData2);
    }

    public void SetPrivateData(in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (byte* pData2 = &pData.GetPinnableReference())
        fixed (Guid* guid2 = &guid)
            SetPrivateData(guid2, (uint)pData.Length, pData2);
    }

    [OverloadResolutionPriority(1)]
    public void SetPrivateDataInterface(in Guid guid, [Optional] IUnknown* pData)
    {
        fixed (Guid* guid2 = &guid)
            SetPrivateDataInterface(guid2, pData);
    }

    [OverloadResolutionPriority(1)]
    public void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags, out D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        fixed (D3D11_MAPPED_SUBRESOURCE* pMappedResource2 = &pMappedResource)
            Map(pResource, Subresource, MapType, MapFlags, pMappedResource2);
    }

    public void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags)
    {
        Map(pResource, Subresource, MapType, MapFlags, null);
    }

    public void IASetVertexBuffers(uint StartSlot, in ID3D11Buffer_unmanaged* ppVertexBuffers, [Optional] ReadOnlySpan<uint> pStrides, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
        fixed (uint* pStrides2 = &pStrides.GetPinnableReference())
        {
            if (!pStrides.IsEmpty && !pOffsets.IsEmpty && pStrides.Length != pOffsets.Length)
                throw new ArgumentException();

            IASetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? pStrides.Length : pOffsets.Length), in ppVertexBuffers, pStrides2, pOffsets2);
        }
    }

    public void GetData(ID3D11Asynchronous_unmanaged* pAsync, [Optional] Span<byte> pData, uint GetDataFlags)
    {
        fixed (byte* pData2 = &pData.GetPinnableReference())
            GetData(pAsync, pData2, (uint)pData.Length, GetDataFlags);
    }

    public void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, in ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCounts2 = &pUAVInitialCounts.GetPinnableReference())
            OMSetRenderTargetsAndUnorderedAccessViews(NumRTVs, in ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)pUAVInitialCounts.Length, in ppUnorderedAccessViews, pUAVInitialCounts2);
    }

    [OverloadResolutionPriority(1)]
    public void OMSetBlendState([Optional] ID3D11BlendState_unmanaged* pBlendState, [Optional] ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        fixed (float* BlendFactor2 = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();

            OMSetBlendState(pBlendState, BlendFactor2, SampleMask);
        }
    }

    public void SOSetTargets(in ID3D11Buffer_unmanaged* ppSOTargets, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
            SOSetTargets((uint)pOffsets.Length, in ppSOTargets, pOffsets2);
    }

    public void RSSetViewports([Optional] ReadOnlySpan<D3D11_VIEWPORT> pViewports)
    {
        fixed (D3D11_VIEWPORT* pViewports2 = &pViewports.GetPinnableReference())
            RSSetViewports((uint)pViewports.Length, pViewports2);
    }

    public void RSSetScissorRects([Optional] ReadOnlySpan<RECT> pRects)
    {
        fixed (RECT* pRects2 = &pRects.GetPinnableReference())
            RSSetScissorRects((uint)pRects.Length, pRects2);
    }

    public void CSSetUnorderedAccessViews(uint StartSlot, in ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCounts2 = &pUAVInitialCounts.GetPinnableReference())
            CSSetUnorderedAccessViews(StartSlot, (uint)pUAVInitialCounts.Length, in ppUnorderedAccessViews, pUAVInitialCounts2);
    }

    [OverloadResolutionPriority(1)]
    public void PSGetShader(out ID3D11PixelShader_unmanaged* ppPixelShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
            PSGetShader(out ppPixelShader, out ppClassInstances, pNumClassInstances2);
    }

    public void PSGetShader(out ID3D11PixelShader_unmanaged* ppPixelShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        PSGetShader(out ppPixelShader, out ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public void VSGetShader(out ID3D11VertexShader_unmanaged* ppVertexShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
            VSGetShader(out ppVertexShader, out ppClassInstances, pNumClassInstances2);
    }

    public void VSGetShader(out ID3D11VertexShader_unmanaged* ppVertexShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        VSGetShader(out ppVertexShader, out ppClassInstances, null);
    }

    public void IAGetVertexBuffers(uint StartSlot, out ID3D11Buffer_unmanaged* ppVertexBuffers, [Optional] Span<uint> pStrides, [Optional] Span<uint> pOffsets)
    {
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
        fixed (uint* pStrides2 = &pStrides.GetPinnableReference())
        {
            if (!pStrides.IsEmpty && !pOffsets.IsEmpty && pStrides.Length != pOffsets.Length)
                throw new ArgumentException();

            IAGetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? pStrides.Length : pOffsets.Length), out ppVertexBuffers, pStrides2, pOffsets2);
        }
    }

    [OverloadResolutionPriority(1)]
    public void IAGetIndexBuffer(out ID3D11Buffer_unmanaged* pIndexBuffer, out DXGI_FORMAT Format, out uint Offset)
    {
        fixed (uint* Offset2 = &Offset)
        fixed (DXGI_FORMAT* Format2 = &Format)
            IAGetIndexBuffer(out pIndexBuffer, Format2, Offset2);
    }

    public void IAGetIndexBuffer(out ID3D11Buffer_unmanaged* pIndexBuffer)
    {
        IAGetIndexBuffer(out pIndexBuffer, null, null);
    }

    [OverloadResolutionPriority(1)]
    public void GSGetShader(out ID3D11GeometryShader_unmanaged* ppGeometryShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
            GSGetShader(out ppGeometryShader, out ppClassInstances, pNumClassInstances2);
    }

    public void GSGetShader(out ID3D11GeometryShader_unmanaged* ppGeometryShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        GSGetShader(out ppGeometryShader, out ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public void IAGetPrimitiveTopology(out D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        fixed (D3D_PRIMITIVE_TOPOLOGY* pTopology2 = &pTopology)
            IAGetPrimitiveTopology(pTopology2);
    }

    [OverloadResolutionPriority(1)]
    public void GetPredication(out ID3D11Predicate_unmanaged* ppPredicate, out BOOL pPredicateValue)
    {
        fixed (BOOL* pPredicateValue2 = &pPredicateValue)
            GetPredication(out ppPredicate, pPredicateValue2);
    }

    public void GetPredication(out ID3D11Predicate_unmanaged* ppPredicate)
    {
        GetPredication(out ppPredicate, null);
    }

    [OverloadResolutionPriority(1)]
    public void OMGetBlendState(out ID3D11BlendState_unmanaged* ppBlendState, [Optional] Span<float> BlendFactor, out uint pSampleMask)
    {
        fixed (uint* pSampleMask2 = &pSampleMask)
        fixed (float* BlendFactor2 = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();

            OMGetBlendState(out ppBlendState, BlendFactor2, pSampleMask2);
        }
    }

    public void OMGetBlendState(out ID3D11BlendState_unmanaged* ppBlendState, [Optional] Span<float> BlendFactor)
    {
        fixed (float* BlendFactor2 = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();

            OMGetBlendState(out ppBlendState, BlendFactor2, null);
        }
    }

    [OverloadResolutionPriority(1)]
    public void OMGetDepthStencilState(out ID3D11DepthStencilState_unmanaged* ppDepthStencilState, out uint pStencilRef)
    {
        fixed (uint* pStencilRef2 = &pStencilRef)
            OMGetDepthStencilState(out ppDepthStencilState, pStencilRef2);
    }

    public void OMGetDepthStencilState(out ID3D11DepthStencilState_unmanaged* ppDepthStencilState)
    {
        OMGetDepthStencilState(out ppDepthStencilState, null);
    }

    [OverloadResolutionPriority(1)]
    public void RSGetViewports(ref uint pNumViewports, [Optional] Span<D3D11_VIEWPORT> pViewports)
    {
        fixed (D3D11_VIEWPORT* pViewports2 = &pViewports.GetPinnableReference())
            RSGetViewports(ref pNumViewports, pViewports2);
    }

    [OverloadResolutionPriority(1)]
    public void RSGetScissorRects(ref uint pNumRects, [Optional] Span<RECT> pRects)
    {
        fixed (RECT* pRects2 = &pRects.GetPinnableReference())
            RSGetScissorRects(ref pNumRects, pRects2);
    }

    [OverloadResolutionPriority(1)]
    public void HSGetShader(out ID3D11HullShader_unmanaged* ppHullShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
            HSGetShader(out ppHullShader, out ppClassInstances, pNumClassInstances2);
    }

    public void HSGetShader(out ID3D11HullShader_unmanaged* ppHullShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        HSGetShader(out ppHullShader, out ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public void DSGetShader(out ID3D11DomainShader_unmanaged* ppDomainShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
            DSGetShader(out ppDomainShader, out ppClassInstances, pNumClassInstances2);
    }

    public void DSGetShader(out ID3D11DomainShader_unmanaged* ppDomainShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        DSGetShader(out ppDomainShader, out ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public void CSGetShader(out ID3D11ComputeShader_unmanaged* ppComputeShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
            CSGetShader(out ppComputeShader, out ppClassInstances, pNumClassInstances2);
    }

    public void CSGetShader(out ID3D11ComputeShader_unmanaged* ppComputeShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        CSGetShader(out ppComputeShader, out ppClassInstances, null);
    }

    public void VSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            VSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), in ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void HSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            HSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), in ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void DSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            DSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), in ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void GSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            GSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), in ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void PSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            PSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), in ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void CSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            CSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), in ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void VSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            VSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void HSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            HSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void DSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            DSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void GSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            GSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void PSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            PSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void CSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new ArgumentException();

            CSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? pFirstConstant.Length : pNumConstants.Length), out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    public void ClearView(ID3D11View_unmanaged* pView, in float Color, [Optional] ReadOnlySpan<RECT> pRect)
    {
        fixed (RECT* pRect2 = &pRect.GetPinnableReference())
            ClearView(pView, in Color, pRect2, (uint)pRect.Length);
    }

    public void DiscardView1(ID3D11View_unmanaged* pResourceView, [Optional] ReadOnlySpan<RECT> pRects)
    {
        fixed (RECT* pRects2 = &pRects.GetPinnableReference())
            DiscardView1(pResourceView, pRects2, (uint)pRects.Length);
    }

    public void UpdateTileMappings(ID3D11Resource_unmanaged* pTiledResource, [Optional] ReadOnlySpan<D3D11_TILED_RESOURCE_COORDINATE> pTiledResourceRegionStartCoordinates, [Optional] ReadOnlySpan<D3D11_TILE_REGION_SIZE> pTiledResourceRegionSizes, [Optional] ID3D11Buffer_unmanaged* pTilePool, [Optional] ReadOnlySpan<uint> pRangeFlags, [Optional] ReadOnlySpan<uint> pTilePoolStartOffsets, [Optional] ReadOnlySpan<uint> pRangeTileCounts, uint Flags)
    {
        fixed (uint* pRangeTileCounts2 = &pRangeTileCounts.GetPinnableReference())
        fixed (uint* pTilePoolStartOffsets2 = &pTilePoolStartOffsets.GetPinnableReference())
        fixed (uint* pRangeFlags2 = &pRangeFlags.GetPinnableReference())
        fixed (D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizes2 = &pTiledResourceRegionSizes.GetPinnableReference())
        fixed (D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinates2 = &pTiledResourceRegionStartCoordinates.GetPinnableReference())
        {
            if (!pTiledResourceRegionStartCoordinates.IsEmpty && !pTiledResourceRegionSizes.IsEmpty && pTiledResourceRegionStartCoordinates.Length != pTiledResourceRegionSizes.Length)
                throw new ArgumentException();

            if (!pRangeFlags.IsEmpty && !pTilePoolStartOffsets.IsEmpty && pRangeFlags.Length != pTilePoolStartOffsets.Length)
                throw new ArgumentException();

            if (!pRangeFlags.IsEmpty && !pRangeTileCounts.IsEmpty && pRangeFlags.Length != pRangeTileCounts.Length)
                throw new ArgumentException();

            UpdateTileMappings(pTiledResource, (uint)(pTiledResourceRegionSizes.IsEmpty ? pTiledResourceRegionStartCoordinates.Length : pTiledResourceRegionSizes.Length), pTiledResourceRegionStartCoordinates2, pTiledResourceRegionSizes2, pTilePool, (uint)(pRangeTileCounts.IsEmpty ? pTilePoolStartOffsets.IsEmpty ? pRangeFlags.Length : pTilePoolStartOffsets.Length : pRangeTileCounts.Length), pRangeFlags2, pTilePoolStartOffsets2, pRangeTileCounts2, Flags);
        }
    }

    [OverloadResolutionPriority(1)]
    public void CopyTileMappings(ID3D11Resource_unmanaged* pDestTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pDestRegionStartCoordinate, ID3D11Resource_unmanaged* pSourceTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pSourceRegionStartCoordinate, in D3D11_TILE_REGION_SIZE pTileRegionSize, uint Flags)
    {
        fixed (D3D11_TILE_REGION_SIZE* pTileRegionSize2 = &pTileRegionSize)
        fixed (D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinate2 = &pSourceRegionStartCoordinate)
        fixed (D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinate2 = &pDestRegionStartCoordinate)
            CopyTileMappings(pDestTiledResource, pDestRegionStartCoordinate2, pSourceTiledResource, pSourceRegionStartCoordinate2, pTileRegionSize2, Flags);
    }

    [OverloadResolutionPriority(1)]
    public void CopyTiles(ID3D11Resource_unmanaged* pTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pTileRegionStartCoordinate, in D3D11_TILE_REGION_SIZE pTileRegionSize, ID3D11Buffer_unmanaged* pBuffer, ulong BufferStartOffsetInBytes, uint Flags)
    {
        fixed (D3D11_TILE_REGION_SIZE* pTileRegionSize2 = &pTileRegionSize)
        fixed (D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinate2 = &pTileRegionStartCoordinate)
            CopyTiles(pTiledResource, pTileRegionStartCoordinate2, pTileRegionSize2, pBuffer, BufferStartOffsetInBytes, Flags);
    }

    [OverloadResolutionPriority(1)]
    public void UpdateTiles(ID3D11Resource_unmanaged* pDestTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pDestTileRegionStartCoordinate, in D3D11_TILE_REGION_SIZE pDestTileRegionSize, void* pSourceTileData, uint Flags)
    {
        fixed (D3D11_TILE_REGION_SIZE* pDestTileRegionSize2 = &pDestTileRegionSize)
        fixed (D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinate2 = &pDestTileRegionStartCoordinate)
            UpdateTiles(pDestTiledResource, pDestTileRegionStartCoordinate2, pDestTileRegionSize2, pSourceTileData, Flags);
    }

    [OverloadResolutionPriority(1)]
    public void SetMarkerInt(string pLabel, int Data)
    {
        fixed (char* pLabel2 = pLabel)
            SetMarkerInt((PCWSTR)pLabel2, Data);
    }

    [OverloadResolutionPriority(1)]
    public void BeginEventInt(string pLabel, int Data)
    {
        fixed (char* pLabel2 = pLabel)
            BeginEventInt((PCWSTR)pLabel2, Data);
    }

    [OverloadResolutionPriority(1)]
    public void Flush1(D3D11_CONTEXT_TYPE ContextType, [Optional] SafeHandle hEvent)
    {
        var hEventAddRef = false;

        try
        {
            HANDLE _hEvent;
            if (hEvent is not null)
            {
                hEvent.DangerousAddRef(ref hEventAddRef);
                _hEvent = (HANDLE)hEvent.DangerousGetHandle();
            }
            else _hEvent = (HANDLE)new IntPtr(0L);
            Flush1(ContextType, _hEvent);
        }
        finally
        {
            if (hEventAddRef)
                hEvent.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public void GetHardwareProtectionState(out BOOL pHwProtectionEnable)
    {
        fixed (BOOL* pHwProtectionEnable2 = &pHwProtectionEnable)
            GetHardwareProtectionState(pHwProtectionEnable2);
    }

    public unsafe HRESULT QueryInterface<T>(out T* ppv) where T : unmanaged
    {
        Guid iid = typeof(T).GUID;
        void* pv;
        HRESULT result = QueryInterface(&iid, &pv);
        ppv = result.Succeeded ? (T*)pv : null;
        return result;
    }
}
