using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D11;

/// <unmanaged>ID3D11DeviceContext2</unmanaged>
[Guid("420D5B32-B90C-4DA4-BEF0-359F6A24A83A")]
[SupportedOSPlatform("windows8.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DeviceContext2_unmanaged : IComIID
{
    /// <summary>
    /// The virtual function table for the <see cref="ID3D11DeviceContext2_unmanaged"/> COM interface.
    /// </summary>
    private void** lpVtbl;

    /// <inheritdoc cref="IUnknown_Interface.QueryInterface{T}(out T*)" />
    [OverloadResolutionPriority(1)]
    public HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (Guid* riidLocal = &riid)
            return this.QueryInterface(riidLocal, ppvObjectLocal);
    }

    /// <inheritdoc cref="ID3D11DeviceChild_Interface.GetPrivateData(Guid*, uint*, void*)" />
    [OverloadResolutionPriority(1)]
    public void GetPrivateData(in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pDataLocal = &pData.GetPinnableReference()) fixed (Guid* guidLocal = &guid)
            this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
    }

    /// <inheritdoc cref="ID3D11DeviceChild_Interface.SetPrivateData(Guid*, uint, void*)" />
    public void SetPrivateData(in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = &pData.GetPinnableReference()) fixed (Guid* guidLocal = &guid)
            this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
    }

    /// <inheritdoc cref="ID3D11DeviceChild_Interface.SetPrivateDataInterface(Guid*, IUnknown*)" />
    [OverloadResolutionPriority(1)]
    public void SetPrivateDataInterface(in Guid guid, [Optional] Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (Guid* guidLocal = &guid)
            this.SetPrivateDataInterface(guidLocal, pData);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.Map(ID3D11Resource*, uint, D3D11_MAP, uint, D3D11_MAPPED_SUBRESOURCE*)" />
    [OverloadResolutionPriority(1)]
    public void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags, out D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        fixed (D3D11_MAPPED_SUBRESOURCE* pMappedResource1 = &pMappedResource)
            this.Map(pResource, Subresource, MapType, MapFlags, pMappedResource1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.Map(ID3D11Resource*, uint, D3D11_MAP, uint, D3D11_MAPPED_SUBRESOURCE*)" />
    public void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags)
        => this.Map(pResource, Subresource, MapType, MapFlags, (D3D11_MAPPED_SUBRESOURCE*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.IASetVertexBuffers(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void IASetVertexBuffers(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, [Optional] ReadOnlySpan<uint> pStrides, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsets3 = &pOffsets.GetPinnableReference()) fixed (uint* pStrides2 = &pStrides.GetPinnableReference())
        {
            if (!(pStrides.IsEmpty || pOffsets.IsEmpty || pStrides.Length == pOffsets.Length))
                throw new ArgumentException();

            this.IASetVertexBuffers(StartSlot, pOffsets.IsEmpty ? (uint)pStrides.Length : (uint)pOffsets.Length, ppVertexBuffers, pStrides2, pOffsets3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.GetData(ID3D11Asynchronous*, void*, uint, uint)" />
    public void GetData(ID3D11Asynchronous_unmanaged* pAsync, [Optional] Span<byte> pData, uint GetDataFlags)
    {
        fixed (byte* pData1 = &pData.GetPinnableReference())
            this.GetData(pAsync, pData1, (uint)pData.Length, GetDataFlags);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.OMSetRenderTargetsAndUnorderedAccessViews(uint, ID3D11RenderTargetView**, ID3D11DepthStencilView*, uint, uint, ID3D11UnorderedAccessView**, uint*)" />
    public void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCounts6 = &pUAVInitialCounts.GetPinnableReference())
            this.OMSetRenderTargetsAndUnorderedAccessViews(NumRTVs, ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)pUAVInitialCounts.Length, ppUnorderedAccessViews, pUAVInitialCounts6);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.OMSetBlendState(ID3D11BlendState*, float*, uint)" />
    [OverloadResolutionPriority(1)]
    public void OMSetBlendState([Optional] ID3D11BlendState_unmanaged* pBlendState, [Optional] ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        fixed (float* BlendFactor1 = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();

            this.OMSetBlendState(pBlendState, BlendFactor1, SampleMask);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.SOSetTargets(uint, ID3D11Buffer**, uint*)" />
    public void SOSetTargets(in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppSOTargets, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
            this.SOSetTargets((uint)pOffsets.Length, ppSOTargets, pOffsets2);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.RSSetViewports(uint, D3D11_VIEWPORT*)" />
    public void RSSetViewports([Optional] ReadOnlySpan<D3D11_VIEWPORT> pViewports)
    {
        fixed (D3D11_VIEWPORT* pViewports1 = &pViewports.GetPinnableReference())
            this.RSSetViewports((uint)pViewports.Length, pViewports1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.RSSetScissorRects(uint, RECT*)" />
    public void RSSetScissorRects([Optional] ReadOnlySpan<RECT> pRects)
    {
        fixed (RECT* pRects1 = &pRects.GetPinnableReference())
            this.RSSetScissorRects((uint)pRects.Length, pRects1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.CSSetUnorderedAccessViews(uint, uint, ID3D11UnorderedAccessView**, uint*)" />
    public void CSSetUnorderedAccessViews(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCounts3 = &pUAVInitialCounts.GetPinnableReference())
            this.CSSetUnorderedAccessViews(StartSlot, (uint)pUAVInitialCounts.Length, ppUnorderedAccessViews, pUAVInitialCounts3);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.PSGetShader(ID3D11PixelShader**, ID3D11ClassInstance***, uint*)" />
    [OverloadResolutionPriority(1)]
    public void PSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged* ppPixelShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances1 = &pNumClassInstances)
            this.PSGetShader(out ppPixelShader, out ppClassInstances, pNumClassInstances1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.PSGetShader(ID3D11PixelShader**, ID3D11ClassInstance***, uint*)" />
    public void PSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged* ppPixelShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances)
        => this.PSGetShader(out ppPixelShader, out ppClassInstances, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.VSGetShader(ID3D11VertexShader**, ID3D11ClassInstance***, uint*)" />
    [OverloadResolutionPriority(1)]
    public void VSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged* ppVertexShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances1 = &pNumClassInstances)
            this.VSGetShader(out ppVertexShader, out ppClassInstances, pNumClassInstances1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.VSGetShader(ID3D11VertexShader**, ID3D11ClassInstance***, uint*)" />
    public void VSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged* ppVertexShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances)
        => this.VSGetShader(out ppVertexShader, out ppClassInstances, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.IAGetVertexBuffers(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void IAGetVertexBuffers(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, [Optional] Span<uint> pStrides, [Optional] Span<uint> pOffsets)
    {
        fixed (uint* pOffsets3 = &pOffsets.GetPinnableReference()) fixed (uint* pStrides2 = &pStrides.GetPinnableReference())
        {
            if (!(pStrides.IsEmpty || pOffsets.IsEmpty || pStrides.Length == pOffsets.Length))
                throw new ArgumentException();

            this.IAGetVertexBuffers(StartSlot, pOffsets.IsEmpty ? (uint)pStrides.Length : (uint)pOffsets.Length, out ppVertexBuffers, pStrides2, pOffsets3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.IAGetIndexBuffer(ID3D11Buffer**, DXGI_FORMAT*, uint*)" />
    [OverloadResolutionPriority(1)]
    public void IAGetIndexBuffer(out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pIndexBuffer, out Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format, out uint Offset)
    {
        fixed (uint* Offset1 = &Offset)
        fixed (DXGI_FORMAT* Format1 = &Format)
            this.IAGetIndexBuffer(out pIndexBuffer, Format1, Offset1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.IAGetIndexBuffer(ID3D11Buffer**, DXGI_FORMAT*, uint*)" />
    public void IAGetIndexBuffer(out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pIndexBuffer)
        => this.IAGetIndexBuffer(out pIndexBuffer, (DXGI_FORMAT*)0, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.GSGetShader(ID3D11GeometryShader**, ID3D11ClassInstance***, uint*)" />
    [OverloadResolutionPriority(1)]
    public void GSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances1 = &pNumClassInstances)
            this.GSGetShader(out ppGeometryShader, out ppClassInstances, pNumClassInstances1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.GSGetShader(ID3D11GeometryShader**, ID3D11ClassInstance***, uint*)" />
    public void GSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances)
        => this.GSGetShader(out ppGeometryShader, out ppClassInstances, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.IAGetPrimitiveTopology(D3D_PRIMITIVE_TOPOLOGY*)" />
    [OverloadResolutionPriority(1)]
    public void IAGetPrimitiveTopology(out Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        fixed (Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology1 = &pTopology)
            this.IAGetPrimitiveTopology(pTopology1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.GetPredication(ID3D11Predicate**, BOOL*)" />
    [OverloadResolutionPriority(1)]
    public void GetPredication(out Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate, out Windows.Win32.Foundation.BOOL pPredicateValue)
    {
        fixed (Windows.Win32.Foundation.BOOL* pPredicateValue1 = &pPredicateValue)
            this.GetPredication(out ppPredicate, pPredicateValue1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.GetPredication(ID3D11Predicate**, BOOL*)" />
    public void GetPredication(out Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate)
        => this.GetPredication(out ppPredicate, (BOOL*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.OMGetBlendState(ID3D11BlendState**, float*, uint*)" />
    [OverloadResolutionPriority(1)]
    public void OMGetBlendState(out Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState, [Optional] Span<float> BlendFactor, out uint pSampleMask)
    {
        fixed (uint* pSampleMask1 = &pSampleMask) fixed (float* BlendFactor1 = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();

            this.OMGetBlendState(out ppBlendState, BlendFactor1, pSampleMask1);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.OMGetBlendState(ID3D11BlendState**, float*, uint*)" />
    public void OMGetBlendState(out Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState, [Optional] Span<float> BlendFactor)
    {
        fixed (float* BlendFactor1 = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();

            this.OMGetBlendState(out ppBlendState, BlendFactor1, null);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.OMGetDepthStencilState(ID3D11DepthStencilState**, uint*)" />
    [OverloadResolutionPriority(1)]
    public void OMGetDepthStencilState(out Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState, out uint pStencilRef)
    {
        fixed (uint* pStencilRef1 = &pStencilRef)
            this.OMGetDepthStencilState(out ppDepthStencilState, pStencilRef1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.OMGetDepthStencilState(ID3D11DepthStencilState**, uint*)" />
    public void OMGetDepthStencilState(out Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState)
        => this.OMGetDepthStencilState(out ppDepthStencilState, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.RSGetViewports(uint*, D3D11_VIEWPORT*)" />
    [OverloadResolutionPriority(1)]
    public void RSGetViewports(ref uint pNumViewports, [Optional] Span<D3D11_VIEWPORT> pViewports)
    {
        fixed (D3D11_VIEWPORT* pViewports1 = &pViewports.GetPinnableReference())
            this.RSGetViewports(ref pNumViewports, pViewports1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.RSGetScissorRects(uint*, RECT*)" />
    [OverloadResolutionPriority(1)]
    public void RSGetScissorRects(ref uint pNumRects, [Optional] Span<RECT> pRects)
    {
        fixed (RECT* pRects1 = &pRects.GetPinnableReference())
            this.RSGetScissorRects(ref pNumRects, pRects1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.HSGetShader(ID3D11HullShader**, ID3D11ClassInstance***, uint*)" />
    [OverloadResolutionPriority(1)]
    public void HSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged* ppHullShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances1 = &pNumClassInstances)
            this.HSGetShader(out ppHullShader, out ppClassInstances, pNumClassInstances1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.HSGetShader(ID3D11HullShader**, ID3D11ClassInstance***, uint*)" />
    public void HSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged* ppHullShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances)
        => this.HSGetShader(out ppHullShader, out ppClassInstances, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.DSGetShader(ID3D11DomainShader**, ID3D11ClassInstance***, uint*)" />
    [OverloadResolutionPriority(1)]
    public void DSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged* ppDomainShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances1 = &pNumClassInstances)
            this.DSGetShader(out ppDomainShader, out ppClassInstances, pNumClassInstances1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.DSGetShader(ID3D11DomainShader**, ID3D11ClassInstance***, uint*)" />
    public void DSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged* ppDomainShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances)
        => this.DSGetShader(out ppDomainShader, out ppClassInstances, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.CSGetShader(ID3D11ComputeShader**, ID3D11ClassInstance***, uint*)" />
    [OverloadResolutionPriority(1)]
    public void CSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged* ppComputeShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstances1 = &pNumClassInstances)
            this.CSGetShader(out ppComputeShader, out ppClassInstances, pNumClassInstances1);
    }

    /// <inheritdoc cref="ID3D11DeviceContext_Interface.CSGetShader(ID3D11ComputeShader**, ID3D11ClassInstance***, uint*)" />
    public void CSGetShader(out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged* ppComputeShader, out Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances)
        => this.CSGetShader(out ppComputeShader, out ppClassInstances, (uint*)0);

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.VSSetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void VSSetConstantBuffers1(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.VSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.HSSetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void HSSetConstantBuffers1(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.HSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.DSSetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void DSSetConstantBuffers1(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.DSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.GSSetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void GSSetConstantBuffers1(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.GSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.PSSetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void PSSetConstantBuffers1(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.PSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.CSSetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void CSSetConstantBuffers1(uint StartSlot, in Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.CSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.VSGetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void VSGetConstantBuffers1(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.VSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.HSGetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void HSGetConstantBuffers1(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.HSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.DSGetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void DSGetConstantBuffers1(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.DSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.GSGetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void GSGetConstantBuffers1(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.GSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.PSGetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void PSGetConstantBuffers1(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.PSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.CSGetConstantBuffers1(uint, uint, ID3D11Buffer**, uint*, uint*)" />
    public void CSGetConstantBuffers1(uint StartSlot, out Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* pNumConstants3 = &pNumConstants.GetPinnableReference()) fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            if (!(pFirstConstant.IsEmpty || pNumConstants.IsEmpty || pFirstConstant.Length == pNumConstants.Length))
                throw new ArgumentException();

            this.CSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants3);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.ClearView(ID3D11View*, float*, RECT*, uint)" />
    public void ClearView(Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pView, in float Color, [Optional] ReadOnlySpan<RECT> pRect)
    {
        fixed (RECT* pRect2 = &pRect.GetPinnableReference())
            this.ClearView(pView, Color, pRect2, (uint)pRect.Length);
    }

    /// <inheritdoc cref="ID3D11DeviceContext1_Interface.DiscardView1(ID3D11View*, RECT*, uint)" />
    public void DiscardView1(Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pResourceView, [Optional] ReadOnlySpan<RECT> pRects)
    {
        fixed (RECT* pRects2 = &pRects.GetPinnableReference())
            this.DiscardView1(pResourceView, pRects2, (uint)pRects.Length);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2_Interface.UpdateTileMappings(ID3D11Resource*, uint, D3D11_TILED_RESOURCE_COORDINATE*, D3D11_TILE_REGION_SIZE*, ID3D11Buffer*, uint, uint*, uint*, uint*, uint)" />
    public void UpdateTileMappings(Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pTiledResource, [Optional] ReadOnlySpan<D3D11_TILED_RESOURCE_COORDINATE> pTiledResourceRegionStartCoordinates, [Optional] ReadOnlySpan<D3D11_TILE_REGION_SIZE> pTiledResourceRegionSizes, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pTilePool, [Optional] ReadOnlySpan<uint> pRangeFlags, [Optional] ReadOnlySpan<uint> pTilePoolStartOffsets, [Optional] ReadOnlySpan<uint> pRangeTileCounts, uint Flags)
    {
        fixed (uint* pRangeTileCounts8 = &pRangeTileCounts.GetPinnableReference()) fixed (uint* pTilePoolStartOffsets7 = &pTilePoolStartOffsets.GetPinnableReference()) fixed (uint* pRangeFlags6 = &pRangeFlags.GetPinnableReference()) fixed (D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizes2 = &pTiledResourceRegionSizes.GetPinnableReference()) fixed (D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinates1 = &pTiledResourceRegionStartCoordinates.GetPinnableReference())
        {
            if (!(pTiledResourceRegionStartCoordinates.IsEmpty || pTiledResourceRegionSizes.IsEmpty || pTiledResourceRegionStartCoordinates.Length == pTiledResourceRegionSizes.Length))
                throw new ArgumentException();

            if (!(pRangeFlags.IsEmpty || pTilePoolStartOffsets.IsEmpty || pRangeFlags.Length == pTilePoolStartOffsets.Length))
                throw new ArgumentException();

            if (!(pRangeFlags.IsEmpty || pRangeTileCounts.IsEmpty || pRangeFlags.Length == pRangeTileCounts.Length))
                throw new ArgumentException();

            this.UpdateTileMappings(pTiledResource, pTiledResourceRegionSizes.IsEmpty ? (uint)pTiledResourceRegionStartCoordinates.Length : (uint)pTiledResourceRegionSizes.Length, pTiledResourceRegionStartCoordinates1, pTiledResourceRegionSizes2, pTilePool, pRangeTileCounts.IsEmpty ? pTilePoolStartOffsets.IsEmpty ? (uint)pRangeFlags.Length : (uint)pTilePoolStartOffsets.Length : (uint)pRangeTileCounts.Length, pRangeFlags6, pTilePoolStartOffsets7, pRangeTileCounts8, Flags);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2_Interface.CopyTileMappings(ID3D11Resource*, D3D11_TILED_RESOURCE_COORDINATE*, ID3D11Resource*, D3D11_TILED_RESOURCE_COORDINATE*, D3D11_TILE_REGION_SIZE*, uint)" />
    [OverloadResolutionPriority(1)]
    public void CopyTileMappings(Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pDestTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pDestRegionStartCoordinate, Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pSourceTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pSourceRegionStartCoordinate, in D3D11_TILE_REGION_SIZE pTileRegionSize, uint Flags)
    {
        fixed (D3D11_TILE_REGION_SIZE* pTileRegionSize1 = &pTileRegionSize)
        fixed (D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinate1 = &pSourceRegionStartCoordinate) fixed (D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinate1 = &pDestRegionStartCoordinate)
            this.CopyTileMappings(pDestTiledResource, pDestRegionStartCoordinate1, pSourceTiledResource, pSourceRegionStartCoordinate1, pTileRegionSize1, Flags);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2_Interface.CopyTiles(ID3D11Resource*, D3D11_TILED_RESOURCE_COORDINATE*, D3D11_TILE_REGION_SIZE*, ID3D11Buffer*, ulong, uint)" />
    [OverloadResolutionPriority(1)]
    public void CopyTiles(Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pTileRegionStartCoordinate, in D3D11_TILE_REGION_SIZE pTileRegionSize, Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pBuffer, ulong BufferStartOffsetInBytes, uint Flags)
    {
        fixed (D3D11_TILE_REGION_SIZE* pTileRegionSize1 = &pTileRegionSize) fixed (D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinate1 = &pTileRegionStartCoordinate)
            this.CopyTiles(pTiledResource, pTileRegionStartCoordinate1, pTileRegionSize1, pBuffer, BufferStartOffsetInBytes, Flags);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2_Interface.UpdateTiles(ID3D11Resource*, D3D11_TILED_RESOURCE_COORDINATE*, D3D11_TILE_REGION_SIZE*, void*, uint)" />
    [OverloadResolutionPriority(1)]
    public void UpdateTiles(Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pDestTiledResource, in D3D11_TILED_RESOURCE_COORDINATE pDestTileRegionStartCoordinate, in D3D11_TILE_REGION_SIZE pDestTileRegionSize, void* pSourceTileData, uint Flags)
    {
        fixed (D3D11_TILE_REGION_SIZE* pDestTileRegionSize1 = &pDestTileRegionSize) fixed (D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinate1 = &pDestTileRegionStartCoordinate)
            this.UpdateTiles(pDestTiledResource, pDestTileRegionStartCoordinate1, pDestTileRegionSize1, pSourceTileData, Flags);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2_Interface.SetMarkerInt(PCWSTR, int)" />
    [OverloadResolutionPriority(1)]
    public void SetMarkerInt(string pLabel, int Data)
    {
        fixed (char* ppLabel = pLabel)
            this.SetMarkerInt(ppLabel, Data);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2_Interface.BeginEventInt(PCWSTR, int)" />
    [OverloadResolutionPriority(1)]
    public void BeginEventInt(string pLabel, int Data)
    {
        fixed (char* ppLabel = pLabel)
            this.BeginEventInt(ppLabel, Data);
    }

    public HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        Guid iid = typeof(T).GUID;
        void* pv;
        HRESULT hr = QueryInterface(&iid, &pv);
        ppv = hr.Succeeded ? (T*)pv : null;
        return hr;
    }

    public static readonly Guid IID_Guid = new(0x420D5B32, 0xB90C, 0x4DA4, 0xBE, 0xF0, 0x35, 0x9F, 0x6A, 0x24, 0xA8, 0x3A);

}
