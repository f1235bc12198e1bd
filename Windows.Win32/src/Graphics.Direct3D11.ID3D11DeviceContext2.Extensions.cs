/*
 * Provides extension overloads for the Direct3D 11 device context interface that turn managed
 * arrays, spans, strings and ref, in and out parameters into the pointer-and-count pairs the
 * interface methods take. Overloads that take spans or ref, in or out values pin them with fixed
 * for the length of one forwarded call. Most count arguments are derived from array or span
 * lengths instead of being supplied by the caller. Where several inputs must describe the same
 * elements, lengths are compared before the forward call, and a mismatch throws ArgumentException.
 * Output pointers that an overload cannot hand back are passed as null, and no state is kept
 * between calls, so the overloads can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D11;
using Windows.Win32.Graphics.Dxgi.Common;
using unsafe Guid = System.Guid;

namespace Windows.Win32;

#pragma warning disable CS0419, CS1573, CS1591

#region ArraySizeParamIndex violations

/// <summary>
/// Static holder for the extension methods. The overloads marked OverloadResolutionPriority(1) win
/// C# overload resolution against other applicable candidates of lower priority with the same name,
/// so an ambiguous call binds to the array or span form here.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DeviceContext2_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceContext2.GetPrivateData" />
    public static unsafe void GetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        // Pinning pData gives the native call a stable address. For an empty or omitted span,
        // GetPinnableReference returns a null reference, so ppData is null and no buffer is
        // passed.
        fixed (byte* ppData = &pData.GetPinnableReference())
        {
            // guid arrives as an in reference that may point into a movable object, so it is
            // pinned before its address is taken; the pin lasts only until the call returns.
            fixed (Guid* pguid = &guid)
            {
                // pDataSize travels by ref and is never compared with pData.Length, so the caller
                // keeps the two consistent, for example a 16-byte span with pDataSize 16. Any
                // value the callee stores in pDataSize reaches the caller through the ref.
                @this.GetPrivateData(pguid, ref pDataSize, ppData);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.SetPrivateData" />
    [OverloadResolutionPriority(1)]
    public static unsafe void SetPrivateData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        // An empty or omitted span pins to a null pointer, so removing data sends a null pointer
        // with a size of 0.
        fixed (byte* ppData = &pData.GetPinnableReference())
        {
            // The GUID is pinned inside the data pin; both pins stay in force until the forwarded
            // call returns.
            fixed (Guid* pguid = &guid)
            {
                // The size sent is the span length in bytes, for example 16 for a 16-byte span.
                // The uint cast cannot change the value, because span lengths are never negative.
                @this.SetPrivateData(pguid, (uint)pData.Length, ppData);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.SetPrivateDataInterface" />
    public static unsafe void SetPrivateDataInterface(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, in Guid guid, [Optional] object pData)
    {
        // Only the GUID needs pinning here; pData is a managed object handed straight to the
        // interface method without any conversion in this overload.
        fixed (Guid* pguid = &guid)
        {
            // pData may be null because it is marked optional; the null is forwarded unchanged.
            @this.SetPrivateDataInterface(pguid, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSSetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void VSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // The slot count is the array length, or 0 when the array is null. For example, 3 buffers
        // with StartSlot 4 address slots 4, 5 and 6.
        @this.VSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSSetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void PSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Uses the same length-derived count as the other slot setters: a null array sends a count
        // of 0 together with a null array argument.
        @this.PSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSSetShader" />
    [OverloadResolutionPriority(1)]
    public static void PSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11PixelShader? pPixelShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Unlike the slot setters, the count comes last, after the instance array. A null
        // ppClassInstances sends 0, so setting only a pixel shader needs no array.
        @this.PSSetShader(pPixelShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSSetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void PSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // The sampler count equals the array length, so the caller cannot send a count larger than
        // the array it passes.
        @this.PSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSSetShader" />
    [OverloadResolutionPriority(1)]
    public static void VSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11VertexShader? pVertexShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Arguments follow the native order: shader, instance array, then the count taken from
        // that array. A two-element array sends 2.
        @this.VSSetShader(pVertexShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.Map" />
    public static unsafe void Map(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Resource pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags, out D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        // The out struct is pinned so the native call can write through its address. On return,
        // pMappedResource holds whatever was stored through that pointer.
        fixed (D3D11_MAPPED_SUBRESOURCE* ppMappedResource = &pMappedResource)
        {
            @this.Map(pResource, Subresource, MapType, MapFlags, ppMappedResource);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.Map" />
    [OverloadResolutionPriority(1)]
    public static unsafe void Map(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Resource pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags)
    {
        // Passes a null D3D11_MAPPED_SUBRESOURCE pointer, so no mapping description reaches the
        // caller from this overload; use the out overload to receive one.
        @this.Map(pResource, Subresource, MapType, MapFlags, (D3D11_MAPPED_SUBRESOURCE*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSSetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void PSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // A null or empty array yields count 0; an empty array still passes a non-null array
        // reference while the count is 0.
        @this.PSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.IASetVertexBuffers" />
    [OverloadResolutionPriority(1)]
    public static unsafe void IASetVertexBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppVertexBuffers, [Optional] ReadOnlySpan<uint> pStrides, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        // Both uint spans are pinned before validation. An empty span yields a null pointer, which
        // is how an omitted strides or offsets argument reaches native code.
        fixed (uint* ppOffsets = &pOffsets.GetPinnableReference())
        {
            fixed (uint* ppStrides = &pStrides.GetPinnableReference())
            {
                // Strides are compared with the buffer array only when both are present, so a null
                // array or an empty strides span skips this check.
                if (ppVertexBuffers is not null && !pStrides.IsEmpty)
                {
                    // The ?. and ?? here cannot change the outcome, because the enclosing test has
                    // already excluded a null array.
                    if ((ppVertexBuffers?.Length ?? 0) != pStrides.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Offsets get the same pairwise check against the buffer array: 3 buffers with 2
                // offsets throws before anything is sent.
                if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
                {
                    if ((ppVertexBuffers?.Length ?? 0) != pOffsets.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count prefers offsets, then strides, then the array. For example, 3 buffers,
                // 3 strides and no offsets send 3 with a null offsets pointer. With a null array
                // the two spans are not compared with each other, so 2 strides and 3 offsets send
                // 3.
                @this.IASetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? (pStrides.IsEmpty ? (ppVertexBuffers?.Length ?? 0) : pStrides.Length) : pOffsets.Length), ppVertexBuffers, ppStrides, ppOffsets);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSSetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void GSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Geometry-stage constant buffers use the array length as the count; a null array sends 0.
        @this.GSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSSetShader" />
    [OverloadResolutionPriority(1)]
    public static void GSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11GeometryShader? pShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // The instance count comes from ppClassInstances; passing null sends 0 and a null array
        // along with the geometry shader, which may also be null.
        @this.GSSetShader(pShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSSetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void VSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Vertex-stage shader-resource views: an array of 4 with StartSlot 0 covers slots 0
        // through 3.
        @this.VSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSSetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void VSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Vertex-stage samplers follow the same array-length rule as the other sampler setters.
        @this.VSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GetData" />
    [OverloadResolutionPriority(1)]
    public static unsafe void GetData(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Asynchronous pAsync, [Optional] Span<byte> pData, uint GetDataFlags)
    {
        // An empty pData pins to null, so the call passes no destination buffer and a size of 0.
        fixed (byte* ppData = &pData.GetPinnableReference())
        {
            // The size argument is the span length in bytes; a Span<byte> of 8 sends 8, and that
            // length is the only size the callee is told.
            @this.GetData(pAsync, ppData, (uint)pData.Length, GetDataFlags);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSSetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void GSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Geometry-stage shader-resource views: the count is the array length, or 0 for null.
        @this.GSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSSetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void GSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Geometry-stage samplers use the same array-length rule as the other stages.
        @this.GSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMSetRenderTargets" />
    [OverloadResolutionPriority(1)]
    public static void OMSetRenderTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView)
    {
        // The render-target count comes from the array. A null array sends 0, with whichever
        // depth-stencil view is given, and that view may itself be null.
        @this.OMSetRenderTargets((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, pDepthStencilView);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMSetRenderTargetsAndUnorderedAccessViews" />
    public static unsafe void OMSetRenderTargetsAndUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView, uint UAVStartSlot, [Optional] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        // The initial-counts span is pinned first; when empty it becomes a null pointer.
        fixed (uint* ppUAVInitialCounts = &pUAVInitialCounts.GetPinnableReference())
        {
            // Initial counts are compared with the UAV array only when both are supplied; 3 views
            // with 2 counts throws.
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                if ((ppUnorderedAccessViews?.Length ?? 0) != pUAVInitialCounts.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            // The render-target count comes from ppRenderTargetViews, while the UAV count prefers
            // pUAVInitialCounts and falls back to the UAV array. For example, 2 views with no
            // counts send 2 and a null counts pointer. The two counts are computed independently
            // of each other.
            @this.OMSetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, pDepthStencilView, UAVStartSlot, ((uint)(pUAVInitialCounts.IsEmpty ? (ppUnorderedAccessViews?.Length ?? 0) : pUAVInitialCounts.Length)), ppUnorderedAccessViews, ppUAVInitialCounts);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMSetBlendState" />
    public static unsafe void OMSetBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11BlendState? pBlendState, [Optional] ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        // The blend factor is pinned so the native call receives a pointer to its first element.
        fixed (float* pBlendFactor = &BlendFactor.GetPinnableReference())
        {
            // At least 4 floats are required, so an omitted span, which has length 0, throws here
            // even though the parameter is marked optional. Spans longer than 4 pass this test.
            if (BlendFactor.Length < 4)
            {
                throw new global::System.ArgumentException();
            }

            // Only the pointer is forwarded; no length travels with it, which is why the length is
            // checked first.
            @this.OMSetBlendState(pBlendState, pBlendFactor, SampleMask);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.SOSetTargets" />
    [OverloadResolutionPriority(1)]
    public static unsafe void SOSetTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11Buffer[]? ppSOTargets, [Optional] ReadOnlySpan<uint> pOffsets)
    {
        // Stream-output offsets are pinned; an omitted span becomes a null pointer.
        fixed (uint* ppOffsets = &pOffsets.GetPinnableReference())
        {
            // Offsets are compared with the target array only when both are supplied.
            if (ppSOTargets is not null && !pOffsets.IsEmpty)
            {
                if ((ppSOTargets?.Length ?? 0) != pOffsets.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            // The count prefers the offsets length and otherwise uses the target array length. For
            // example, 2 targets with no offsets send 2 and a null offsets pointer, and a null
            // array with 2 offsets also sends 2.
            @this.SOSetTargets((uint)(pOffsets.IsEmpty ? (ppSOTargets?.Length ?? 0) : pOffsets.Length), ppSOTargets, ppOffsets);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.RSSetViewports" />
    [OverloadResolutionPriority(1)]
    public static unsafe void RSSetViewports(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ReadOnlySpan<D3D11_VIEWPORT> pViewports)
    {
        // Viewports are pinned as a contiguous block of structs; an empty span pins to null.
        fixed (D3D11_VIEWPORT* ppViewports = &pViewports.GetPinnableReference())
        {
            // The viewport count equals the span length, so an empty span sends 0 with a null
            // pointer.
            @this.RSSetViewports((uint)pViewports.Length, ppViewports);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.RSSetScissorRects" />
    [OverloadResolutionPriority(1)]
    public static unsafe void RSSetScissorRects(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ReadOnlySpan<RECT> pRects)
    {
        // Scissor rectangles are pinned in the same way as the viewports above.
        fixed (RECT* ppRects = &pRects.GetPinnableReference())
        {
            // The rectangle count comes from the span length; 2 RECTs send 2.
            @this.RSSetScissorRects((uint)pRects.Length, ppRects);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSSetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void HSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Hull-stage shader-resource views: the array length sets how many slots from StartSlot
        // are set.
        @this.HSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSSetShader" />
    [OverloadResolutionPriority(1)]
    public static void HSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11HullShader? pHullShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Sets the hull shader with an instance count taken from the array; null sends 0.
        @this.HSSetShader(pHullShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSSetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void HSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Hull-stage samplers: 2 samplers with StartSlot 1 address slots 1 and 2.
        @this.HSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSSetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void HSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Hull-stage constant buffers follow the same length-derived count.
        @this.HSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSSetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void DSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Domain-stage shader-resource views: a null array sends count 0.
        @this.DSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSSetShader" />
    [OverloadResolutionPriority(1)]
    public static void DSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11DomainShader? pDomainShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Sets the domain shader; the count argument mirrors ppClassInstances.Length.
        @this.DSSetShader(pDomainShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSSetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void DSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Domain-stage samplers use the array length as the count.
        @this.DSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSSetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void DSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Domain-stage constant buffers use the array length as the count.
        @this.DSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSSetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void CSSetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Compute-stage shader-resource views: the count is the array length, or 0 when the array
        // is null.
        @this.CSSetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSSetUnorderedAccessViews" />
    [OverloadResolutionPriority(1)]
    public static unsafe void CSSetUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] ReadOnlySpan<uint> pUAVInitialCounts)
    {
        // The UAV initial counts are pinned; an empty span gives a null pointer.
        fixed (uint* ppUAVInitialCounts = &pUAVInitialCounts.GetPinnableReference())
        {
            // The lengths are compared only when both the view array and the counts span are
            // present.
            if (ppUnorderedAccessViews is not null && !pUAVInitialCounts.IsEmpty)
            {
                if ((ppUnorderedAccessViews?.Length ?? 0) != pUAVInitialCounts.Length)
                {
                    throw new global::System.ArgumentException();
                }
            }

            // The count prefers the initial-counts length, then the view array. For example, 4
            // views and 4 counts send 4, and 4 views with no counts send 4 with a null counts
            // pointer.
            @this.CSSetUnorderedAccessViews(StartSlot, (uint)(pUAVInitialCounts.IsEmpty ? (ppUnorderedAccessViews?.Length ?? 0) : pUAVInitialCounts.Length), ppUnorderedAccessViews, ppUAVInitialCounts);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSSetShader" />
    [OverloadResolutionPriority(1)]
    public static void CSSetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11ComputeShader? pComputeShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Sets the compute shader; a null instance array sends a count of 0.
        @this.CSSetShader(pComputeShader, ppClassInstances, (uint)(ppClassInstances?.Length ?? 0));
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSSetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void CSSetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Compute-stage samplers take their count from the array.
        @this.CSSetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSSetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void CSSetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Compute-stage constant buffers take their count from the array.
        @this.CSSetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSGetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void VSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // For the getters, the array is the destination, and its length sets how many slots are
        // read. For example, a 2-element array with StartSlot 0 reads slots 0 and 1 into it.
        @this.VSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSGetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void PSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Reads pixel-stage shader-resource views into the array; a null array sends count 0.
        @this.PSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSGetShader" />
    public static unsafe void PSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11PixelShader ppPixelShader, [Optional] ID3D11ClassInstance[]? ppClassInstances, ref uint pNumClassInstances)
    {
        // The caller's count is pinned so the native call receives its address. It is passed on as
        // given, not derived from the array length.
        fixed (uint* ppNumClassInstances = &pNumClassInstances)
        {
            // The shader comes back through the out parameter; any instances are written into the
            // array, and any count is written through the pinned pointer.
            @this.PSGetShader(out ppPixelShader, ppClassInstances, ppNumClassInstances);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSGetShader" />
    [OverloadResolutionPriority(1)]
    public static unsafe void PSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11PixelShader ppPixelShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Passes a null count pointer, so the caller receives the shader and any instances but no
        // count.
        @this.PSGetShader(out ppPixelShader, ppClassInstances, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSGetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void PSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Reads pixel-stage samplers; the array length fixes how many slots are read.
        @this.PSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSGetShader" />
    public static unsafe void VSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11VertexShader ppVertexShader, [Optional] ID3D11ClassInstance[]? ppClassInstances, ref uint pNumClassInstances)
    {
        // The caller-supplied instance count is pinned before its address is forwarded.
        fixed (uint* ppNumClassInstances = &pNumClassInstances)
        {
            // The count is not checked against ppClassInstances.Length; the caller keeps the two
            // consistent.
            @this.VSGetShader(out ppVertexShader, ppClassInstances, ppNumClassInstances);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSGetShader" />
    [OverloadResolutionPriority(1)]
    public static unsafe void VSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11VertexShader ppVertexShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // This overload omits the count and passes a null pointer for it.
        @this.VSGetShader(out ppVertexShader, ppClassInstances, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSGetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void PSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Reads pixel-stage constant buffers into the array, with the count from its length.
        @this.PSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.IAGetVertexBuffers" />
    [OverloadResolutionPriority(1)]
    public static unsafe void IAGetVertexBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppVertexBuffers, [Optional] Span<uint> pStrides, [Optional] Span<uint> pOffsets)
    {
        // The writable stride and offset spans are pinned so native code can fill them; an empty
        // span becomes a null pointer.
        fixed (uint* ppOffsets = &pOffsets.GetPinnableReference())
        {
            fixed (uint* ppStrides = &pStrides.GetPinnableReference())
            {
                // When both are supplied, the stride span must match the buffer array in length.
                if (ppVertexBuffers is not null && !pStrides.IsEmpty)
                {
                    if ((ppVertexBuffers?.Length ?? 0) != pStrides.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // When both are supplied, the offset span must also match the buffer array in
                // length.
                if (ppVertexBuffers is not null && !pOffsets.IsEmpty)
                {
                    if ((ppVertexBuffers?.Length ?? 0) != pOffsets.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count uses the same preference as the setter: offsets, then strides, then
                // the array. A 3-element array with 3-element strides and offsets reads 3 slots.
                @this.IAGetVertexBuffers(StartSlot, (uint)(pOffsets.IsEmpty ? (pStrides.IsEmpty ? (ppVertexBuffers?.Length ?? 0) : pStrides.Length) : pOffsets.Length), ppVertexBuffers, ppStrides, ppOffsets);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.IAGetIndexBuffer" />
    public static unsafe void IAGetIndexBuffer(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this)
    {
        // Passes null for the buffer, format and offset pointers, so none of those values can
        // reach the caller from this overload.
        @this.IAGetIndexBuffer((ID3D11Buffer_unmanaged**)null, (DXGI_FORMAT*)null, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSGetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void GSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Reads geometry-stage constant buffers, sizing the read from the array.
        @this.GSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSGetShader" />
    public static unsafe void GSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11GeometryShader ppGeometryShader, [Optional] ID3D11ClassInstance[]? ppClassInstances, ref uint pNumClassInstances)
    {
        // The caller's instance count is pinned for the forwarded call.
        fixed (uint* ppNumClassInstances = &pNumClassInstances)
        {
            // Returns the geometry shader through out and forwards the pinned count pointer
            // unchanged.
            @this.GSGetShader(out ppGeometryShader, ppClassInstances, ppNumClassInstances);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSGetShader" />
    [OverloadResolutionPriority(1)]
    public static unsafe void GSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11GeometryShader ppGeometryShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Omits the count by passing a null pointer.
        @this.GSGetShader(out ppGeometryShader, ppClassInstances, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.IAGetPrimitiveTopology" />
    public static unsafe void IAGetPrimitiveTopology(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        // The out topology is pinned so the native call can write into it.
        fixed (D3D_PRIMITIVE_TOPOLOGY* ppTopology = &pTopology)
        {
            // After the call, pTopology holds whatever value was stored through the pinned
            // pointer.
            @this.IAGetPrimitiveTopology(ppTopology);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSGetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void VSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Reads vertex-stage shader-resource views; a null array sends count 0.
        @this.VSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSGetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void VSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Reads vertex-stage samplers into the array; its length is the slot count.
        @this.VSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GetPredication" />
    public static unsafe void GetPredication(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this)
    {
        // Passes null for both the predicate and the value pointers, so this overload returns
        // nothing to the caller.
        @this.GetPredication((ID3D11Predicate_unmanaged**)null, (BOOL*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSGetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void GSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Reads geometry-stage shader-resource views into the array.
        @this.GSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSGetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void GSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Reads geometry-stage samplers into the array.
        @this.GSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMGetRenderTargets" />
    public static unsafe void OMGetRenderTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11RenderTargetView[]? ppRenderTargetViews)
    {
        // The view count comes from the array, and the depth-stencil output pointer is null, so
        // only render-target views can come back.
        @this.OMGetRenderTargets((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, (ID3D11DepthStencilView_unmanaged**)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMGetRenderTargetsAndUnorderedAccessViews" />
    public static unsafe void OMGetRenderTargetsAndUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11RenderTargetView[]? ppRenderTargetViews, uint UAVStartSlot, [Optional] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews)
    {
        // The render-target and UAV counts each come from their own array, and the depth-stencil
        // pointer is null. For example, 1 render target and 2 UAVs from UAVStartSlot 1 read 1 and
        // 2 entries.
        @this.OMGetRenderTargetsAndUnorderedAccessViews((uint)(ppRenderTargetViews?.Length ?? 0), ppRenderTargetViews, (ID3D11DepthStencilView_unmanaged**)null, UAVStartSlot, ((uint)(ppUnorderedAccessViews?.Length ?? 0)), ppUnorderedAccessViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMGetBlendState" />
    public static unsafe void OMGetBlendState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] Span<float> BlendFactor)
    {
        // The blend-factor span is pinned as the write target.
        fixed (float* pBlendFactor = &BlendFactor.GetPinnableReference())
        {
            // As in the setter, fewer than 4 floats, including an omitted span, throws before the
            // call.
            if (BlendFactor.Length < 4)
            {
                throw new global::System.ArgumentException();
            }

            // The blend-state and sample-mask outputs are null, so only the factor values are
            // written back, into the first 4 elements of the span.
            @this.OMGetBlendState((ID3D11BlendState_unmanaged**)null, pBlendFactor, (uint*)null);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.OMGetDepthStencilState" />
    public static unsafe void OMGetDepthStencilState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this)
    {
        // Passes null for both the state and the stencil-reference outputs, so nothing comes back
        // to the caller.
        @this.OMGetDepthStencilState((ID3D11DepthStencilState_unmanaged**)null, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.SOGetTargets" />
    [OverloadResolutionPriority(1)]
    public static void SOGetTargets(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, [Optional] ID3D11Buffer[]? ppSOTargets)
    {
        // Reads stream-output targets, with the count taken from the array length.
        @this.SOGetTargets((uint)(ppSOTargets?.Length ?? 0), ppSOTargets);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.RSGetViewports" />
    public static unsafe void RSGetViewports(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ref uint pNumViewports, [Optional] Span<D3D11_VIEWPORT> pViewports)
    {
        // The viewport span is pinned; an empty span passes a null pointer.
        fixed (D3D11_VIEWPORT* ppViewports = &pViewports.GetPinnableReference())
        {
            // pNumViewports goes by ref and is not compared with pViewports.Length; the caller
            // keeps them consistent, and any value written to it comes back through the ref.
            @this.RSGetViewports(ref pNumViewports, ppViewports);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.RSGetScissorRects" />
    public static unsafe void RSGetScissorRects(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ref uint pNumRects, [Optional] Span<RECT> pRects)
    {
        // The rectangle span is pinned in the same way.
        fixed (RECT* ppRects = &pRects.GetPinnableReference())
        {
            // pNumRects is forwarded by ref unchanged, following the same convention as
            // RSGetViewports.
            @this.RSGetScissorRects(ref pNumRects, ppRects);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSGetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void HSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Reads hull-stage shader-resource views into the array.
        @this.HSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSGetShader" />
    public static unsafe void HSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11HullShader ppHullShader, [Optional] ID3D11ClassInstance[]? ppClassInstances, ref uint pNumClassInstances)
    {
        // The instance count supplied by the caller is pinned.
        fixed (uint* ppNumClassInstances = &pNumClassInstances)
        {
            // Returns the hull shader through out, with the count pointer forwarded as pinned.
            @this.HSGetShader(out ppHullShader, ppClassInstances, ppNumClassInstances);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSGetShader" />
    [OverloadResolutionPriority(1)]
    public static unsafe void HSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11HullShader ppHullShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Omits the instance count by passing a null pointer.
        @this.HSGetShader(out ppHullShader, ppClassInstances, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSGetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void HSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Reads hull-stage samplers, sized by the array.
        @this.HSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSGetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void HSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Reads hull-stage constant buffers, sized by the array.
        @this.HSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSGetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void DSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Reads domain-stage shader-resource views, sized by the array.
        @this.DSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSGetShader" />
    public static unsafe void DSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11DomainShader ppDomainShader, [Optional] ID3D11ClassInstance[]? ppClassInstances, ref uint pNumClassInstances)
    {
        // The caller's instance count is pinned.
        fixed (uint* ppNumClassInstances = &pNumClassInstances)
        {
            // Returns the domain shader through out.
            @this.DSGetShader(out ppDomainShader, ppClassInstances, ppNumClassInstances);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSGetShader" />
    [OverloadResolutionPriority(1)]
    public static unsafe void DSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11DomainShader ppDomainShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Omits the instance count by passing a null pointer.
        @this.DSGetShader(out ppDomainShader, ppClassInstances, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSGetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void DSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Reads domain-stage samplers, sized by the array.
        @this.DSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSGetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void DSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Reads domain-stage constant buffers, sized by the array.
        @this.DSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetShaderResources" />
    [OverloadResolutionPriority(1)]
    public static void CSGetShaderResources(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11ShaderResourceView[]? ppShaderResourceViews)
    {
        // Reads compute-stage shader-resource views, sized by the array.
        @this.CSGetShaderResources(StartSlot, (uint)(ppShaderResourceViews?.Length ?? 0), ppShaderResourceViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetUnorderedAccessViews" />
    [OverloadResolutionPriority(1)]
    public static void CSGetUnorderedAccessViews(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews)
    {
        // Reads compute-stage UAVs. No initial-count output exists here, so only the array length
        // is needed.
        @this.CSGetUnorderedAccessViews(StartSlot, (uint)(ppUnorderedAccessViews?.Length ?? 0), ppUnorderedAccessViews);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetShader" />
    public static unsafe void CSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11ComputeShader ppComputeShader, [Optional] ID3D11ClassInstance[]? ppClassInstances, ref uint pNumClassInstances)
    {
        // The caller's instance count is pinned.
        fixed (uint* ppNumClassInstances = &pNumClassInstances)
        {
            // Returns the compute shader through out.
            @this.CSGetShader(out ppComputeShader, ppClassInstances, ppNumClassInstances);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetShader" />
    [OverloadResolutionPriority(1)]
    public static unsafe void CSGetShader(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, out ID3D11ComputeShader ppComputeShader, [Optional] ID3D11ClassInstance[]? ppClassInstances)
    {
        // Omits the instance count by passing a null pointer.
        @this.CSGetShader(out ppComputeShader, ppClassInstances, (uint*)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetSamplers" />
    [OverloadResolutionPriority(1)]
    public static void CSGetSamplers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11SamplerState[]? ppSamplers)
    {
        // Reads compute-stage samplers, sized by the array.
        @this.CSGetSamplers(StartSlot, (uint)(ppSamplers?.Length ?? 0), ppSamplers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetConstantBuffers" />
    [OverloadResolutionPriority(1)]
    public static void CSGetConstantBuffers(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers)
    {
        // Reads compute-stage constant buffers, sized by the array.
        @this.CSGetConstantBuffers(StartSlot, (uint)(ppConstantBuffers?.Length ?? 0), ppConstantBuffers);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.FinishCommandList" />
    [OverloadResolutionPriority(1)]
    public static unsafe void FinishCommandList(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, BOOL RestoreDeferredContextState)
    {
        // The command-list output pointer is null, so this overload gives the caller no command
        // list.
        @this.FinishCommandList(RestoreDeferredContextState, (ID3D11CommandList_unmanaged**)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSSetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void VSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        // Both offset spans are pinned, the constant counts outermost; each becomes a null pointer
        // when empty.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // First constants are compared with the buffer array only when both are supplied.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Constant counts are compared with the buffer array under the same condition.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count prefers pNumConstants, then pFirstConstant, then the array. For
                // example, 2 buffers with first constants {0, 16} and counts {16, 16} send 2. With
                // a null array the two spans are not compared with each other.
                @this.VSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSSetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void HSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        // Hull-stage variant: the same pinning order and checks as the vertex-stage overload.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Mismatched first-constant and buffer lengths throw before anything is sent.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Mismatched constant-count and buffer lengths throw as well.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // With both spans empty, the count falls back to the array length, and both range
                // pointers are null.
                @this.HSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSSetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void DSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        // Domain-stage variant with the same span handling.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // For example, 1 buffer, an empty first-constant span and a 1-element count span
                // send 1, with a null first-constant pointer.
                @this.DSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSSetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void GSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        // Geometry-stage variant with the same span handling.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // The count prefers pNumConstants, then pFirstConstant, then the array.
                @this.GSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSSetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void PSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        // Pixel-stage variant with the same span handling.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the derived count and the two possibly null range pointers.
                @this.PSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSSetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void CSSetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] ReadOnlySpan<uint> pFirstConstant, [Optional] ReadOnlySpan<uint> pNumConstants)
    {
        // Compute-stage variant with the same span handling.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the derived count and the two possibly null range pointers.
                @this.CSSetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.VSGetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void VSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        // The getter spans are writable, so native code can fill in the first constants and
        // counts; an empty span becomes a null pointer.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // A non-empty first-constant span must match the buffer array in length.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // A non-empty constant-count span must match the buffer array in length.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // For example, a 3-element array with both spans empty reads 3 slots and requests
                // no range values.
                @this.VSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.HSGetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void HSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        // Hull-stage getter with the same handling of writable spans.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the same preference order for the count.
                @this.HSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DSGetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void DSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        // Domain-stage getter with the same handling of writable spans.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the same preference order for the count.
                @this.DSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.GSGetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void GSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        // Geometry-stage getter with the same handling of writable spans.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the same preference order for the count.
                @this.GSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.PSGetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void PSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        // Pixel-stage getter with the same handling of writable spans.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the same preference order for the count.
                @this.PSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CSGetConstantBuffers1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void CSGetConstantBuffers1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, uint StartSlot, [Optional] ID3D11Buffer[]? ppConstantBuffers, [Optional] Span<uint> pFirstConstant, [Optional] Span<uint> pNumConstants)
    {
        // Compute-stage getter with the same handling of writable spans.
        fixed (uint* ppNumConstants = &pNumConstants.GetPinnableReference())
        {
            fixed (uint* ppFirstConstant = &pFirstConstant.GetPinnableReference())
            {
                // Checks the first-constant length against the buffer array.
                if (ppConstantBuffers is not null && !pFirstConstant.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pFirstConstant.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Checks the constant-count length against the buffer array.
                if (ppConstantBuffers is not null && !pNumConstants.IsEmpty)
                {
                    if ((ppConstantBuffers?.Length ?? 0) != pNumConstants.Length)
                    {
                        throw new global::System.ArgumentException();
                    }
                }

                // Forwards with the same preference order for the count.
                @this.CSGetConstantBuffers1(StartSlot, (uint)(pNumConstants.IsEmpty ? (pFirstConstant.IsEmpty ? (ppConstantBuffers?.Length ?? 0) : pFirstConstant.Length) : pNumConstants.Length), ppConstantBuffers, ppFirstConstant, ppNumConstants);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.SwapDeviceContextState" />
    [OverloadResolutionPriority(1)]
    public static unsafe void SwapDeviceContextState(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3DDeviceContextState pState)
    {
        // The previous-state output pointer is null, so the caller does not get back the state
        // that was replaced.
        @this.SwapDeviceContextState(pState, (ID3DDeviceContextState_unmanaged**)null);
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.ClearView" />
    [OverloadResolutionPriority(1)]
    public static unsafe void ClearView(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11View pView, float[] Color, [Optional] ReadOnlySpan<RECT> pRect)
    {
        // The rectangle span is pinned; an empty span sends a null pointer.
        fixed (RECT* ppRect = &pRect.GetPinnableReference())
        {
            // Color is passed as a managed array without a length check. The rectangle count
            // follows the span, so 0 rectangles send count 0.
            @this.ClearView(pView, Color, ppRect, (uint)pRect.Length);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.DiscardView1" />
    [OverloadResolutionPriority(1)]
    public static unsafe void DiscardView1(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11View pResourceView, [Optional] ReadOnlySpan<RECT> pRects)
    {
        // The discard rectangles are pinned; an omitted span becomes null.
        fixed (RECT* ppRects = &pRects.GetPinnableReference())
        {
            // The rectangle count is the span length, so 1 RECT sends 1.
            @this.DiscardView1(pResourceView, ppRects, (uint)pRects.Length);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.UpdateTileMappings" />
    public static unsafe void UpdateTileMappings(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Resource pTiledResource, [Optional] ReadOnlySpan<D3D11_TILED_RESOURCE_COORDINATE> pTiledResourceRegionStartCoordinates, [Optional] ReadOnlySpan<D3D11_TILE_REGION_SIZE> pTiledResourceRegionSizes, [Optional] ID3D11Buffer? pTilePool, [Optional] ReadOnlySpan<uint> pRangeFlags, [Optional] ReadOnlySpan<uint> pTilePoolStartOffsets, [Optional] ReadOnlySpan<uint> pRangeTileCounts, uint Flags)
    {
        // Five spans are pinned, innermost last; each one that is empty becomes a null pointer for
        // the native call.
        fixed (uint* ppRangeTileCounts = &pRangeTileCounts.GetPinnableReference())
        {
            fixed (uint* ppTilePoolStartOffsets = &pTilePoolStartOffsets.GetPinnableReference())
            {
                fixed (uint* ppRangeFlags = &pRangeFlags.GetPinnableReference())
                {
                    fixed (D3D11_TILE_REGION_SIZE* ppTiledResourceRegionSizes = &pTiledResourceRegionSizes.GetPinnableReference())
                    {
                        fixed (D3D11_TILED_RESOURCE_COORDINATE* ppTiledResourceRegionStartCoordinates = &pTiledResourceRegionStartCoordinates.GetPinnableReference())
                        {
                            // Start coordinates and region sizes must match in length when both
                            // are supplied.
                            if (!pTiledResourceRegionStartCoordinates.IsEmpty && !pTiledResourceRegionSizes.IsEmpty)
                            {
                                if (pTiledResourceRegionStartCoordinates.Length != pTiledResourceRegionSizes.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                            }

                            // Range flags and pool start offsets must match in length when both
                            // are supplied.
                            if (!pRangeFlags.IsEmpty && !pTilePoolStartOffsets.IsEmpty)
                            {
                                if (pRangeFlags.Length != pTilePoolStartOffsets.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                            }

                            // Range flags and tile counts must match in length when both are
                            // supplied. Offsets and tile counts are never compared directly, so
                            // with no flags, 2 offsets and 3 counts pass.
                            if (!pRangeFlags.IsEmpty && !pRangeTileCounts.IsEmpty)
                            {
                                if (pRangeFlags.Length != pRangeTileCounts.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                            }

                            // The region count prefers sizes, then coordinates, and the range
                            // count prefers tile counts, then offsets, then flags. For example, 2
                            // coordinates with no sizes send 2 regions, and 3 flags with 3 tile
                            // counts send 3 ranges.
                            @this.UpdateTileMappings(pTiledResource, (uint)(pTiledResourceRegionSizes.IsEmpty ? (pTiledResourceRegionStartCoordinates.Length) : pTiledResourceRegionSizes.Length), ppTiledResourceRegionStartCoordinates, ppTiledResourceRegionSizes, pTilePool, (uint)(pRangeTileCounts.IsEmpty ? (pTilePoolStartOffsets.IsEmpty ? (pRangeFlags.Length) : pTilePoolStartOffsets.Length) : pRangeTileCounts.Length), ppRangeFlags, ppTilePoolStartOffsets, ppRangeTileCounts, Flags);
                        }
                    }
                }
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CopyTileMappings" />
    public static unsafe void CopyTileMappings(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Resource pDestTiledResource, scoped in D3D11_TILED_RESOURCE_COORDINATE pDestRegionStartCoordinate, ID3D11Resource pSourceTiledResource, scoped in D3D11_TILED_RESOURCE_COORDINATE pSourceRegionStartCoordinate, scoped in D3D11_TILE_REGION_SIZE pTileRegionSize, uint Flags)
    {
        // Each scoped in struct is pinned so its address can be forwarded; scoped keeps these
        // references from escaping the method.
        fixed (D3D11_TILE_REGION_SIZE* ppTileRegionSize = &pTileRegionSize)
        {
            // The source coordinate is pinned second, inside the size pin.
            fixed (D3D11_TILED_RESOURCE_COORDINATE* ppSourceRegionStartCoordinate = &pSourceRegionStartCoordinate)
            {
                // The destination coordinate is pinned last, so all three addresses stay valid
                // during the call.
                fixed (D3D11_TILED_RESOURCE_COORDINATE* ppDestRegionStartCoordinate = &pDestRegionStartCoordinate)
                {
                    // Forwards the three pinned addresses in the native argument order:
                    // destination, source, then size.
                    @this.CopyTileMappings(pDestTiledResource, ppDestRegionStartCoordinate, pSourceTiledResource, ppSourceRegionStartCoordinate, ppTileRegionSize, Flags);
                }
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.CopyTiles" />
    public static unsafe void CopyTiles(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Resource pTiledResource, scoped in D3D11_TILED_RESOURCE_COORDINATE pTileRegionStartCoordinate, scoped in D3D11_TILE_REGION_SIZE pTileRegionSize, ID3D11Buffer pBuffer, ulong BufferStartOffsetInBytes, uint Flags)
    {
        // The region size is pinned for the call.
        fixed (D3D11_TILE_REGION_SIZE* ppTileRegionSize = &pTileRegionSize)
        {
            // The start coordinate is pinned inside the size pin.
            fixed (D3D11_TILED_RESOURCE_COORDINATE* ppTileRegionStartCoordinate = &pTileRegionStartCoordinate)
            {
                // pBuffer, the byte offset and Flags pass through unchanged.
                @this.CopyTiles(pTiledResource, ppTileRegionStartCoordinate, ppTileRegionSize, pBuffer, BufferStartOffsetInBytes, Flags);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.UpdateTiles" />
    public static unsafe void UpdateTiles(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, ID3D11Resource pDestTiledResource, scoped in D3D11_TILED_RESOURCE_COORDINATE pDestTileRegionStartCoordinate, scoped in D3D11_TILE_REGION_SIZE pDestTileRegionSize, void* pSourceTileData, uint Flags)
    {
        // The destination size is pinned for the call.
        fixed (D3D11_TILE_REGION_SIZE* ppDestTileRegionSize = &pDestTileRegionSize)
        {
            // The destination coordinate is pinned inside the size pin.
            fixed (D3D11_TILED_RESOURCE_COORDINATE* ppDestTileRegionStartCoordinate = &pDestTileRegionStartCoordinate)
            {
                // pSourceTileData is already a raw pointer and is forwarded as given, so keeping
                // that memory valid for the call rests with the caller.
                @this.UpdateTiles(pDestTiledResource, ppDestTileRegionStartCoordinate, ppDestTileRegionSize, pSourceTileData, Flags);
            }
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.SetMarkerInt" />
    public static unsafe void SetMarkerInt(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, string pLabel, int Data)
    {
        // Pinning a string yields a pointer to its first character, followed by a null terminator;
        // a null string gives a null pointer.
        fixed (char* ppLabel = pLabel)
        {
            // The pinned characters are wrapped as PCWSTR and passed with Data unchanged.
            @this.SetMarkerInt((PCWSTR)ppLabel, Data);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceContext2.BeginEventInt" />
    public static unsafe void BeginEventInt(this Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext2 @this, string pLabel, int Data)
    {
        // The label is pinned in the same way, so its characters do not move during the call.
        fixed (char* ppLabel = pLabel)
        {
            // Forwards the PCWSTR label and the integer; the pin ends when the call returns.
            @this.BeginEventInt((PCWSTR)ppLabel, Data);
        }
    }
}

#endregion
#pragma warning restore CS0419, CS1573, CS1591
