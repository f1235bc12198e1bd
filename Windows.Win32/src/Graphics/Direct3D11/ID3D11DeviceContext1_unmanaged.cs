/*
 * Adds convenience overloads to the raw COM struct for the Direct3D 11.1 device context, so
 * callers can pass spans, `in` and `out` values instead of raw pointers and counts. Each wrapper
 * pins its managed arguments with `fixed` and forwards to the pointer-taking overload of the same
 * name. A span becomes a pointer plus its length; an empty span pins to a null pointer with a
 * count of zero. Where two spans describe the same slots, mismatched lengths throw
 * `ArgumentException` and the count comes from whichever span is non-empty. Overloads that drop an
 * optional output pass null for it, and `QueryInterface<T>` takes its IID from `T`.
 */
using System;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D11;

/// <include file='ID3D11DeviceContext1.mdx' path='/remarks/*'/>
[global::System.Runtime.InteropServices.GuidAttribute("BB2C6FAA-B5FB-4082-8E6B-388B8CFA90E1")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DeviceContext1_unmanaged : IComIID
{
    /// <summary>
    /// The struct holds only this function-table pointer, so a pointer to the struct has the same
    /// layout as the native interface pointer. Being private, it is reached only by this struct's
    /// own members.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// The same interface ID as the `GuidAttribute` string on the struct, written with the
    /// `Guid(uint, ushort, ushort, byte × 8)` constructor so no string parsing happens at run time.
    /// </summary>
    public static readonly Guid IID_Guid = new(0xbb2c6faa, 0xb5fb, 0x4082, 0x8e, 0x6b, 0x38, 0x8b, 0x8c, 0xfa, 0x90, 0xe1);

    /// <include file='ID3D11DeviceContext1.QueryInterface.mdx' path='/method[@name="QueryInterface"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        // `in` and `out` parameters may refer to heap memory that the garbage collector can move,
        // so both are pinned for the native call. The native side then writes straight into the
        // caller's variable.
        fixed (void** ppvObject2 = &ppvObject)
        fixed (Guid* riidLocal = &riid)
        {
            // Returns the native HRESULT unchanged and does not clear `ppvObject` on failure,
            // unlike `QueryInterface<T>` at the end of the struct.
            return QueryInterface(riidLocal, ppvObject2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GetPrivateData.mdx' path='/method[@name="GetPrivateData_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void GetPrivateData(in Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        // An empty span pins to a null data pointer. The span's length is not passed anywhere.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        fixed (Guid* guid2 = &guid)
        {
            // `pDataSize` alone tells the native side how large the buffer is, and it can change
            // the value on return. The caller must keep it no larger than the span, because
            // nothing here compares the two.
            GetPrivateData(guid2, ref pDataSize, (void*)pData2);
        }
    }

    /// <include file='ID3D11DeviceContext1.SetPrivateData.mdx' path='/method[@name="SetPrivateData_1"]/*'/>
    public void SetPrivateData(in Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        // `ReadOnlySpan` has no length check here. The span's own length becomes the data size in
        // the next call.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        fixed (Guid* guid2 = &guid)
        {
            // A 16-byte span sends `DataSize` 16 with a pointer to its first byte. An empty span
            // sends 0 and a null pointer.
            SetPrivateData(guid2, (uint)pData.Length, (void*)pData2);
        }
    }

    /// <include file='ID3D11DeviceContext1.SetPrivateDataInterface.mdx' path='/method[@name="SetPrivateDataInterface"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void SetPrivateDataInterface(in Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
    {
        // Only the GUID needs pinning, because `pData` is already a raw pointer and is passed as
        // it stands, null included.
        fixed (Guid* guid2 = &guid)
        {
            // Forwards to the pointer overload with the pinned GUID address.
            SetPrivateDataInterface(guid2, pData);
        }
    }

    /// <include file='ID3D11DeviceContext1.Map.mdx' path='/method[@name="Map_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags, out D3D11_MAPPED_SUBRESOURCE pMappedResource)
    {
        // Pins the caller's `out` struct so the native call can fill the mapping description
        // directly. The `out` value is whatever the native side wrote.
        fixed (D3D11_MAPPED_SUBRESOURCE* pMappedResource2 = &pMappedResource)
        {
            // Forwards to the pointer overload; no HRESULT comes back through this wrapper.
            Map(pResource, Subresource, MapType, MapFlags, pMappedResource2);
        }
    }

    /// <include file='ID3D11DeviceContext1.Map.mdx' path='/method[@name="Map_2"]/*'/>
    public void Map(ID3D11Resource_unmanaged* pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags)
    {
        // Passes null for the mapped-resource output, for callers that map a resource without
        // reading the description back.
        Map(pResource, Subresource, MapType, MapFlags, null);
    }

    /// <include file='ID3D11DeviceContext1.IASetVertexBuffers.mdx' path='/method[@name="IASetVertexBuffers"]/*'/>
    public void IASetVertexBuffers(uint StartSlot, in ID3D11Buffer_unmanaged* ppVertexBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pStrides, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pOffsets)
    {
        // Both spans are pinned before any check runs. An empty span yields a null pointer, which
        // sends "no strides" or "no offsets".
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
        fixed (uint* pStrides2 = &pStrides.GetPinnableReference())
        {
            // When both spans are non-empty, their lengths must match. For example, three strides
            // with two offsets throws, while three strides with zero offsets is accepted.
            if (!pStrides.IsEmpty && !pOffsets.IsEmpty && pStrides.Length != pOffsets.Length)
                throw new global::System.ArgumentException();
            // The buffer count is taken from the offsets when they are non-empty, and otherwise
            // from the strides. For example, strides {24, 12} with empty offsets gives a count of
            // 2, and two empty spans give 0. The count never comes from `ppVertexBuffers`, which
            // is a single reference to the first buffer pointer.
            IASetVertexBuffers(StartSlot, pOffsets.IsEmpty ? (uint)pStrides.Length : (uint)pOffsets.Length, ppVertexBuffers, pStrides2, pOffsets2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GetData.mdx' path='/method[@name="GetData_1"]/*'/>
    public void GetData(ID3D11Asynchronous_unmanaged* pAsync, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData, uint GetDataFlags)
    {
        // An empty span pins to null, and its zero length goes out as `DataSize`.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        {
            // `DataSize` is the span length in bytes. For example, an 8-byte span sends 8 and a
            // pointer to its first byte.
            GetData(pAsync, (void*)pData2, (uint)pData.Length, GetDataFlags);
        }
    }

    /// <include file='ID3D11DeviceContext1.OMSetRenderTargetsAndUnorderedAccessViews.mdx' path='/method[@name="OMSetRenderTargetsAndUnorderedAccessViews"]/*'/>
    public void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, [global::System.Runtime.InteropServices.Optional] ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, in ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pUAVInitialCounts)
    {
        // Only the initial-counts span is pinned. The view and target arguments are already
        // pointers or `in` references.
        fixed (uint* pUAVInitialCounts2 = &pUAVInitialCounts.GetPinnableReference())
        {
            // The number of unordered access views sent is the length of `pUAVInitialCounts`. Two
            // counts bind two views starting at `UAVStartSlot`, and an empty span sends 0 with a
            // null pointer. `NumRTVs` is passed through as given.
            OMSetRenderTargetsAndUnorderedAccessViews(NumRTVs, ppRenderTargetViews, pDepthStencilView, UAVStartSlot, (uint)pUAVInitialCounts.Length, ppUnorderedAccessViews, pUAVInitialCounts2);
        }
    }

    /// <include file='ID3D11DeviceContext1.OMSetBlendState.mdx' path='/method[@name="OMSetBlendState"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void OMSetBlendState([global::System.Runtime.InteropServices.Optional] ID3D11BlendState_unmanaged* pBlendState, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<float> BlendFactor, uint SampleMask)
    {
        // Pins the blend-factor floats before the length check below.
        fixed (float* BlendFactor2 = &BlendFactor.GetPinnableReference())
        {
            // Fewer than four floats throws, and that includes an empty span, so this overload
            // cannot send a null blend factor. A span longer than four passes the check.
            if (BlendFactor.Length < 4)
                throw new global::System.ArgumentException();
            // Forwards to the pointer overload, which receives only the address of the first float
            // and no length.
            OMSetBlendState(pBlendState, BlendFactor2, SampleMask);
        }
    }

    /// <include file='ID3D11DeviceContext1.SOSetTargets.mdx' path='/method[@name="SOSetTargets"]/*'/>
    public void SOSetTargets(in ID3D11Buffer_unmanaged* ppSOTargets, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pOffsets)
    {
        // An empty offsets span pins to a null pointer.
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
        {
            // The number of stream-output targets is the length of `pOffsets`. Three offsets means
            // three targets, read from the `ppSOTargets` reference.
            SOSetTargets((uint)pOffsets.Length, ppSOTargets, pOffsets2);
        }
    }

    /// <include file='ID3D11DeviceContext1.RSSetViewports.mdx' path='/method[@name="RSSetViewports"]/*'/>
    public void RSSetViewports([global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<D3D11_VIEWPORT> pViewports)
    {
        // Pins the viewport array; an empty span gives a null pointer.
        fixed (D3D11_VIEWPORT* pViewports2 = &pViewports.GetPinnableReference())
        {
            // The viewport count is the span length. For example, two viewports sends 2, and an
            // empty span sends 0 with a null pointer.
            RSSetViewports((uint)pViewports.Length, pViewports2);
        }
    }

    /// <include file='ID3D11DeviceContext1.RSSetScissorRects.mdx' path='/method[@name="RSSetScissorRects"]/*'/>
    public void RSSetScissorRects([global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<global::Windows.Win32.Foundation.RECT> pRects)
    {
        // Pins the rectangle array; an empty span gives a null pointer.
        fixed (global::Windows.Win32.Foundation.RECT* pRects2 = &pRects.GetPinnableReference())
        {
            // The scissor-rectangle count is the span length, so an empty span sends zero
            // rectangles and a null pointer.
            RSSetScissorRects((uint)pRects.Length, pRects2);
        }
    }

    /// <include file='ID3D11DeviceContext1.CSSetUnorderedAccessViews.mdx' path='/method[@name="CSSetUnorderedAccessViews"]/*'/>
    public void CSSetUnorderedAccessViews(uint StartSlot, in ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pUAVInitialCounts)
    {
        // Pins the initial counts; the views come in as an `in` reference to the first pointer.
        fixed (uint* pUAVInitialCounts2 = &pUAVInitialCounts.GetPinnableReference())
        {
            // The number of views bound is the length of `pUAVInitialCounts`. Four counts bind
            // four views starting at `StartSlot`.
            CSSetUnorderedAccessViews(StartSlot, (uint)pUAVInitialCounts.Length, ppUnorderedAccessViews, pUAVInitialCounts2);
        }
    }

    /// <include file='ID3D11DeviceContext1.PSGetShader.mdx' path='/method[@name="PSGetShader_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void PSGetShader(out ID3D11PixelShader_unmanaged* ppPixelShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        // Pins the caller's class-instance count so the native side can read it and write it back.
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
        {
            // The shader and the first class instance come back through the `out` parameters.
            // `pNumClassInstances` travels both ways through the pinned pointer.
            PSGetShader(out ppPixelShader, out ppClassInstances, pNumClassInstances2);
        }
    }

    /// <include file='ID3D11DeviceContext1.PSGetShader.mdx' path='/method[@name="PSGetShader_2"]/*'/>
    public void PSGetShader(out ID3D11PixelShader_unmanaged* ppPixelShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        // Passes null for the instance count, for callers that want only the shader and first
        // class-instance pointers.
        PSGetShader(out ppPixelShader, out ppClassInstances, null);
    }

    /// <include file='ID3D11DeviceContext1.VSGetShader.mdx' path='/method[@name="VSGetShader_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void VSGetShader(out ID3D11VertexShader_unmanaged* ppVertexShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        // Pins the count, which is both read and updated through the pointer.
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
        {
            // Forwards with the pinned count pointer; the outputs are written by the pointer
            // overload.
            VSGetShader(out ppVertexShader, out ppClassInstances, pNumClassInstances2);
        }
    }

    /// <include file='ID3D11DeviceContext1.VSGetShader.mdx' path='/method[@name="VSGetShader_2"]/*'/>
    public void VSGetShader(out ID3D11VertexShader_unmanaged* ppVertexShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        // Null count pointer; otherwise the same as the three-argument vertex-shader overload.
        VSGetShader(out ppVertexShader, out ppClassInstances, null);
    }

    /// <include file='ID3D11DeviceContext1.IAGetVertexBuffers.mdx' path='/method[@name="IAGetVertexBuffers"]/*'/>
    public void IAGetVertexBuffers(uint StartSlot, out ID3D11Buffer_unmanaged* ppVertexBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pStrides, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pOffsets)
    {
        // Pins both output spans; an empty span pins to null, meaning "don't return this array".
        fixed (uint* pOffsets2 = &pOffsets.GetPinnableReference())
        fixed (uint* pStrides2 = &pStrides.GetPinnableReference())
        {
            // Output spans of different non-zero lengths are rejected, the same rule as in
            // `IASetVertexBuffers`.
            if (!pStrides.IsEmpty && !pOffsets.IsEmpty && pStrides.Length != pOffsets.Length)
                throw new global::System.ArgumentException();
            // The slot count is chosen as in `IASetVertexBuffers`: offsets length if non-empty,
            // else strides length. The caller must size the spans to the number of slots it wants
            // back.
            IAGetVertexBuffers(StartSlot, pOffsets.IsEmpty ? (uint)pStrides.Length : (uint)pOffsets.Length, out ppVertexBuffers, pStrides2, pOffsets2);
        }
    }

    /// <include file='ID3D11DeviceContext1.IAGetIndexBuffer.mdx' path='/method[@name="IAGetIndexBuffer_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void IAGetIndexBuffer(out ID3D11Buffer_unmanaged* pIndexBuffer, out DXGI_FORMAT Format, out uint Offset)
    {
        // Pins both `out` locals so the native call can write the format and the offset into them.
        fixed (uint* Offset2 = &Offset)
        fixed (DXGI_FORMAT* Format2 = &Format)
        {
            // The buffer pointer comes back through `out`; the format and offset come back through
            // the pinned addresses.
            IAGetIndexBuffer(out pIndexBuffer, Format2, Offset2);
        }
    }

    /// <include file='ID3D11DeviceContext1.IAGetIndexBuffer.mdx' path='/method[@name="IAGetIndexBuffer_2"]/*'/>
    public void IAGetIndexBuffer(out ID3D11Buffer_unmanaged* pIndexBuffer)
    {
        // Passes null for format and offset, returning only the index buffer pointer.
        IAGetIndexBuffer(out pIndexBuffer, null, null);
    }

    /// <include file='ID3D11DeviceContext1.GSGetShader.mdx' path='/method[@name="GSGetShader_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void GSGetShader(out ID3D11GeometryShader_unmanaged* ppGeometryShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        // Pins the instance count for two-way use.
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
        {
            // Forwards; shader and first instance returned via `out`.
            GSGetShader(out ppGeometryShader, out ppClassInstances, pNumClassInstances2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GSGetShader.mdx' path='/method[@name="GSGetShader_2"]/*'/>
    public void GSGetShader(out ID3D11GeometryShader_unmanaged* ppGeometryShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        // Null count pointer version of the geometry-shader getter.
        GSGetShader(out ppGeometryShader, out ppClassInstances, null);
    }

    /// <include file='ID3D11DeviceContext1.IAGetPrimitiveTopology.mdx' path='/method[@name="IAGetPrimitiveTopology"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void IAGetPrimitiveTopology(out D3D_PRIMITIVE_TOPOLOGY pTopology)
    {
        // Pins the caller's `out` topology so the native call can store it.
        fixed (D3D_PRIMITIVE_TOPOLOGY* pTopology2 = &pTopology)
        {
            // Forwards the pinned address. No count or HRESULT is involved.
            IAGetPrimitiveTopology(pTopology2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GetPredication.mdx' path='/method[@name="GetPredication_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void GetPredication(out ID3D11Predicate_unmanaged* ppPredicate, out BOOL pPredicateValue)
    {
        // Pins the `out` `BOOL` for the predicate value.
        fixed (BOOL* pPredicateValue2 = &pPredicateValue)
        {
            // The predicate pointer comes back via `out`, and the value through the pinned `BOOL`.
            GetPredication(out ppPredicate, pPredicateValue2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GetPredication.mdx' path='/method[@name="GetPredication_2"]/*'/>
    public void GetPredication(out ID3D11Predicate_unmanaged* ppPredicate)
    {
        // Passes null for the predicate value, returning only the predicate pointer.
        GetPredication(out ppPredicate, null);
    }

    /// <include file='ID3D11DeviceContext1.OMGetBlendState.mdx' path='/method[@name="OMGetBlendState_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void OMGetBlendState(out ID3D11BlendState_unmanaged* ppBlendState, [global::System.Runtime.InteropServices.Optional] global::System.Span<float> BlendFactor, out uint pSampleMask)
    {
        // Pins both the sample-mask output and the blend-factor span.
        fixed (uint* pSampleMask2 = &pSampleMask)
        fixed (float* BlendFactor2 = &BlendFactor.GetPinnableReference())
        {
            // The output span must hold at least four floats, so an empty span throws rather than
            // opting out of the blend factor.
            if (BlendFactor.Length < 4)
                throw new global::System.ArgumentException();
            // The blend state comes back via `out`, and the factors and mask through the pinned
            // pointers.
            OMGetBlendState(out ppBlendState, BlendFactor2, pSampleMask2);
        }
    }

    /// <include file='ID3D11DeviceContext1.OMGetBlendState.mdx' path='/method[@name="OMGetBlendState_2"]/*'/>
    public void OMGetBlendState(out ID3D11BlendState_unmanaged* ppBlendState, [global::System.Runtime.InteropServices.Optional] global::System.Span<float> BlendFactor)
    {
        // Same as the overload above, but without a sample-mask output.
        fixed (float* BlendFactor2 = &BlendFactor.GetPinnableReference())
        {
            // The four-float minimum still applies here, even though the mask is dropped.
            if (BlendFactor.Length < 4)
                throw new global::System.ArgumentException();
            // Passes null for the sample mask.
            OMGetBlendState(out ppBlendState, BlendFactor2, null);
        }
    }

    /// <include file='ID3D11DeviceContext1.OMGetDepthStencilState.mdx' path='/method[@name="OMGetDepthStencilState_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void OMGetDepthStencilState(out ID3D11DepthStencilState_unmanaged* ppDepthStencilState, out uint pStencilRef)
    {
        // Pins the `out` stencil reference.
        fixed (uint* pStencilRef2 = &pStencilRef)
        {
            // Forwards, returning the state via `out` and the reference via the pinned pointer.
            OMGetDepthStencilState(out ppDepthStencilState, pStencilRef2);
        }
    }

    /// <include file='ID3D11DeviceContext1.OMGetDepthStencilState.mdx' path='/method[@name="OMGetDepthStencilState_2"]/*'/>
    public void OMGetDepthStencilState(out ID3D11DepthStencilState_unmanaged* ppDepthStencilState)
    {
        // Passes null for the stencil reference.
        OMGetDepthStencilState(out ppDepthStencilState, null);
    }

    /// <include file='ID3D11DeviceContext1.RSGetViewports.mdx' path='/method[@name="RSGetViewports"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void RSGetViewports(ref uint pNumViewports, [global::System.Runtime.InteropServices.Optional] global::System.Span<D3D11_VIEWPORT> pViewports)
    {
        // An empty span pins to null. The span length itself is not passed.
        fixed (D3D11_VIEWPORT* pViewports2 = &pViewports.GetPinnableReference())
        {
            // `pNumViewports` goes through by reference unchanged, so the caller sets it to at
            // most the span length. Nothing here compares the two.
            RSGetViewports(ref pNumViewports, pViewports2);
        }
    }

    /// <include file='ID3D11DeviceContext1.RSGetScissorRects.mdx' path='/method[@name="RSGetScissorRects"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void RSGetScissorRects(ref uint pNumRects, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Foundation.RECT> pRects)
    {
        // Pins the output rectangles; an empty span becomes a null pointer.
        fixed (global::Windows.Win32.Foundation.RECT* pRects2 = &pRects.GetPinnableReference())
        {
            // As with viewports, the count travels by reference and is not checked against the
            // span.
            RSGetScissorRects(ref pNumRects, pRects2);
        }
    }

    /// <include file='ID3D11DeviceContext1.HSGetShader.mdx' path='/method[@name="HSGetShader_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void HSGetShader(out ID3D11HullShader_unmanaged* ppHullShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        // Pins the hull-shader instance count for two-way use.
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
        {
            // Forwards; shader and first instance come back via `out`.
            HSGetShader(out ppHullShader, out ppClassInstances, pNumClassInstances2);
        }
    }

    /// <include file='ID3D11DeviceContext1.HSGetShader.mdx' path='/method[@name="HSGetShader_2"]/*'/>
    public void HSGetShader(out ID3D11HullShader_unmanaged* ppHullShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        // Null count pointer variant.
        HSGetShader(out ppHullShader, out ppClassInstances, null);
    }

    /// <include file='ID3D11DeviceContext1.DSGetShader.mdx' path='/method[@name="DSGetShader_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void DSGetShader(out ID3D11DomainShader_unmanaged* ppDomainShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        // Pins the domain-shader instance count.
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
        {
            // Forwards; outputs written by the pointer overload.
            DSGetShader(out ppDomainShader, out ppClassInstances, pNumClassInstances2);
        }
    }

    /// <include file='ID3D11DeviceContext1.DSGetShader.mdx' path='/method[@name="DSGetShader_2"]/*'/>
    public void DSGetShader(out ID3D11DomainShader_unmanaged* ppDomainShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        // Null count pointer variant.
        DSGetShader(out ppDomainShader, out ppClassInstances, null);
    }

    /// <include file='ID3D11DeviceContext1.CSGetShader.mdx' path='/method[@name="CSGetShader_1"]/*'/>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public void CSGetShader(out ID3D11ComputeShader_unmanaged* ppComputeShader, out ID3D11ClassInstance_unmanaged* ppClassInstances, ref uint pNumClassInstances)
    {
        // Pins the compute-shader instance count.
        fixed (uint* pNumClassInstances2 = &pNumClassInstances)
        {
            // Forwards; shader and first instance come back via `out`.
            CSGetShader(out ppComputeShader, out ppClassInstances, pNumClassInstances2);
        }
    }

    /// <include file='ID3D11DeviceContext1.CSGetShader.mdx' path='/method[@name="CSGetShader_2"]/*'/>
    public void CSGetShader(out ID3D11ComputeShader_unmanaged* ppComputeShader, out ID3D11ClassInstance_unmanaged* ppClassInstances)
    {
        // Null count pointer variant.
        CSGetShader(out ppComputeShader, out ppClassInstances, null);
    }

    /// <include file='ID3D11DeviceContext1.VSSetConstantBuffers1.mdx' path='/method[@name="VSSetConstantBuffers1"]/*'/>
    public void VSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pins both constant-range spans; an empty one becomes a null pointer.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // `pFirstConstant` and `pNumConstants` describe the same buffers, so when both are
            // given their lengths must match. For example, 2 and 3 throws.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // The buffer count is `pNumConstants.Length` if non-empty, else
            // `pFirstConstant.Length`. For example, first constants {0, 16} with counts {16, 32}
            // binds 2 buffers from `StartSlot`.
            VSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.HSSetConstantBuffers1.mdx' path='/method[@name="HSSetConstantBuffers1"]/*'/>
    public void HSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pins the two range spans for the hull stage.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Same length rule as the vertex-stage version.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // The count is chosen the same way; `ppConstantBuffers` is a reference to the first
            // buffer pointer.
            HSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.DSSetConstantBuffers1.mdx' path='/method[@name="DSSetConstantBuffers1"]/*'/>
    public void DSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pins the domain-stage range spans.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Rejects mismatched non-empty range spans.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // The count comes from the non-empty span, with counts preferred over first constants.
            DSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GSSetConstantBuffers1.mdx' path='/method[@name="GSSetConstantBuffers1"]/*'/>
    public void GSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pins the geometry-stage range spans.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // The lengths must agree when both spans are given.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // Two empty spans send a count of 0 with null range pointers.
            GSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.PSSetConstantBuffers1.mdx' path='/method[@name="PSSetConstantBuffers1"]/*'/>
    public void PSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pins the pixel-stage range spans.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Rejects mismatched non-empty range spans.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // For example, counts {64} with an empty first-constant span binds one buffer with a
            // null first-constant pointer.
            PSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.CSSetConstantBuffers1.mdx' path='/method[@name="CSSetConstantBuffers1"]/*'/>
    public void CSSetConstantBuffers1(uint StartSlot, in ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pNumConstants)
    {
        // Pins the compute-stage range spans.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // The lengths must agree when both spans are given.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // Forwards with the count taken from the non-empty span.
            CSSetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.VSGetConstantBuffers1.mdx' path='/method[@name="VSGetConstantBuffers1"]/*'/>
    public void VSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumConstants)
    {
        // Output spans are pinned, and an empty one means that range is not returned.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Output range spans must be the same length when both are supplied.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // The count of buffers read back is the length of the non-empty span. Only the first
            // buffer pointer comes back through `out`.
            VSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.HSGetConstantBuffers1.mdx' path='/method[@name="HSGetConstantBuffers1"]/*'/>
    public void HSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumConstants)
    {
        // Pins the hull-stage output ranges.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Rejects mismatched non-empty output spans.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // Forwards with the span-derived count.
            HSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.DSGetConstantBuffers1.mdx' path='/method[@name="DSGetConstantBuffers1"]/*'/>
    public void DSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumConstants)
    {
        // Pins the domain-stage output ranges.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // The lengths must agree when both spans are given.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // Forwards with the span-derived count.
            DSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.GSGetConstantBuffers1.mdx' path='/method[@name="GSGetConstantBuffers1"]/*'/>
    public void GSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumConstants)
    {
        // Pins the geometry-stage output ranges.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Rejects mismatched non-empty output spans.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // Forwards with the span-derived count.
            GSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.PSGetConstantBuffers1.mdx' path='/method[@name="PSGetConstantBuffers1"]/*'/>
    public void PSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumConstants)
    {
        // Pins the pixel-stage output ranges.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // The lengths must agree when both spans are given.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // Forwards with the span-derived count.
            PSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.CSGetConstantBuffers1.mdx' path='/method[@name="CSGetConstantBuffers1"]/*'/>
    public void CSGetConstantBuffers1(uint StartSlot, out ID3D11Buffer_unmanaged* ppConstantBuffers, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pFirstConstant, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumConstants)
    {
        // Pins the compute-stage output ranges.
        fixed (uint* pNumConstants2 = &pNumConstants.GetPinnableReference())
        fixed (uint* pFirstConstant2 = &pFirstConstant.GetPinnableReference())
        {
            // Rejects mismatched non-empty output spans.
            if (!pFirstConstant.IsEmpty && !pNumConstants.IsEmpty && pFirstConstant.Length != pNumConstants.Length)
                throw new global::System.ArgumentException();
            // With both spans empty the count is 0 and both range pointers are null.
            CSGetConstantBuffers1(StartSlot, pNumConstants.IsEmpty ? (uint)pFirstConstant.Length : (uint)pNumConstants.Length, out ppConstantBuffers, pFirstConstant2, pNumConstants2);
        }
    }

    /// <include file='ID3D11DeviceContext1.ClearView.mdx' path='/method[@name="ClearView"]/*'/>
    public void ClearView(ID3D11View_unmanaged* pView, in float Color, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<global::Windows.Win32.Foundation.RECT> pRect)
    {
        // Pins the optional rectangles; an empty span becomes a null pointer.
        fixed (global::Windows.Win32.Foundation.RECT* pRect2 = &pRect.GetPinnableReference())
        {
            // The rectangle count is the span length. Two rectangles sends 2, and an empty span
            // sends 0 with a null pointer.
            ClearView(pView, Color, pRect2, (uint)pRect.Length);
        }
    }

    /// <include file='ID3D11DeviceContext1.DiscardView1.mdx' path='/method[@name="DiscardView1"]/*'/>
    public void DiscardView1(ID3D11View_unmanaged* pResourceView, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<global::Windows.Win32.Foundation.RECT> pRects)
    {
        // Pins the rectangles to discard; an empty span becomes a null pointer.
        fixed (global::Windows.Win32.Foundation.RECT* pRects2 = &pRects.GetPinnableReference())
        {
            // The rectangle count is the span length. An empty span sends 0 and a null pointer.
            DiscardView1(pResourceView, pRects2, (uint)pRects.Length);
        }
    }

    /// <inheritdoc cref="Windows.Win32.System.Com.IUnknown.QueryInterface(Guid*, void**)"/>
    public HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        // `Type.GUID` reads the `GuidAttribute` on `T`, so `T` should be an interface struct that
        // carries one, as this struct does.
        Guid iid = typeof(T).GUID;
        void* pv;
        // pv is read only after a success, so it needs no initial value.
        HRESULT __result = QueryInterface(&iid, &pv);
        // On failure ppv is set to null instead of reading pv, so the caller never gets a
        // leftover pointer. The HRESULT is still returned for the caller to inspect.
        ppv = __result.Succeeded ? (T*)pv : null;
        return __result;
    }
}
