/*
 * Extension methods on ID3D11DeviceContext3 that take managed arguments (arrays, spans, in/out/ref
 * values, strings and a SafeHandle), turn them into the pointer-and-count form the interface
 * methods expect, and forward each call. Array and span parameters are pinned with fixed
 * statements. Counts come from their lengths. Where several arrays or spans describe the same
 * items, their lengths are compared first and an ArgumentException is thrown on a mismatch.
 * Optional output pointers the caller does not want are passed as null. The methods share no state
 * and need no particular call order; each one is a single pass-through for the context it is
 * called on.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Provides extension methods to ease in the use of native code and the Windows API.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DeviceContext3_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceContext::GetPrivateData"/>
    public static unsafe void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, in global::System.Guid guid, ref uint pDataSize, [Optional] global::System.Span<byte> pData)
    {
        // Pins the byte span; an empty or default span yields a null pointer, because
        // GetPinnableReference returns a null reference for an empty span. The size travels
        // separately through pDataSize.
        fixed (byte* pDataLocal = &pData.GetPinnableReference())
        {
            // An in parameter is a reference, so taking its address needs fixed to keep the Guid
            // from moving while the interface reads it.
            fixed (global::System.Guid* guidLocal = &guid)
            {
                // pDataSize is passed by reference unchanged and is not compared with pData.Length
                // here, so the caller keeps the declared size and the span length consistent. For
                // example, a 4-byte span with pDataSize 64 is forwarded exactly as given.
                @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::SetPrivateData"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, in global::System.Guid guid, [Optional] global::System.ReadOnlySpan<byte> pData)
    {
        // The size comes from the span rather than from a separate argument, so the pointer and
        // length always agree. A 12-byte span sends size 12; an empty span sends size 0 with a
        // null pointer.
        fixed (byte* pDataLocal = &pData.GetPinnableReference())
        {
            fixed (global::System.Guid* guidLocal = &guid)
            {
                // The cast from int Length to uint is lossless because span lengths are never
                // negative.
                @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::SetPrivateDataInterface"/>
    public static unsafe void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, in global::System.Guid guid, [Optional] object pData)
    {
        // Only the Guid needs pinning here; the object argument is handed to the interface method
        // as a managed reference.
        fixed (global::System.Guid* guidLocal = &guid)
        {
            // A null pData is forwarded as is, since the parameter is optional.
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSSetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // The slot count is the array length, or 0 when the array is null. For StartSlot 2 and
        // three buffers the call receives (2, 3, array), describing slots 2, 3 and 4.
        @this.VSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSSetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // Same count rule as the other slot setters: three views at StartSlot 0 become count 3; a
        // null array becomes count 0 with a null array.
        @this.PSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSSetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader pPixelShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // Here the count comes after the array in the argument list, matching the interface's
        // parameter order for shader setters. A null class-instance array gives count 0 while the
        // shader itself may still be set.
        @this.PSSetShader(pPixelShader, ppClassInstances, (uint)(ppClassInstances != null ? ppClassInstances.Length : 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSSetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // Sampler count is derived from the array; an empty array and a null array both give count
        // 0.
        @this.PSSetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSSetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader pVertexShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // Vertex-shader setter with the same count rule as the pixel-shader one; passing a null
        // shader and null array gives (null, null, 0).
        @this.VSSetShader(pVertexShader, ppClassInstances, (uint)(ppClassInstances != null ? ppClassInstances.Length : 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext::Map"/>
    public static unsafe void Map(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pResource, uint Subresource, Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, out Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        // Pinning the out parameter lets the interface write the mapped-subresource description
        // straight into the caller's variable.
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* pMappedResourceLocal = &pMappedResource)
        {
            // Because the struct is an out parameter, the caller sees whatever the interface
            // wrote; this wrapper does not inspect or reset it.
            @this.Map(pResource, Subresource, MapType, MapFlags, pMappedResourceLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::Map"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void Map(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pResource, uint Subresource, Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags)
    {
        // This overload passes null for the mapped-subresource pointer, so no mapping description
        // is returned to the caller.
        @this.Map(pResource, Subresource, MapType, MapFlags, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSSetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        @this.PSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::IASetVertexBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void IASetVertexBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppVertexBuffers, [Optional] global::System.ReadOnlySpan<uint> pStrides, [Optional] global::System.ReadOnlySpan<uint> pOffsets)
    {
        // Offsets and strides are pinned before any validation; an empty span pins to a null
        // pointer, which is what gets passed when that argument is omitted.
        fixed (uint* pOffsetsLocal = &pOffsets.GetPinnableReference())
        {
            fixed (uint* pStridesLocal = &pStrides.GetPinnableReference())
            {
                // The stride check runs only when both a buffer array and a non-empty stride span
                // are given; a null buffer array or an empty stride span skips it.
                if (ppVertexBuffers is not null && !pStrides.IsEmpty)
                {
                    // Both lengths are widened to the same unsigned type before comparing; since
                    // lengths are never negative this matches a plain int comparison. Three
                    // buffers with two strides fail here.
                    if ((nuint)(uint)(ppVertexBuffers != null ? ppVertexBuffers.Length : 0) != (nuint)(uint)pStrides.Length)
                    {
                        // Throws before the interface is called, so the context state is left
                        // untouched on a length mismatch.
                        throw new global::System.ArgumentException();
                    }
                }

                // Same pairing rule for offsets: checked against the buffer array only when both
                // are present.
                if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
                {
                    if ((nuint)(uint)(ppVertexBuffers != null ? ppVertexBuffers.Length : 0) != (nuint)(uint)pOffsets.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count is picked from the first non-empty source: offsets, then strides, then
                // the buffer array, then 0. With three buffers, three strides and no offsets the
                // count is 3 taken from strides. With a null buffer array and four offsets no
                // check runs and the count is 4.
                @this.IASetVertexBuffers(StartSlot, (uint)(uint)(pOffsets.IsEmpty ? pStrides.IsEmpty ? ppVertexBuffers != null ? ppVertexBuffers.Length : 0 : pStrides.Length : pOffsets.Length), ppVertexBuffers, pStridesLocal, pOffsetsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSSetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // Geometry-stage constant buffers use the array length as the count, 0 for null.
        @this.GSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSSetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader pShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // Geometry-shader setter; the class-instance count is the array length and comes last.
        @this.GSSetShader(pShader, ppClassInstances, (uint)(ppClassInstances != null ? ppClassInstances.Length : 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSSetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // Vertex-stage shader-resource views; the count is the array length or 0.
        @this.VSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSSetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // Vertex-stage samplers; the count is the array length or 0.
        @this.VSSetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GetData"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous pAsync, [Optional] global::System.Span<byte> pData, uint GetDataFlags)
    {
        // An empty output span pins to a null pointer and a size of 0 is sent with it.
        fixed (byte* pDataLocal = &pData.GetPinnableReference())
        {
            // The data size is the span length in bytes. For an 8-byte span the interface receives
            // size 8. GetDataFlags is passed through unchanged.
            @this.GetData(pAsync, pDataLocal, (uint)pData.Length, GetDataFlags);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSSetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // Geometry-stage shader-resource views; the count is derived from the array.
        @this.GSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSSetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // Geometry-stage samplers; the count is derived from the array.
        @this.GSSetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMSetRenderTargets"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void OMSetRenderTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView pDepthStencilView)
    {
        // The render-target count is the array length; the depth-stencil view is passed separately
        // and may be null. A null array with a depth view gives (0, null, view).
        @this.OMSetRenderTargets((uint)(ppRenderTargetViews != null ? ppRenderTargetViews.Length : 0), ppRenderTargetViews, pDepthStencilView);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMSetRenderTargetsAndUnorderedAccessViews"/>
    public static unsafe void OMSetRenderTargetsAndUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView pDepthStencilView, uint UAVStartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews, [Optional] global::System.ReadOnlySpan<uint> pUAVInitialCounts)
    {
        // Only the initial-counts span needs pinning; the two view arrays are passed as managed
        // arrays.
        fixed (uint* pUAVInitialCountsLocal = &pUAVInitialCounts.GetPinnableReference())
        {
            // The UAV array and the initial-counts span are compared only when both are supplied;
            // either one missing skips the check.
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                // Two UAVs with three initial counts fail here; two and two pass.
                if ((nuint)(uint)(ppUnorderedAccessViews != null ? ppUnorderedAccessViews.Length : 0) != (nuint)(uint)pUAVInitialCounts.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            // The RTV count is always the RTV array length. The UAV count prefers the
            // initial-counts length and falls back to the UAV array length, then 0. With two UAVs
            // and no counts the UAV count is 2 and the counts pointer is null.
            @this.OMSetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews != null ? ppRenderTargetViews.Length : 0), ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)(uint)(pUAVInitialCounts.IsEmpty ? ppUnorderedAccessViews != null ? ppUnorderedAccessViews.Length : 0 : pUAVInitialCounts.Length), ppUnorderedAccessViews, pUAVInitialCountsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMSetBlendState"/>
    public static unsafe void OMSetBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11BlendState pBlendState, [Optional] global::System.ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        // The blend-factor span is pinned first so its address is fixed before the length check
        // and the call.
        fixed (float* BlendFactorLocal = &BlendFactor.GetPinnableReference())
        {
            // At least four floats are required. An empty or default span has length 0 and throws,
            // so the factor cannot be left out through this overload. Three floats throw; five
            // pass.
            if ((uint)BlendFactor.Length < 4)
            {
                throw new global::System.ArgumentException();
            }

            // Only the pointer to the first float is sent, not the length, so any elements beyond
            // the fourth are simply present in memory.
            @this.OMSetBlendState(pBlendState, BlendFactorLocal, SampleMask);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::SOSetTargets"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SOSetTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppSOTargets, [Optional] global::System.ReadOnlySpan<uint> pOffsets)
    {
        // Offsets are pinned; an empty span becomes a null pointer.
        fixed (uint* pOffsetsLocal = &pOffsets.GetPinnableReference())
        {
            // The target array and offsets span are paired only when both are present.
            if (ppSOTargets is not null && !pOffsets.IsEmpty)
            {
                // Two targets with one offset throw; two with two pass.
                if ((nuint)(uint)(ppSOTargets != null ? ppSOTargets.Length : 0) != (nuint)(uint)pOffsets.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            // The target count prefers the offsets length, then the target array length, then 0.
            // Two targets and no offsets give count 2 with a null offsets pointer.
            @this.SOSetTargets((uint)(uint)(pOffsets.IsEmpty ? ppSOTargets != null ? ppSOTargets.Length : 0 : pOffsets.Length), ppSOTargets, pOffsetsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::RSSetViewports"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void RSSetViewports(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] global::System.ReadOnlySpan<Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT> pViewports)
    {
        // Viewports are pinned as a contiguous block of structs; an empty span yields a null
        // pointer.
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewportsLocal = &pViewports.GetPinnableReference())
        {
            // The viewport count is the span length: two viewports give count 2; an empty span
            // gives count 0 and a null pointer.
            @this.RSSetViewports((uint)pViewports.Length, pViewportsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::RSSetScissorRects"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void RSSetScissorRects(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] global::System.ReadOnlySpan<Windows.Win32.Foundation.RECT> pRects)
    {
        // Scissor rectangles are pinned the same way as viewports.
        fixed (Windows.Win32.Foundation.RECT* pRectsLocal = &pRects.GetPinnableReference())
        {
            // The rectangle count is the span length, so the count and pointer always describe the
            // same block.
            @this.RSSetScissorRects((uint)pRects.Length, pRectsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSSetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // Hull-stage shader-resource views; the count is derived from the array.
        @this.HSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSSetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11HullShader pHullShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // Hull-shader setter; the class-instance count comes from the array and is placed last.
        @this.HSSetShader(pHullShader, ppClassInstances, (uint)(ppClassInstances != null ? ppClassInstances.Length : 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSSetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // Hull-stage samplers; the count is derived from the array.
        @this.HSSetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSSetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // Hull-stage constant buffers; the count is derived from the array.
        @this.HSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSSetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // Domain-stage shader-resource views; the count is derived from the array.
        @this.DSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSSetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader pDomainShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // Domain-shader setter; a null class-instance array sends count 0.
        @this.DSSetShader(pDomainShader, ppClassInstances, (uint)(ppClassInstances != null ? ppClassInstances.Length : 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSSetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // Domain-stage samplers; the count is derived from the array.
        @this.DSSetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSSetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // Domain-stage constant buffers; the count is derived from the array.
        @this.DSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSSetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // Compute-stage shader-resource views; the count is derived from the array.
        @this.CSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSSetUnorderedAccessViews"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CSSetUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews, [Optional] global::System.ReadOnlySpan<uint> pUAVInitialCounts)
    {
        // Initial counts are pinned; an empty span pins to a null pointer.
        fixed (uint* pUAVInitialCountsLocal = &pUAVInitialCounts.GetPinnableReference())
        {
            // Compared only when both the UAV array and a non-empty counts span are given.
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                // Widened to unsigned on both sides; a length mismatch such as 4 views and 1 count
                // throws.
                if ((nuint)(uint)(ppUnorderedAccessViews != null ? ppUnorderedAccessViews.Length : 0) != (nuint)(uint)pUAVInitialCounts.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            // The UAV count prefers the initial-counts length, then the view array length, then 0.
            // Four views with four counts give 4; a null array with no counts gives 0 and two null
            // pointers.
            @this.CSSetUnorderedAccessViews(StartSlot, (uint)(uint)(pUAVInitialCounts.IsEmpty ? ppUnorderedAccessViews != null ? ppUnorderedAccessViews.Length : 0 : pUAVInitialCounts.Length), ppUnorderedAccessViews, pUAVInitialCountsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSSetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader pComputeShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // Compute-shader setter; the class-instance count is the array length, placed last.
        @this.CSSetShader(pComputeShader, ppClassInstances, (uint)(ppClassInstances != null ? ppClassInstances.Length : 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSSetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // Compute-stage samplers; the count is derived from the array.
        @this.CSSetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSSetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // Compute-stage constant buffers; the count is derived from the array.
        @this.CSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSGetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // For this getter the array is the destination; its length sets how many slots are
        // requested starting at StartSlot. Passing an array of 4 asks for four entries.
        @this.VSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSGetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // The output array length sets how many pixel-stage views are requested; a null array
        // requests 0.
        @this.PSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSGetShader"/>
    public static unsafe void PSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader ppPixelShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        // Pinning the ref count lets the interface read the caller's capacity and write back the
        // actual number in place.
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            // The shader comes back through the out parameter; the class-instance array is filled
            // by the interface up to whatever the count allows.
            @this.PSGetShader(out ppPixelShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSGetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void PSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader ppPixelShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // This overload sends a null count pointer, so no class-instance count is read or
        // returned.
        @this.PSGetShader(out ppPixelShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSGetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // The output array length sets how many pixel-stage samplers are requested.
        @this.PSGetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSGetShader"/>
    public static unsafe void VSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader ppVertexShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        // The ref count is pinned so the interface can update it directly in the caller's
        // variable.
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            // Vertex-shader getter with the same in-place count handling as the pixel-shader one.
            @this.VSGetShader(out ppVertexShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSGetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void VSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader ppVertexShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // No count pointer is passed in this overload.
        @this.VSGetShader(out ppVertexShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::PSGetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void PSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // The output array length sets the number of pixel-stage constant buffers requested.
        @this.PSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::IAGetVertexBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void IAGetVertexBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppVertexBuffers, [Optional] global::System.Span<uint> pStrides, [Optional] global::System.Span<uint> pOffsets)
    {
        // Both output spans are pinned; an empty one yields a null pointer, so the interface
        // receives no destination for that field.
        fixed (uint* pOffsetsLocal = &pOffsets.GetPinnableReference())
        {
            fixed (uint* pStridesLocal = &pStrides.GetPinnableReference())
            {
                // The stride span is paired with the buffer array only when both are present.
                if (ppVertexBuffers is not null && !pStrides.IsEmpty)
                {
                    // Three output buffers with two stride slots throw here, before anything is
                    // written.
                    if ((nuint)(uint)(ppVertexBuffers != null ? ppVertexBuffers.Length : 0) != (nuint)(uint)pStrides.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The same pairing rule applies to the offsets span.
                if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
                {
                    if ((nuint)(uint)(ppVertexBuffers != null ? ppVertexBuffers.Length : 0) != (nuint)(uint)pOffsets.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The requested count prefers the offsets length, then the strides length, then
                // the buffer array length, then 0. Passing only a 2-element strides span requests
                // two entries with null buffer and offset destinations.
                @this.IAGetVertexBuffers(StartSlot, (uint)(uint)(pOffsets.IsEmpty ? pStrides.IsEmpty ? ppVertexBuffers != null ? ppVertexBuffers.Length : 0 : pStrides.Length : pOffsets.Length), ppVertexBuffers, pStridesLocal, pOffsetsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::IAGetIndexBuffer"/>
    public static unsafe void IAGetIndexBuffer(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this)
    {
        // All three output pointers are null, so nothing is written back to managed code.
        @this.IAGetIndexBuffer(null, null, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSGetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // The output array length sets how many geometry-stage constant buffers are requested.
        @this.GSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSGetShader"/>
    public static unsafe void GSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader ppGeometryShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        // The ref count is pinned and updated in place by the interface.
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            // Geometry-shader getter; the shader is returned through the out parameter.
            @this.GSGetShader(out ppGeometryShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSGetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader ppGeometryShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // No count pointer is passed in this overload.
        @this.GSGetShader(out ppGeometryShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::IAGetPrimitiveTopology"/>
    public static unsafe void IAGetPrimitiveTopology(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        // Pinning the out parameter lets the interface store the topology straight into the
        // caller's variable.
        fixed (Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopologyLocal = &pTopology)
        {
            // The wrapper neither reads nor initializes the value; whatever the interface writes
            // is what the caller receives.
            @this.IAGetPrimitiveTopology(pTopologyLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSGetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // The output array length sets how many vertex-stage views are requested.
        @this.VSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::VSGetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void VSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // The output array length sets how many vertex-stage samplers are requested.
        @this.VSGetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GetPredication"/>
    public static unsafe void GetPredication(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this)
    {
        // Both output pointers are null, so no predicate or value is returned.
        @this.GetPredication(null, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSGetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // The output array length sets how many geometry-stage views are requested.
        @this.GSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::GSGetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // The output array length sets how many geometry-stage samplers are requested.
        @this.GSGetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMGetRenderTargets"/>
    public static unsafe void OMGetRenderTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews)
    {
        // The requested render-target count is the array length; the depth-stencil output pointer
        // is null, so that view is not returned.
        @this.OMGetRenderTargets((uint)(ppRenderTargetViews != null ? ppRenderTargetViews.Length : 0), ppRenderTargetViews, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMGetRenderTargetsAndUnorderedAccessViews"/>
    public static unsafe void OMGetRenderTargetsAndUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView[] ppRenderTargetViews, uint UAVStartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews)
    {
        // Both counts come from their arrays, 0 for null. The depth-stencil output is null, so
        // only render targets and UAVs starting at UAVStartSlot are returned.
        @this.OMGetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews != null ? ppRenderTargetViews.Length : 0), ppRenderTargetViews, null, UAVStartSlot, (uint)(ppUnorderedAccessViews != null ? ppUnorderedAccessViews.Length : 0), ppUnorderedAccessViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMGetBlendState"/>
    public static unsafe void OMGetBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] global::System.Span<float> BlendFactor)
    {
        // The destination span is pinned before the length check, mirroring the setter.
        fixed (float* BlendFactorLocal = &BlendFactor.GetPinnableReference())
        {
            // Four writable floats are required; an empty span throws, so this overload always
            // asks for the blend factor.
            if ((uint)BlendFactor.Length < 4)
            {
                throw new global::System.ArgumentException();
            }

            // Blend-state and sample-mask outputs are null, so only the four-component factor is
            // written back.
            @this.OMGetBlendState(null, BlendFactorLocal, null);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::OMGetDepthStencilState"/>
    public static unsafe void OMGetDepthStencilState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this)
    {
        // Both outputs are null, so nothing is returned to the caller.
        @this.OMGetDepthStencilState(null, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::SOGetTargets"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SOGetTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppSOTargets)
    {
        // The output array length sets how many stream-output targets are requested.
        @this.SOGetTargets((uint)(ppSOTargets != null ? ppSOTargets.Length : 0), ppSOTargets);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::RSGetViewports"/>
    public static unsafe void RSGetViewports(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, ref uint pNumViewports, [Optional] global::System.Span<Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT> pViewports)
    {
        // The viewport span is pinned as the destination; an empty span gives a null pointer.
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewportsLocal = &pViewports.GetPinnableReference())
        {
            // The count travels by reference and is not derived from or compared with the span
            // length, so the caller sets it to at most the span's capacity. A null pointer with
            // the count is the form that asks only for a number.
            @this.RSGetViewports(ref pNumViewports, pViewportsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::RSGetScissorRects"/>
    public static unsafe void RSGetScissorRects(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, ref uint pNumRects, [Optional] global::System.Span<Windows.Win32.Foundation.RECT> pRects)
    {
        // The rectangle span is pinned as the destination in the same way.
        fixed (Windows.Win32.Foundation.RECT* pRectsLocal = &pRects.GetPinnableReference())
        {
            // The pNumRects reference is forwarded unchanged; the span length is not checked
            // against it.
            @this.RSGetScissorRects(ref pNumRects, pRectsLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSGetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // The output array length sets how many hull-stage views are requested.
        @this.HSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSGetShader"/>
    public static unsafe void HSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader ppHullShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        // The ref count is pinned and updated in place.
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            // Hull-shader getter; the shader is returned through the out parameter.
            @this.HSGetShader(out ppHullShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSGetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void HSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11HullShader ppHullShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // No count pointer is passed in this overload.
        @this.HSGetShader(out ppHullShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSGetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // The output array length sets how many hull-stage samplers are requested.
        @this.HSGetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::HSGetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void HSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // The output array length sets how many hull-stage constant buffers are requested.
        @this.HSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSGetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // The output array length sets how many domain-stage views are requested.
        @this.DSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSGetShader"/>
    public static unsafe void DSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader ppDomainShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        // The ref count is pinned and updated in place.
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            // Domain-shader getter; the shader is returned through the out parameter.
            @this.DSGetShader(out ppDomainShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSGetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void DSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader ppDomainShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // No count pointer is passed in this overload.
        @this.DSGetShader(out ppDomainShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSGetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // The output array length sets how many domain-stage samplers are requested.
        @this.DSGetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::DSGetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void DSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // The output array length sets how many domain-stage constant buffers are requested.
        @this.DSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSGetShaderResources"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ShaderResourceView[] ppShaderResourceViews)
    {
        // The output array length sets how many compute-stage views are requested.
        @this.CSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews != null ? ppShaderResourceViews.Length : 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSGetUnorderedAccessViews"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSGetUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView[] ppUnorderedAccessViews)
    {
        // The output array length sets how many compute-stage UAVs are requested; a null array
        // requests 0.
        @this.CSGetUnorderedAccessViews(StartSlot, (uint)(ppUnorderedAccessViews != null ? ppUnorderedAccessViews.Length : 0), ppUnorderedAccessViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSGetShader"/>
    public static unsafe void CSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader ppComputeShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances, ref uint pNumClassInstances)
    {
        // The ref count is pinned and updated in place.
        fixed (uint* pNumClassInstancesLocal = &pNumClassInstances)
        {
            // Compute-shader getter; the shader is returned through the out parameter.
            @this.CSGetShader(out ppComputeShader, ppClassInstances, pNumClassInstancesLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSGetShader"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader ppComputeShader, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance[] ppClassInstances)
    {
        // No count pointer is passed in this overload.
        @this.CSGetShader(out ppComputeShader, ppClassInstances, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSGetSamplers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState[] ppSamplers)
    {
        // The output array length sets how many compute-stage samplers are requested.
        @this.CSGetSamplers(StartSlot, (uint)(ppSamplers != null ? ppSamplers.Length : 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::CSGetConstantBuffers"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers)
    {
        // The output array length sets how many compute-stage constant buffers are requested.
        @this.CSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext::FinishCommandList"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void FinishCommandList(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Foundation.BOOL RestoreDeferredContextState)
    {
        // The command-list output pointer is null, so no command list is handed back to the
        // caller. The restore flag is forwarded as given.
        @this.FinishCommandList(RestoreDeferredContextState, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::VSSetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void VSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Both per-buffer spans are pinned; an empty span becomes a null pointer.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // First-constant offsets must match the buffer count whenever both are supplied.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // Two buffers with first constants [0, 16, 32] throw here.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Constant counts follow the same rule against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count prefers the constant-count span, then the first-constant span, then
                // the buffer array, then 0. With two buffers, first constants [0, 16] and counts
                // [16, 32], the count is 2 and both pointers address two elements.
                @this.VSSetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::HSSetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void HSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Hull-stage variant of the ranged constant-buffer setter; both spans are pinned first.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // First constants are checked against the buffers only when both are present.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // The lengths must be equal; any difference throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Constant counts are checked against the buffers the same way.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Count order: constant counts, then first constants, then buffers. A null buffer
                // array with a 3-element count span passes no check and sends count 3.
                @this.HSSetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::DSSetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void DSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Domain-stage variant; both spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between buffers and first constants.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // Mismatched lengths throw before the interface is called.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between buffers and constant counts.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Same count order as the other ranged setters; one buffer and no spans gives
                // count 1 with two null pointers.
                @this.DSSetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::GSSetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Geometry-stage variant; both spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between buffers and first constants.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws, leaving the bindings unchanged.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between buffers and constant counts.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Count order: constant counts, then first constants, then buffers.
                @this.GSSetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::PSSetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void PSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pixel-stage variant; both spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between buffers and first constants.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between buffers and constant counts.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Count order: constant counts, then first constants, then buffers, then 0.
                @this.PSSetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::CSSetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Compute-stage variant; both spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between buffers and first constants.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between buffers and constant counts.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Count order: constant counts, then first constants, then buffers, then 0.
                @this.CSSetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::VSGetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void VSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.Span<uint> pFirstConstant, [Optional] global::System.Span<uint> pNumConstants)
    {
        // The getter pins writable spans that receive each buffer's first constant and constant
        // count; empty spans give null destinations.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // The first-constant destination must have one slot per output buffer when both
                // are given.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // Three output buffers with a two-slot destination throw here.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The constant-count destination follows the same rule.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The requested count prefers the constant-count span, then the first-constant
                // span, then the buffer array. Passing only a 4-slot count span requests four
                // entries and fills just that span.
                @this.VSGetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::HSGetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void HSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.Span<uint> pFirstConstant, [Optional] global::System.Span<uint> pNumConstants)
    {
        // Hull-stage getter; both destination spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between output buffers and first-constant destination.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws before anything is written.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between output buffers and constant-count destination.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count order matches the setters: constant counts, first constants, buffers.
                @this.HSGetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::DSGetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void DSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.Span<uint> pFirstConstant, [Optional] global::System.Span<uint> pNumConstants)
    {
        // Domain-stage getter; both destination spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between output buffers and first-constant destination.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between output buffers and constant-count destination.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count order matches the setters.
                @this.DSGetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::GSGetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.Span<uint> pFirstConstant, [Optional] global::System.Span<uint> pNumConstants)
    {
        // Geometry-stage getter; both destination spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between output buffers and first-constant destination.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between output buffers and constant-count destination.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count order matches the setters.
                @this.GSGetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::PSGetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void PSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.Span<uint> pFirstConstant, [Optional] global::System.Span<uint> pNumConstants)
    {
        // Pixel-stage getter; both destination spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between output buffers and first-constant destination.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between output buffers and constant-count destination.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count order matches the setters.
                @this.PSGetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::CSGetConstantBuffers1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, uint StartSlot, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer[] ppConstantBuffers, [Optional] global::System.Span<uint> pFirstConstant, [Optional] global::System.Span<uint> pNumConstants)
    {
        // Compute-stage getter; both destination spans are pinned.
        fixed (uint* pNumConstantsLocal = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* pFirstConstantLocal = &pFirstConstant.GetPinnableReference())
            {
                // Paired check between output buffers and first-constant destination.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    // A mismatch throws.
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Paired check between output buffers and constant-count destination.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((nuint)(uint)(ppConstantBuffers != null ? ppConstantBuffers.Length : 0) != (nuint)(uint)pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count order matches the setters; with no arrays or spans the count is 0.
                @this.CSGetConstantBuffers1(StartSlot, (uint)(uint)(pNumConstants.IsEmpty ? pFirstConstant.IsEmpty ? ppConstantBuffers != null ? ppConstantBuffers.Length : 0 : pFirstConstant.Length : pNumConstants.Length), ppConstantBuffers, pFirstConstantLocal, pNumConstantsLocal);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::SwapDeviceContextState"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SwapDeviceContextState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3DDeviceContextState pState)
    {
        // The previous-state output is null, so the state being replaced is not returned to the
        // caller.
        @this.SwapDeviceContextState(pState, null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::ClearView"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void ClearView(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11View pView, float[] Color, [Optional] global::System.ReadOnlySpan<Windows.Win32.Foundation.RECT> pRect)
    {
        // Rectangles are pinned; an empty span gives a null pointer and count 0.
        fixed (Windows.Win32.Foundation.RECT* pRectLocal = &pRect.GetPinnableReference())
        {
            // The Color array is forwarded as is without a length check here. The rectangle count
            // follows the pointer in this interface's parameter order; two rectangles send count
            // 2.
            @this.ClearView(pView, Color, pRectLocal, (uint)pRect.Length);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext1::DiscardView1"/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void DiscardView1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11View pResourceView, [Optional] global::System.ReadOnlySpan<Windows.Win32.Foundation.RECT> pRects)
    {
        // Rectangles are pinned the same way as for ClearView.
        fixed (Windows.Win32.Foundation.RECT* pRectsLocal = &pRects.GetPinnableReference())
        {
            // The rectangle count is the span length and comes after the pointer.
            @this.DiscardView1(pResourceView, pRectsLocal, (uint)pRects.Length);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2::UpdateTileMappings"/>
    public static unsafe void UpdateTileMappings(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pTiledResource, [Optional] global::System.ReadOnlySpan<Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE> pTiledResourceRegionStartCoordinates, [Optional] global::System.ReadOnlySpan<Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE> pTiledResourceRegionSizes, [Optional] Windows.Win32.Graphics.Direct3D11.ID3D11Buffer pTilePool, [Optional] global::System.ReadOnlySpan<uint> pRangeFlags, [Optional] global::System.ReadOnlySpan<uint> pTilePoolStartOffsets, [Optional] global::System.ReadOnlySpan<uint> pRangeTileCounts, uint Flags)
    {
        // The three per-range spans and two per-region spans are pinned together in nested fixed
        // blocks, so all five pointers stay valid for the single call. Any empty span yields a
        // null pointer.
        fixed (uint* pRangeTileCountsLocal = &pRangeTileCounts.GetPinnableReference())
        {
            fixed (uint* pTilePoolStartOffsetsLocal = &pTilePoolStartOffsets.GetPinnableReference())
            {
                fixed (uint* pRangeFlagsLocal = &pRangeFlags.GetPinnableReference())
                {
                    fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizesLocal = &pTiledResourceRegionSizes.GetPinnableReference())
                    {
                        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinatesLocal = &pTiledResourceRegionStartCoordinates.GetPinnableReference())
                        {
                            // Region start coordinates and region sizes describe the same regions,
                            // so they must match when both are given.
                            if (!pTiledResourceRegionStartCoordinates.IsEmpty && !pTiledResourceRegionSizes.IsEmpty)
                            {
                                // Four coordinates with three sizes throw here.
                                if ((nuint)pTiledResourceRegionStartCoordinates.Length != (nuint)pTiledResourceRegionSizes.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                            }

                            // Range flags and tile-pool start offsets are compared only when both
                            // are non-empty.
                            if (!pRangeFlags.IsEmpty && !pTilePoolStartOffsets.IsEmpty)
                            {
                                // A mismatch between flags and offsets throws.
                                if ((nuint)pRangeFlags.Length != (nuint)pTilePoolStartOffsets.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                            }

                            // Range flags and range tile counts are compared the same way. Offsets
                            // and tile counts are not compared directly, so with empty flags no
                            // range check runs.
                            if (!pRangeFlags.IsEmpty && !pRangeTileCounts.IsEmpty)
                            {
                                if ((nuint)pRangeFlags.Length != (nuint)pRangeTileCounts.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                            }

                            // The region count prefers sizes, then coordinates; four coordinates
                            // with no sizes give 4. The range count prefers tile counts, then
                            // start offsets, then flags; flags [a, b] with counts [1, 3] give 2.
                            // Flags is passed through unchanged.
                            @this.UpdateTileMappings(pTiledResource, (uint)(pTiledResourceRegionSizes.IsEmpty ? pTiledResourceRegionStartCoordinates.Length : pTiledResourceRegionSizes.Length), pTiledResourceRegionStartCoordinatesLocal, pTiledResourceRegionSizesLocal, pTilePool, (uint)(pRangeTileCounts.IsEmpty ? pTilePoolStartOffsets.IsEmpty ? pRangeFlags.Length : pTilePoolStartOffsets.Length : pRangeTileCounts.Length), pRangeFlagsLocal, pTilePoolStartOffsetsLocal, pRangeTileCountsLocal, Flags);
                        }
                    }
                }
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2::CopyTileMappings"/>
    public static unsafe void CopyTileMappings(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pDestTiledResource, in Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE pDestRegionStartCoordinate, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pSourceTiledResource, in Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE pSourceRegionStartCoordinate, in Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE pTileRegionSize, uint Flags)
    {
        // Each in struct is pinned so its address is stable for the call; the nesting order has no
        // effect on the result.
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTileRegionSizeLocal = &pTileRegionSize)
        {
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinateLocal = &pSourceRegionStartCoordinate)
            {
                fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinateLocal = &pDestRegionStartCoordinate)
                {
                    // The two coordinates and one region size are forwarded as single-element
                    // pointers.
                    @this.CopyTileMappings(pDestTiledResource, pDestRegionStartCoordinateLocal, pSourceTiledResource, pSourceRegionStartCoordinateLocal, pTileRegionSizeLocal, Flags);
                }
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2::CopyTiles"/>
    public static unsafe void CopyTiles(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pTiledResource, in Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE pTileRegionStartCoordinate, in Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE pTileRegionSize, Windows.Win32.Graphics.Direct3D11.ID3D11Buffer pBuffer, ulong BufferStartOffsetInBytes, uint Flags)
    {
        // The region size and start coordinate are pinned for the duration of the call.
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTileRegionSizeLocal = &pTileRegionSize)
        {
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinateLocal = &pTileRegionStartCoordinate)
            {
                // The buffer offset is passed in bytes exactly as given, with no range check here.
                @this.CopyTiles(pTiledResource, pTileRegionStartCoordinateLocal, pTileRegionSizeLocal, pBuffer, BufferStartOffsetInBytes, Flags);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2::UpdateTiles"/>
    public static unsafe void UpdateTiles(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.ID3D11Resource pDestTiledResource, in Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE pDestTileRegionStartCoordinate, in Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE pDestTileRegionSize, void* pSourceTileData, uint Flags)
    {
        // The destination region size and start coordinate are pinned.
        fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pDestTileRegionSizeLocal = &pDestTileRegionSize)
        {
            fixed (Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinateLocal = &pDestTileRegionStartCoordinate)
            {
                // pSourceTileData is already a raw pointer, so the caller owns that memory and
                // keeps it valid for the call; its size is not checked here.
                @this.UpdateTiles(pDestTiledResource, pDestTileRegionStartCoordinateLocal, pDestTileRegionSizeLocal, pSourceTileData, Flags);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2::SetMarkerInt"/>
    public static unsafe void SetMarkerInt(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, string pLabel, int Data)
    {
        // Fixing a string yields a pointer to its characters, and .NET strings are followed by a
        // terminating null character; a null string gives a null pointer.
        fixed (char* pLabelLocal = pLabel)
        {
            // The pinned characters are wrapped as a constant wide-string pointer for the
            // interface.
            @this.SetMarkerInt((Windows.Win32.Foundation.PCWSTR)pLabelLocal, Data);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2::BeginEventInt"/>
    public static unsafe void BeginEventInt(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, string pLabel, int Data)
    {
        // The label is pinned the same way as for SetMarkerInt.
        fixed (char* pLabelLocal = pLabel)
        {
            // The label pointer is valid only inside the fixed block, so the interface receives it
            // during this call.
            @this.BeginEventInt((Windows.Win32.Foundation.PCWSTR)pLabelLocal, Data);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext3::Flush1"/>
    public static void Flush1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, Windows.Win32.Graphics.Direct3D11.D3D11_CONTEXT_TYPE ContextType, [Optional] global::System.Runtime.InteropServices.SafeHandle hEvent)
    {
        // Tracks whether DangerousAddRef actually raised the handle's reference count, so that
        // finally releases it only in that case.
        var hEventLocalAddRefd = false;
        // The try/finally keeps the reference taken on the handle balanced even if the interface
        // call throws.
        try
        {
            Windows.Win32.Foundation.HANDLE hEventLocal3;
            // A null SafeHandle is allowed and maps to a zero handle below.
            if (hEvent is not null)
            {
                // Taking a reference keeps the handle from being closed by another thread while
                // its raw value is in use. If this throws, the flag stays false and nothing is
                // released.
                hEvent.DangerousAddRef(ref hEventLocalAddRefd);
                // The raw value is read only after the reference is held, so it stays valid until
                // the matching release.
                hEventLocal3 = ((Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle());
            }
            else
            {
                // A zero handle is sent when no event is given.
                hEventLocal3 = (Windows.Win32.Foundation.HANDLE)global::System.IntPtr.Zero;
            }

            // The context type is forwarded unchanged alongside the handle.
            @this.Flush1(ContextType, hEventLocal3);
        }
        finally
        {
            // Releases only when the earlier AddRef succeeded; a null handle or a failed AddRef
            // skips this.
            if (hEventLocalAddRefd)
            {
                // This release balances the reference taken above.
                hEvent.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext3::GetHardwareProtectionState"/>
    public static unsafe void GetHardwareProtectionState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext3 @this, out Windows.Win32.Foundation.BOOL pHwProtectionEnable)
    {
        // Pinning the out BOOL lets the interface write the protection flag straight into the
        // caller's variable.
        fixed (Windows.Win32.Foundation.BOOL* pHwProtectionEnableLocal = &pHwProtectionEnable)
        {
            // The wrapper does not read or initialize the value; whatever the interface writes is
            // what the caller gets.
            @this.GetHardwareProtectionState(pHwProtectionEnableLocal);
        }
    }
}
