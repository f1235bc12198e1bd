using System;
using System.CodeDom.Compiler;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D11;

namespace Windows.Win32;

/// <summary>
/// Defines convenience methods that allow you to use natural <see langword="ref"/> syntax instead of pointers.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DeviceContext_Extensions
{
    /// <summary>
    /// <inheritdoc cref="ID3D11DeviceContext.GetPrivateData" path="/summary"/>
    /// </summary>
    public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, in global::System.Guid guid, ref uint pDataSize, [Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = &pData.GetPinnableReference())
        fixed (global::System.Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.SetPrivateData" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, in global::System.Guid guid, [Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = &pData.GetPinnableReference())
        fixed (global::System.Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.SetPrivateDataInterface" path="/summary"/>
    public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, in global::System.Guid guid, [Optional] object pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSSetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSSetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.VSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSSetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSSetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.PSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSSetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSSetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader? pPixelShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.PSSetShader(pPixelShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSSetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSSetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.PSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSSetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSSetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader? pVertexShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.VSSetShader(pVertexShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext.Map(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource?, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE*)" path="/summary"/>
    public static unsafe void Map(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource? pResource, uint Subresource, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, out global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* pMappedResourceLocal = &pMappedResource)
        {
            @this.Map(pResource, Subresource, MapType, MapFlags, pMappedResourceLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.Map(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource?, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE*)" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void Map(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource? pResource, uint Subresource, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags)
    {
        @this.Map(pResource, Subresource, MapType, MapFlags, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSSetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSSetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.PSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.IASetVertexBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void IASetVertexBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppVertexBuffers, [Optional] global::System.ReadOnlySpan<uint> pStrides, [Optional] global::System.ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsetsLocal = &pOffsets.GetPinnableReference())
        fixed (uint* pStridesLocal = &pStrides.GetPinnableReference())
        {

            if (ppVertexBuffers is not null && !pStrides.IsEmpty)
            {
                if ((ppVertexBuffers?.Length ?? 0) != pStrides.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }
            if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
            {
                if ((ppVertexBuffers?.Length ?? 0) != pOffsets.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            @this.IASetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? pStrides.IsEmpty ? ppVertexBuffers?.Length ?? 0 : pStrides.Length : pOffsets.Length), ppVertexBuffers, pStridesLocal, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSSetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSSetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.GSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSSetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSSetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader? pShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.GSSetShader(pShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSSetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSSetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.VSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSSetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSSetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.VSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GetData(global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous?, void*, uint, uint)" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void GetData(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous? pAsync, [Optional] global::System.Span<byte> pData, uint GetDataFlags)
    {
        fixed (byte* pDataLocal = &pData.GetPinnableReference())
        { @this.GetData(pAsync, pDataLocal, (uint)pData.Length, GetDataFlags); }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSSetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSSetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.GSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSSetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSSetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.GSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMSetRenderTargets" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void OMSetRenderTargets(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView?[] ppRenderTargetViews, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView? pDepthStencilView)
    {
        @this.OMSetRenderTargets((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, pDepthStencilView);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMSetRenderTargetsAndUnorderedAccessViews" path="/summary"/>
    public static unsafe void OMSetRenderTargetsAndUnorderedAccessViews(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView?[] ppRenderTargetViews, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView? pDepthStencilView, uint UAVStartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView?[] ppUnorderedAccessViews, [Optional] global::System.ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCountsLocal = &pUAVInitialCounts.GetPinnableReference())
        {
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                if ((ppUnorderedAccessViews?.Length ?? 0) != pUAVInitialCounts.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }
            @this.OMSetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)(pUAVInitialCounts.IsEmpty ? ppUnorderedAccessViews?.Length ?? 0 : pUAVInitialCounts.Length), ppUnorderedAccessViews, pUAVInitialCountsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMSetBlendState" path="/summary"/>
    public static unsafe void OMSetBlendState(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState? pBlendState, [Optional] global::System.ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        fixed (float* BlendFactorLocal = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
            {
                throw new global::System.ArgumentException();
            }

            @this.OMSetBlendState(pBlendState, BlendFactorLocal, SampleMask);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.SOSetTargets" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void SOSetTargets(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppSOTargets, [Optional] global::System.ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* pOffsetsLocal = &pOffsets.GetPinnableReference())
        {
            if (ppSOTargets is not null && !pOffsets.IsEmpty)
            {
                if ((ppSOTargets?.Length ?? 0) != pOffsets.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }
            @this.SOSetTargets((uint)(pOffsets.IsEmpty ? ppSOTargets?.Length ?? 0 : pOffsets.Length), ppSOTargets, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSSetViewports" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void RSSetViewports(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT> pViewports)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewportsLocal = &pViewports.GetPinnableReference())
        { @this.RSSetViewports((uint)pViewports.Length, pViewportsLocal); }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSSetScissorRects" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void RSSetScissorRects(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::System.ReadOnlySpan<global::Windows.Win32.Foundation.RECT> pRects)
    {
        fixed (global::Windows.Win32.Foundation.RECT* pRectsLocal = &pRects.GetPinnableReference())
        { @this.RSSetScissorRects((uint)pRects.Length, pRectsLocal); }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSSetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSSetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.HSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSSetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSSetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader? pHullShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.HSSetShader(pHullShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSSetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSSetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.HSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSSetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSSetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.HSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSSetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSSetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.DSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSSetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSSetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader? pDomainShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.DSSetShader(pDomainShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSSetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSSetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.DSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSSetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSSetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.DSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSSetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSSetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.CSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSSetUnorderedAccessViews" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void CSSetUnorderedAccessViews(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView?[] ppUnorderedAccessViews, [Optional] global::System.ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* pUAVInitialCountsLocal = &pUAVInitialCounts.GetPinnableReference())
        {
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                if ((ppUnorderedAccessViews?.Length ?? 0) != pUAVInitialCounts.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }
            @this.CSSetUnorderedAccessViews(StartSlot, (uint)(pUAVInitialCounts.IsEmpty ? ppUnorderedAccessViews?.Length ?? 0 : pUAVInitialCounts.Length), ppUnorderedAccessViews, pUAVInitialCountsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSSetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSSetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader? pComputeShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.CSSetShader(pComputeShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSSetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSSetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.CSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSSetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSSetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.CSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSGetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.VSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSGetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.PSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetShader" path="/summary"/>
    public static unsafe void PSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader? ppPixelShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            @this.PSGetShader(out ppPixelShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void PSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader? ppPixelShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.PSGetShader(out ppPixelShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSGetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.PSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetShader" path="/summary"/>
    public static unsafe void VSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader? ppVertexShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            @this.VSGetShader(out ppVertexShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void VSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader? ppVertexShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.VSGetShader(out ppVertexShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.PSGetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void PSGetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.PSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetVertexBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void IAGetVertexBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppVertexBuffers, [Optional] global::System.Span<uint> pStrides, [Optional] global::System.Span<uint> pOffsets)
    {
        fixed (uint* pOffsetsLocal = &pOffsets.GetPinnableReference())
        fixed (uint* pStridesLocal = &pStrides.GetPinnableReference())
        {

            if (ppVertexBuffers is not null && !pStrides.IsEmpty)
            {
                if ((ppVertexBuffers?.Length ?? 0) != pStrides.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }
            if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
            {
                if ((ppVertexBuffers?.Length ?? 0) != pOffsets.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }
            @this.IAGetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? pStrides.IsEmpty ? ppVertexBuffers?.Length ?? 0 : pStrides.Length : pOffsets.Length), ppVertexBuffers, pStridesLocal, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetIndexBuffer" path="/summary"/>
    public static unsafe void IAGetIndexBuffer(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this)
    {
        @this.IAGetIndexBuffer(null, null, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSGetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.GSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetShader" path="/summary"/>
    public static unsafe void GSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader? ppGeometryShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            @this.GSGetShader(out ppGeometryShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void GSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader? ppGeometryShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.GSGetShader(out ppGeometryShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.IAGetPrimitiveTopology" path="/summary"/>
    public static unsafe void IAGetPrimitiveTopology(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopologyLocal = &pTopology)
        {
            @this.IAGetPrimitiveTopology(pTopologyLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSGetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.VSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.VSGetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void VSGetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.VSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GetPredication" path="/summary"/>
    public static unsafe void GetPredication(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this)
    {
        @this.GetPredication(null, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSGetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.GSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.GSGetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void GSGetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.GSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetRenderTargets" path="/summary"/>
    public static unsafe void OMGetRenderTargets(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView?[] ppRenderTargetViews)
    {
        @this.OMGetRenderTargets((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetRenderTargetsAndUnorderedAccessViews" path="/summary"/>
    public static unsafe void OMGetRenderTargetsAndUnorderedAccessViews(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView?[] ppRenderTargetViews, uint UAVStartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView?[] ppUnorderedAccessViews)
    {
        @this.OMGetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, null, UAVStartSlot, (uint)(ppUnorderedAccessViews?.Length ?? 0), ppUnorderedAccessViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetBlendState" path="/summary"/>
    public static unsafe void OMGetBlendState(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::System.Span<float> BlendFactor)
    {
        fixed (float* BlendFactorLocal = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
            {
                throw new global::System.ArgumentException();
            }

            @this.OMGetBlendState(null, BlendFactorLocal, null);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.OMGetDepthStencilState" path="/summary"/>
    public static unsafe void OMGetDepthStencilState(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this)
    {
        @this.OMGetDepthStencilState(null, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.SOGetTargets" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void SOGetTargets(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppSOTargets)
    {
        @this.SOGetTargets((uint)(ppSOTargets?.Length ?? 0), ppSOTargets);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSGetViewports" path="/summary"/>
    public static unsafe void RSGetViewports(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, ref uint pNumViewports, [Optional] global::System.Span<global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT> pViewports)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewportsLocal = &pViewports.GetPinnableReference())
        { @this.RSGetViewports(ref pNumViewports, pViewportsLocal); }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.RSGetScissorRects" path="/summary"/>
    public static unsafe void RSGetScissorRects(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, ref uint pNumRects, [Optional] global::System.Span<global::Windows.Win32.Foundation.RECT> pRects)
    {
        fixed (global::Windows.Win32.Foundation.RECT* pRectsLocal = &pRects.GetPinnableReference())
        { @this.RSGetScissorRects(ref pNumRects, pRectsLocal); }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSGetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.HSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetShader" path="/summary"/>
    public static unsafe void HSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader? ppHullShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            @this.HSGetShader(out ppHullShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void HSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader? ppHullShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.HSGetShader(out ppHullShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSGetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.HSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.HSGetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void HSGetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.HSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSGetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.DSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetShader" path="/summary"/>
    public static unsafe void DSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader? ppDomainShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            @this.DSGetShader(out ppDomainShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void DSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader? ppDomainShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.DSGetShader(out ppDomainShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSGetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.DSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.DSGetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void DSGetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.DSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetShaderResources" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSGetShaderResources(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView?[] ppShaderResourceViews)
    {
        @this.CSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetUnorderedAccessViews" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSGetUnorderedAccessViews(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView?[] ppUnorderedAccessViews)
    {
        @this.CSGetUnorderedAccessViews(StartSlot, (uint)(ppUnorderedAccessViews?.Length ?? 0), ppUnorderedAccessViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetShader" path="/summary"/>
    public static unsafe void CSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader? ppComputeShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            @this.CSGetShader(out ppComputeShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetShader" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void CSGetShader(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader? ppComputeShader, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance?[] ppClassInstances)
    {
        @this.CSGetShader(out ppComputeShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetSamplers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSGetSamplers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState?[] ppSamplers)
    {
        @this.CSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.CSGetConstantBuffers" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static void CSGetConstantBuffers(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, uint StartSlot, [Optional] global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer?[] ppConstantBuffers)
    {
        @this.CSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext.FinishCommandList" path="/summary"/>
    [OverloadResolutionPriority(1)]
    public static unsafe void FinishCommandList(this global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext @this, global::Windows.Win32.Foundation.BOOL RestoreDeferredContextState)
    {
        @this.FinishCommandList(RestoreDeferredContextState, null);
    }
}
