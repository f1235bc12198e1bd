using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DeviceContext1_Extensions
{
    public static unsafe void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* local_pData = &pData.GetPinnableReference())
        {
            fixed (Guid* local_guid = &guid)
            {
                @this.GetPrivateData(local_guid, ref pDataSize, local_pData);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (byte* local_pData = &pData.GetPinnableReference())
        {
            fixed (Guid* local_guid = &guid)
            {
                @this.SetPrivateData(local_guid, (uint)pData.Length, local_pData);
            }
        }
    }

    public static unsafe void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* local_guid = &guid)
        {
            @this.SetPrivateDataInterface(local_guid, pData);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void VSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.VSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void PSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.PSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void PSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader pPixelShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.PSSetShader(pPixelShader, ppClassInstances, (uint)(ppClassInstances == null ? 0 : ppClassInstances.Length));
    }

    [OverloadResolutionPriority(1)]
    public static void PSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.PSSetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void VSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader pVertexShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.VSSetShader(pVertexShader, ppClassInstances, (uint)(ppClassInstances == null ? 0 : ppClassInstances.Length));
    }

    public static unsafe void Map(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pResource, uint Subresource, Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, out Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* local_pMappedResource = &pMappedResource)
        {
            @this.Map(pResource, Subresource, MapType, MapFlags, local_pMappedResource);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void Map(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pResource, uint Subresource, Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags)
    {
        @this.Map(pResource, Subresource, MapType, MapFlags, null);
    }

    [OverloadResolutionPriority(1)]
    public static void PSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.PSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void IASetVertexBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppVertexBuffers, [Optional] ReadOnlySpan<uint> pStrides, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* local_pOffsets = &pOffsets.GetPinnableReference())
        {
            fixed (uint* local_pStrides = &pStrides.GetPinnableReference())
            {
                if (ppVertexBuffers is not null && !pStrides.IsEmpty)
                {
                    if ((ppVertexBuffers is null ? 0 : ppVertexBuffers.Length) != pStrides.Length)
                        throw new ArgumentException();
                }
                if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
                {
                    if ((ppVertexBuffers is null ? 0 : ppVertexBuffers.Length) != pOffsets.Length)
                        throw new ArgumentException();
                }
                @this.IASetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? (pStrides.IsEmpty ? ppVertexBuffers is null ? 0 : ppVertexBuffers.Length : pStrides.Length) : pOffsets.Length), ppVertexBuffers, local_pStrides, local_pOffsets);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.GSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void GSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader pShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.GSSetShader(pShader, ppClassInstances, (uint)(ppClassInstances == null ? 0 : ppClassInstances.Length));
    }

    [OverloadResolutionPriority(1)]
    public static void VSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.VSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void VSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.VSSetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void GetData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous pAsync, [Optional] Span<byte> pData, uint GetDataFlags)
    {
        fixed (byte* local_pData = &pData.GetPinnableReference())
        {
            @this.GetData(pAsync, local_pData, (uint)pData.Length, GetDataFlags);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.GSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void GSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.GSSetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void OMSetRenderTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView pDepthStencilView)
    {
        @this.OMSetRenderTargets((uint)(ppRenderTargetViews == null ? 0 : ppRenderTargetViews.Length), ppRenderTargetViews, pDepthStencilView);
    }

    public static unsafe void OMSetRenderTargetsAndUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView? pDepthStencilView, uint UAVStartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* local_pUAVInitialCounts = &pUAVInitialCounts.GetPinnableReference())
        {
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                if ((ppUnorderedAccessViews is null ? 0 : ppUnorderedAccessViews.Length) != pUAVInitialCounts.Length)
                    throw new ArgumentException();
            }
            @this.OMSetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews == null ? 0 : ppRenderTargetViews.Length), ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)(pUAVInitialCounts.IsEmpty ? (ppUnorderedAccessViews is null ? 0 : ppUnorderedAccessViews.Length) : pUAVInitialCounts.Length), ppUnorderedAccessViews, local_pUAVInitialCounts);
        }
    }

    public static unsafe void OMSetBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11BlendState pBlendState, [Optional] ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        fixed (float* local_BlendFactor = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();
            @this.OMSetBlendState(pBlendState, local_BlendFactor, SampleMask);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SOSetTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppSOTargets, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        fixed (uint* local_pOffsets = &pOffsets.GetPinnableReference())
        {
            if (ppSOTargets is not null && !pOffsets.IsEmpty)
            {
                if ((ppSOTargets is null ? 0 : ppSOTargets.Length) != pOffsets.Length)
                    throw new ArgumentException();
            }
            @this.SOSetTargets((uint)(pOffsets.IsEmpty ? (ppSOTargets is null ? 0 : ppSOTargets.Length) : pOffsets.Length), ppSOTargets, local_pOffsets);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void RSSetViewports(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] ReadOnlySpan<Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT> pViewports)
    {
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* local_pViewports = &pViewports.GetPinnableReference())
        {
            @this.RSSetViewports((uint)pViewports.Length, local_pViewports);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void RSSetScissorRects(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] ReadOnlySpan<Windows.Win32.Foundation.RECT> pRects)
    {
        fixed (Windows.Win32.Foundation.RECT* local_pRects = &pRects.GetPinnableReference())
        {
            @this.RSSetScissorRects((uint)pRects.Length, local_pRects);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void HSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.HSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void HSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11HullShader pHullShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.HSSetShader(pHullShader, ppClassInstances, (uint)(ppClassInstances == null ? 0 : ppClassInstances.Length));
    }

    [OverloadResolutionPriority(1)]
    public static void HSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.HSSetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void HSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.HSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void DSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.DSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void DSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader pDomainShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.DSSetShader(pDomainShader, ppClassInstances, (uint)(ppClassInstances == null ? 0 : ppClassInstances.Length));
    }

    [OverloadResolutionPriority(1)]
    public static void DSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.DSSetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void DSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.DSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void CSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.CSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CSSetUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        fixed (uint* local_pUAVInitialCounts = &pUAVInitialCounts.GetPinnableReference())
        {
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                if ((ppUnorderedAccessViews is null ? 0 : ppUnorderedAccessViews.Length) != pUAVInitialCounts.Length)
                    throw new ArgumentException();
            }
            @this.CSSetUnorderedAccessViews(StartSlot, (uint)(pUAVInitialCounts.IsEmpty ? (ppUnorderedAccessViews is null ? 0 : ppUnorderedAccessViews.Length) : pUAVInitialCounts.Length), ppUnorderedAccessViews, local_pUAVInitialCounts);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void CSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader pComputeShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.CSSetShader(pComputeShader, ppClassInstances, (uint)(ppClassInstances == null ? 0 : ppClassInstances.Length));
    }

    [OverloadResolutionPriority(1)]
    public static void CSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.CSSetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void CSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.CSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void VSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.VSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void PSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.PSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    public static unsafe void PSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader? ppPixelShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* local_pNumClassInstances = &pNumClassInstances)
        {
            @this.PSGetShader(out ppPixelShader, ppClassInstances, local_pNumClassInstances);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void PSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader? ppPixelShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.PSGetShader(out ppPixelShader, ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public static void PSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.PSGetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    public static unsafe void VSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader? ppVertexShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* local_pNumClassInstances = &pNumClassInstances)
        {
            @this.VSGetShader(out ppVertexShader, ppClassInstances, local_pNumClassInstances);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void VSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader? ppVertexShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.VSGetShader(out ppVertexShader, ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public static void PSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.PSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void IAGetVertexBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppVertexBuffers, [Optional] Span<uint> pStrides, [Optional] Span<uint> pOffsets)
    {
        fixed (uint* local_pOffsets = &pOffsets.GetPinnableReference())
        {
            fixed (uint* local_pStrides = &pStrides.GetPinnableReference())
            {
                if (ppVertexBuffers is not null && !pStrides.IsEmpty)
                {
                    if ((ppVertexBuffers is null ? 0 : ppVertexBuffers.Length) != pStrides.Length)
                        throw new ArgumentException();
                }
                if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
                {
                    if ((ppVertexBuffers is null ? 0 : ppVertexBuffers.Length) != pOffsets.Length)
                        throw new ArgumentException();
                }
                @this.IAGetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? (pStrides.IsEmpty ? ppVertexBuffers is null ? 0 : ppVertexBuffers.Length : pStrides.Length) : pOffsets.Length), ppVertexBuffers, local_pStrides, local_pOffsets);
            }
        }
    }

    public static unsafe void IAGetIndexBuffer(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this)
    {
        @this.IAGetIndexBuffer(null, null, null);
    }

    [OverloadResolutionPriority(1)]
    public static void GSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.GSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    public static unsafe void GSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader? ppGeometryShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* local_pNumClassInstances = &pNumClassInstances)
        {
            @this.GSGetShader(out ppGeometryShader, ppClassInstances, local_pNumClassInstances);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void GSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader? ppGeometryShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.GSGetShader(out ppGeometryShader, ppClassInstances, null);
    }

    public static unsafe void IAGetPrimitiveTopology(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        fixed (Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* local_pTopology = &pTopology)
        {
            @this.IAGetPrimitiveTopology(local_pTopology);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void VSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.VSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void VSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.VSGetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    public static unsafe void GetPredication(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this)
    {
        @this.GetPredication(null, null);
    }

    [OverloadResolutionPriority(1)]
    public static void GSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.GSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void GSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.GSGetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    public static unsafe void OMGetRenderTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews)
    {
        @this.OMGetRenderTargets((uint)(ppRenderTargetViews == null ? 0 : ppRenderTargetViews.Length), ppRenderTargetViews, null);
    }

    public static unsafe void OMGetRenderTargetsAndUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews, uint UAVStartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews)
    {
        @this.OMGetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews == null ? 0 : ppRenderTargetViews.Length), ppRenderTargetViews, default, UAVStartSlot, (uint)(ppUnorderedAccessViews == null ? 0 : ppUnorderedAccessViews.Length), ppUnorderedAccessViews);
    }

    public static unsafe void OMGetBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Span<float> BlendFactor)
    {
        fixed (float* local_BlendFactor = &BlendFactor.GetPinnableReference())
        {
            if (BlendFactor.Length < 4)
                throw new ArgumentException();
            @this.OMGetBlendState(null, local_BlendFactor, null);
        }
    }

    public static unsafe void OMGetDepthStencilState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this)
    {
        @this.OMGetDepthStencilState(null, null);
    }

    [OverloadResolutionPriority(1)]
    public static void SOGetTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppSOTargets)
    {
        @this.SOGetTargets((uint)(ppSOTargets == null ? 0 : ppSOTargets.Length), ppSOTargets);
    }

    public static unsafe void RSGetViewports(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, ref uint pNumViewports, [Optional] Span<Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT> pViewports)
    {
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* local_pViewports = &pViewports.GetPinnableReference())
        {
            @this.RSGetViewports(ref pNumViewports, local_pViewports);
        }
    }

    public static unsafe void RSGetScissorRects(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, ref uint pNumRects, [Optional] Span<Windows.Win32.Foundation.RECT> pRects)
    {
        fixed (Windows.Win32.Foundation.RECT* local_pRects = &pRects.GetPinnableReference())
        {
            @this.RSGetScissorRects(ref pNumRects, local_pRects);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void HSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.HSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    public static unsafe void HSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader? ppHullShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* local_pNumClassInstances = &pNumClassInstances)
        {
            @this.HSGetShader(out ppHullShader, ppClassInstances, local_pNumClassInstances);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void HSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader? ppHullShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.HSGetShader(out ppHullShader, ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public static void HSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.HSGetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void HSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.HSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void DSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.DSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    public static unsafe void DSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader? ppDomainShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* local_pNumClassInstances = &pNumClassInstances)
        {
            @this.DSGetShader(out ppDomainShader, ppClassInstances, local_pNumClassInstances);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void DSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader? ppDomainShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.DSGetShader(out ppDomainShader, ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public static void DSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.DSGetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void DSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.DSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static void CSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        @this.CSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews == null ? 0 : ppShaderResourceViews.Length), ppShaderResourceViews);
    }

    [OverloadResolutionPriority(1)]
    public static void CSGetUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews)
    {
        @this.CSGetUnorderedAccessViews(StartSlot, (uint)(ppUnorderedAccessViews == null ? 0 : ppUnorderedAccessViews.Length), ppUnorderedAccessViews);
    }

    public static unsafe void CSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader? ppComputeShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        fixed (uint* local_pNumClassInstances = &pNumClassInstances)
        {
            @this.CSGetShader(out ppComputeShader, ppClassInstances, local_pNumClassInstances);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader? ppComputeShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        @this.CSGetShader(out ppComputeShader, ppClassInstances, null);
    }

    [OverloadResolutionPriority(1)]
    public static void CSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        @this.CSGetSamplers(StartSlot, (uint)(ppSamplers == null ? 0 : ppSamplers.Length), ppSamplers);
    }

    [OverloadResolutionPriority(1)]
    public static void CSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.CSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers == null ? 0 : ppConstantBuffers.Length), ppConstantBuffers);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void FinishCommandList(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Foundation.BOOL RestoreDeferredContextState)
    {
        @this.FinishCommandList(RestoreDeferredContextState, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void VSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.VSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void HSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.HSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void DSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.DSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void GSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.GSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void PSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.PSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.CSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void VSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.VSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void HSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.HSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void DSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.DSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void GSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.GSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void PSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.PSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void CSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        fixed (uint* local_pNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* local_pFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pFirstConstant.Length)
                        throw new ArgumentException();
                }
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers is null ? 0 : ppConstantBuffers.Length) != pNumConstants.Length)
                        throw new ArgumentException();
                }
                @this.CSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? ppConstantBuffers is null ? 0 : ppConstantBuffers.Length : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, local_pFirstConstant, local_pNumConstants);
            }
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void SwapDeviceContextState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState pState)
    {
        @this.SwapDeviceContextState(pState, null);
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void ClearView(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Graphics.Direct3D11.ID3D11View pView, float[] Color, [Optional] ReadOnlySpan<Windows.Win32.Foundation.RECT> pRect)
    {
        fixed (Windows.Win32.Foundation.RECT* local_pRect = &pRect.GetPinnableReference())
        {
            @this.ClearView(pView, Color, local_pRect, (uint)pRect.Length);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void DiscardView1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext1 @this, Windows.Win32.Graphics.Direct3D11.ID3D11View pResourceView, [Optional] ReadOnlySpan<Windows.Win32.Foundation.RECT> pRects)
    {
        fixed (Windows.Win32.Foundation.RECT* local_pRects = &pRects.GetPinnableReference())
        {
            @this.DiscardView1(pResourceView, local_pRects, (uint)pRects.Length);
        }
    }
}
