/*
 * Adds extension methods to ID3D12Device that take spans, in/ref/out parameters, strings and
 * SafeHandles, turn them into the raw pointers the device interface expects, and forward each call
 * unchanged. Each method keeps no state. It pins its arguments with fixed only for the one native
 * call, so no pointer outlives that call. Span arguments supply a buffer pointer and, where
 * needed, an element count taken from their lengths, and several methods check that paired spans
 * agree before calling. Struct results come back through a local buffer, and several members have
 * a second overload that passes null for the output pointer.
 */
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D12;
using System.Runtime.Versioning;

namespace Windows.Win32;

#pragma warning disable 1591

/// <summary>
/// OverloadResolutionPriority(1) makes the compiler prefer the marked overload over other equally
/// applicable overloads declared in this class.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static unsafe class Graphics_Direct3D12_ID3D12Device_Extensions
{
    /// <summary>
    /// pDataSize is passed by ref as given and is not compared with pData.Length, so the caller
    /// must keep the two consistent. An empty pData reaches the native call as a null buffer
    /// pointer.
    /// </summary>
    public static void GetPrivateData(this ID3D12Device @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        unsafe
        {
            // Using fixed on an empty span yields a null pointer. Otherwise it pins the first
            // element until the block ends.
            fixed (byte* pData2 = pData)
            {
                // An in parameter may refer to a movable heap location, so it is pinned before its
                // address is taken.
                fixed (global::System.Guid* guid2 = &guid)
                {
                    @this.GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }
    }

    /// <summary>
    /// The byte count comes from pData.Length, so it always matches the buffer. An empty span sends
    /// a null pointer with a size of 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SetPrivateData(this ID3D12Device @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        unsafe
        {
            fixed (byte* pData2 = pData)
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    @this.SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }
    }

    /// <summary>
    /// Only the GUID needs pinning. The object is passed through to the interface member as a
    /// managed reference.
    /// </summary>
    public static void SetPrivateDataInterface(this ID3D12Device @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData)
    {
        unsafe
        {
            fixed (global::System.Guid* guid2 = &guid)
            {
                @this.SetPrivateDataInterface(guid2, pData);
            }
        }
    }

    public static void SetName(this ID3D12Device @this, global::System.String Name)
    {
        unsafe
        {
            // Using fixed on a string pins its characters, which .NET keeps followed by a null
            // character, so the native side gets a terminated wide string. A null Name pins to a
            // null pointer.
            fixed (char* Name2 = Name)
            {
                @this.SetName(Name2);
            }
        }
    }

    /// <summary>
    /// Both the descriptor and riid are passed by address. The created object comes back through
    /// ppCommandQueue as the interface that riid names, so the caller casts it to that interface.
    /// </summary>
    public static void CreateCommandQueue(this ID3D12Device @this, in D3D12_COMMAND_QUEUE_DESC pDesc, in global::System.Guid riid, out object ppCommandQueue)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                fixed (D3D12_COMMAND_QUEUE_DESC* pDesc2 = &pDesc)
                {
                    @this.CreateCommandQueue(pDesc2, riid2, out ppCommandQueue);
                }
            }
        }
    }

    /// <summary>
    /// Only riid needs pinning. The list type is passed by value.
    /// </summary>
    public static void CreateCommandAllocator(this ID3D12Device @this, D3D12_COMMAND_LIST_TYPE type, in global::System.Guid riid, out object ppCommandAllocator)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.CreateCommandAllocator(type, riid2, out ppCommandAllocator);
            }
        }
    }

    /// <summary>
    /// The descriptor goes on by in reference rather than as a pinned pointer, so only riid is
    /// pinned here.
    /// </summary>
    public static void CreateGraphicsPipelineState(this ID3D12Device @this, in D3D12_GRAPHICS_PIPELINE_STATE_DESC pDesc, in global::System.Guid riid, out object ppPipelineState)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.CreateGraphicsPipelineState(in pDesc, riid2, out ppPipelineState);
            }
        }
    }

    /// <summary>
    /// This works like CreateGraphicsPipelineState, but with the compute descriptor.
    /// </summary>
    public static void CreateComputePipelineState(this ID3D12Device @this, in D3D12_COMPUTE_PIPELINE_STATE_DESC pDesc, in global::System.Guid riid, out object ppPipelineState)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.CreateComputePipelineState(in pDesc, riid2, out ppPipelineState);
            }
        }
    }

    /// <summary>
    /// pInitialState may be null. It and pCommandAllocator pass through as interface references,
    /// and only riid is pinned.
    /// </summary>
    public static void CreateCommandList(this ID3D12Device @this, uint nodeMask, D3D12_COMMAND_LIST_TYPE type, ID3D12CommandAllocator pCommandAllocator, [global::System.Runtime.InteropServices.Optional]ID3D12PipelineState? pInitialState, in global::System.Guid riid, out object ppCommandList)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.CreateCommandList(nodeMask, type, pCommandAllocator, pInitialState, riid2, out ppCommandList);
            }
        }
    }

    /// <summary>
    /// The byte count sent is exactly pFeatureSupportData.Length. The span must therefore be sized
    /// to the structure that Feature selects, with no separate size argument to correct it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CheckFeatureSupport(this ID3D12Device @this, D3D12_FEATURE Feature, global::System.Span<byte> pFeatureSupportData)
    {
        unsafe
        {
            fixed (byte* pFeatureSupportData2 = pFeatureSupportData)
            {
                @this.CheckFeatureSupport(Feature, pFeatureSupportData2, (uint)pFeatureSupportData.Length);
            }
        }
    }

    /// <summary>
    /// The descriptor and riid are both pinned. The heap comes back in ppvHeap as the interface
    /// that riid names.
    /// </summary>
    public static void CreateDescriptorHeap(this ID3D12Device @this, in D3D12_DESCRIPTOR_HEAP_DESC pDescriptorHeapDesc, in global::System.Guid riid, out object ppvHeap)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                fixed (D3D12_DESCRIPTOR_HEAP_DESC* pDescriptorHeapDesc2 = &pDescriptorHeapDesc)
                {
                    @this.CreateDescriptorHeap(pDescriptorHeapDesc2, riid2, out ppvHeap);
                }
            }
        }
    }

    /// <summary>
    /// The blob arrives as a raw pointer and byte length, and nothing is pinned for it here. The
    /// caller must keep that memory valid and unmoved for the call.
    /// </summary>
    public static void CreateRootSignature(this ID3D12Device @this, uint nodeMask, void* pBlobWithRootSignature, nuint blobLengthInBytes, in global::System.Guid riid, out object ppvRootSignature)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.CreateRootSignature(nodeMask, pBlobWithRootSignature, blobLengthInBytes, riid2, out ppvRootSignature);
            }
        }
    }

    /// <summary>
    /// Only the sampler descriptor is pinned. DestDescriptor is a handle passed by value.
    /// </summary>
    public static void CreateSampler(this ID3D12Device @this, in D3D12_SAMPLER_DESC pDesc, D3D12_CPU_DESCRIPTOR_HANDLE DestDescriptor)
    {
        unsafe
        {
            fixed (D3D12_SAMPLER_DESC* pDesc2 = &pDesc)
            {
                @this.CreateSampler(pDesc2, DestDescriptor);
            }
        }
    }

    /// <summary>
    /// Each side, destination and source, is a list of range starts with an optional list of range
    /// sizes. The range count sent for a side is the length of its sizes span when that span is
    /// non-empty, and the length of its starts span otherwise.
    /// </summary>
    public static void CopyDescriptors(this ID3D12Device @this, global::System.ReadOnlySpan<D3D12_CPU_DESCRIPTOR_HANDLE> pDestDescriptorRangeStarts, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pDestDescriptorRangeSizes, global::System.ReadOnlySpan<D3D12_CPU_DESCRIPTOR_HANDLE> pSrcDescriptorRangeStarts, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<uint> pSrcDescriptorRangeSizes, D3D12_DESCRIPTOR_HEAP_TYPE DescriptorHeapsType)
    {
        unsafe
        {
            fixed (uint* pSrcDescriptorRangeSizes2 = pSrcDescriptorRangeSizes)
            {
                fixed (D3D12_CPU_DESCRIPTOR_HANDLE* pSrcDescriptorRangeStarts2 = pSrcDescriptorRangeStarts)
                {
                    fixed (uint* pDestDescriptorRangeSizes2 = pDestDescriptorRangeSizes)
                    {
                        fixed (D3D12_CPU_DESCRIPTOR_HANDLE* pDestDescriptorRangeStarts2 = pDestDescriptorRangeStarts)
                        {
                            // When both spans on a side are non-empty they must have equal
                            // lengths. For example, three destination starts with two sizes throw
                            // ArgumentException before any native call. Three starts with an empty
                            // sizes span send a count of 3 and a null sizes pointer.
                            if (!pDestDescriptorRangeStarts.IsEmpty && !pDestDescriptorRangeSizes.IsEmpty && pDestDescriptorRangeStarts.Length != pDestDescriptorRangeSizes.Length)
                            {
                                throw new global::System.ArgumentException();
                            }
                            if (!pSrcDescriptorRangeStarts.IsEmpty && !pSrcDescriptorRangeSizes.IsEmpty && pSrcDescriptorRangeStarts.Length != pSrcDescriptorRangeSizes.Length)
                            {
                                throw new global::System.ArgumentException();
                            }
                            // Counts are computed separately for each side, so destination and
                            // source may hold different numbers of ranges.
                            @this.CopyDescriptors((uint)(pDestDescriptorRangeSizes.IsEmpty ? pDestDescriptorRangeStarts.Length : pDestDescriptorRangeSizes.Length), pDestDescriptorRangeStarts2, pDestDescriptorRangeSizes2, (uint)(pSrcDescriptorRangeSizes.IsEmpty ? pSrcDescriptorRangeStarts.Length : pSrcDescriptorRangeSizes.Length), pSrcDescriptorRangeStarts2, pSrcDescriptorRangeSizes2, DescriptorHeapsType);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The descriptor count is pResourceDescs.Length, and visibleMask is forwarded unchanged. An
    /// empty span sends a count of 0 with a null pointer.
    /// </summary>
    public static D3D12_RESOURCE_ALLOCATION_INFO GetResourceAllocationInfo(this ID3D12Device @this, uint visibleMask, global::System.ReadOnlySpan<D3D12_RESOURCE_DESC> pResourceDescs)
    {
        unsafe
        {
            fixed (D3D12_RESOURCE_DESC* pResourceDescs2 = pResourceDescs)
            {
                // The struct result goes through a buffer the caller supplies. __result is that
                // buffer, and the pointer the call returns is dereferenced to copy the struct out
                // while __result is still in scope.
                D3D12_RESOURCE_ALLOCATION_INFO __result = default;
                return *@this.GetResourceAllocationInfo_StructReturn(&__result, visibleMask, (uint)pResourceDescs.Length, pResourceDescs2);
            }
        }
    }

    /// <summary>
    /// This uses the same buffer-and-dereference steps as GetResourceAllocationInfo. No pinning is
    /// needed because __result is a local.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static D3D12_HEAP_PROPERTIES GetCustomHeapProperties(this ID3D12Device @this, uint nodeMask, D3D12_HEAP_TYPE heapType)
    {
        unsafe
        {
            D3D12_HEAP_PROPERTIES __result = default;
            return *@this.GetCustomHeapProperties_StructReturn(&__result, nodeMask, heapType);
        }
    }

    /// <summary>
    /// The out parameter is pinned too, so the native call writes the new interface pointer
    /// straight into ppvHeap. The caller gets a raw COM pointer and must release the reference it
    /// carries.
    /// </summary>
    public static void CreateHeap(this ID3D12Device @this, in D3D12_HEAP_DESC pDesc, in global::System.Guid riid, out void* ppvHeap)
    {
        unsafe
        {
            fixed (void** ppvHeap2 = &ppvHeap)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    fixed (D3D12_HEAP_DESC* pDesc2 = &pDesc)
                    {
                        @this.CreateHeap(pDesc2, riid2, ppvHeap2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Null is passed as the output pointer, so no interface pointer comes back. The descriptor and
    /// riid are still sent.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CreateHeap(this ID3D12Device @this, in D3D12_HEAP_DESC pDesc, in global::System.Guid riid)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                fixed (D3D12_HEAP_DESC* pDesc2 = &pDesc)
                {
                    @this.CreateHeap(pDesc2, riid2, null);
                }
            }
        }
    }

    /// <summary>
    /// The SafeHandle's reference count is raised for the length of the native call, so the handle
    /// cannot be closed and its value reused while the raw copy is in use. success records whether
    /// that increment happened.
    /// </summary>
    public static void OpenSharedHandle(this ID3D12Device @this, global::System.Runtime.InteropServices.SafeHandle NTHandle, in global::System.Guid riid, out void* ppvObj)
    {
        bool success = false;
        try
        {
            unsafe
            {
                fixed (void** ppvObj2 = &ppvObj)
                {
                    fixed (global::System.Guid* riid2 = &riid)
                    {
                        HANDLE NTHandle2;
                        // A null handle throws before DangerousAddRef runs. success stays false,
                        // so the finally block releases nothing.
                        if (NTHandle is not null)
                        {
                            NTHandle.DangerousAddRef(ref success);
                            NTHandle2 = (HANDLE)NTHandle.DangerousGetHandle();
                        }
                        else
                        {
                            throw new global::System.ArgumentNullException(nameof(NTHandle));
                        }
                        @this.OpenSharedHandle(NTHandle2, riid2, ppvObj2);
                    }
                }
                return;
            }
        }
        finally
        {
            // This balances the DangerousAddRef above. It runs both after a normal return and when
            // the native call throws.
            if (success) NTHandle.DangerousRelease();
        }
    }

    /// <summary>
    /// The reference-counting steps are the same as in the overload above, but null is passed for
    /// the output pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void OpenSharedHandle(this ID3D12Device @this, global::System.Runtime.InteropServices.SafeHandle NTHandle, in global::System.Guid riid)
    {
        bool success = false;
        try
        {
            unsafe
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    HANDLE NTHandle2;
                    if (NTHandle is not null)
                    {
                        NTHandle.DangerousAddRef(ref success);
                        NTHandle2 = (HANDLE)NTHandle.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException(nameof(NTHandle));
                    }
                    @this.OpenSharedHandle(NTHandle2, riid2, null);
                }
                return;
            }
        }
        finally
        {
            if (success) NTHandle.DangerousRelease();
        }
    }

    /// <summary>
    /// The opened handle is returned inside a SafeFileHandle that owns it, so disposing the wrapper
    /// closes the handle.
    /// </summary>
    public static void OpenSharedHandleByName(this ID3D12Device @this, global::System.String Name, uint Access, out global::Microsoft.Win32.SafeHandles.SafeFileHandle pNTHandle)
    {
        unsafe
        {
            fixed (char* Name2 = Name)
            {
                // The owning wrapper is created, holding zero, before the native call. As a
                // result, no allocation stands between receiving the raw handle and storing it in
                // the wrapper.
                pNTHandle = new global::Microsoft.Win32.SafeHandles.SafeFileHandle((nint)0, ownsHandle: true);
                HANDLE pNTHandle2;
                @this.OpenSharedHandleByName(Name2, Access, &pNTHandle2);
                // Marshal.InitHandle stores the raw value into the wrapper that already exists.
                global::System.Runtime.InteropServices.Marshal.InitHandle(pNTHandle, (nint)pNTHandle2);
            }
        }
    }

    /// <summary>
    /// A null array is sent with a count of 0. Otherwise the count is the array length; for
    /// example, two pageables give 2.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void MakeResident(this ID3D12Device @this, ID3D12Pageable[] ppObjects)
        => @this.MakeResident((uint)(ppObjects?.Length ?? 0), ppObjects);

    /// <summary>
    /// The count is derived as in MakeResident, with 0 for a null array.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void Evict(this ID3D12Device @this, ID3D12Pageable[] ppObjects)
        => @this.Evict((uint)(ppObjects?.Length ?? 0), ppObjects);

    /// <summary>
    /// Only riid is pinned. InitialValue and Flags are passed by value.
    /// </summary>
    public static void CreateFence(this ID3D12Device @this, ulong InitialValue, D3D12_FENCE_FLAGS Flags, in global::System.Guid riid, out object ppFence)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                @this.CreateFence(InitialValue, Flags, riid2, out ppFence);
            }
        }
    }

    /// <summary>
    /// The subresource count is the length of pRowSizeInBytes when it is non-empty, otherwise the
    /// length of pNumRows, otherwise the length of pLayouts. Each optional span that is empty
    /// reaches the native call as a null pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GetCopyableFootprints(this ID3D12Device @this, in D3D12_RESOURCE_DESC pResourceDesc, uint FirstSubresource, ulong BaseOffset, [global::System.Runtime.InteropServices.Optional] global::System.Span<D3D12_PLACED_SUBRESOURCE_FOOTPRINT> pLayouts, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumRows, [global::System.Runtime.InteropServices.Optional] global::System.Span<ulong> pRowSizeInBytes, out ulong pTotalBytes)
    {
        unsafe
        {
            fixed (ulong* pTotalBytes2 = &pTotalBytes)
            {
                fixed (ulong* pRowSizeInBytes2 = pRowSizeInBytes)
                {
                    fixed (uint* pNumRows2 = pNumRows)
                    {
                        fixed (D3D12_PLACED_SUBRESOURCE_FOOTPRINT* pLayouts2 = pLayouts)
                        {
                            fixed (D3D12_RESOURCE_DESC* pResourceDesc2 = &pResourceDesc)
                            {
                                // Each of the other two spans is compared only with pLayouts, and
                                // only when both are non-empty. For example, four layouts with
                                // three row counts throw ArgumentException. Four layouts with both
                                // other spans empty give a count of 4.
                                if (!pLayouts.IsEmpty && !pNumRows.IsEmpty && pLayouts.Length != pNumRows.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                                if (!pLayouts.IsEmpty && !pRowSizeInBytes.IsEmpty && pLayouts.Length != pRowSizeInBytes.Length)
                                {
                                    throw new global::System.ArgumentException();
                                }
                                // pTotalBytes is written through its pinned address, so the
                                // caller's variable receives the total directly.
                                @this.GetCopyableFootprints(pResourceDesc2, FirstSubresource, (uint)(pRowSizeInBytes.IsEmpty ? (pNumRows.IsEmpty ? pLayouts.Length : pNumRows.Length) : pRowSizeInBytes.Length), BaseOffset, pLayouts2, pNumRows2, pRowSizeInBytes2, pTotalBytes2);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The checks and count rule are the same as in the overload above, but null is passed for the
    /// total byte size.
    /// </summary>
    public static void GetCopyableFootprints(this ID3D12Device @this, in D3D12_RESOURCE_DESC pResourceDesc, uint FirstSubresource, ulong BaseOffset, [global::System.Runtime.InteropServices.Optional] global::System.Span<D3D12_PLACED_SUBRESOURCE_FOOTPRINT> pLayouts, [global::System.Runtime.InteropServices.Optional] global::System.Span<uint> pNumRows, [global::System.Runtime.InteropServices.Optional] global::System.Span<ulong> pRowSizeInBytes)
    {
        unsafe
        {
            fixed (ulong* pRowSizeInBytes2 = pRowSizeInBytes)
            {
                fixed (uint* pNumRows2 = pNumRows)
                {
                    fixed (D3D12_PLACED_SUBRESOURCE_FOOTPRINT* pLayouts2 = pLayouts)
                    {
                        fixed (D3D12_RESOURCE_DESC* pResourceDesc2 = &pResourceDesc)
                        {
                            if (!pLayouts.IsEmpty && !pNumRows.IsEmpty && pLayouts.Length != pNumRows.Length)
                            {
                                throw new global::System.ArgumentException();
                            }
                            if (!pLayouts.IsEmpty && !pRowSizeInBytes.IsEmpty && pLayouts.Length != pRowSizeInBytes.Length)
                            {
                                throw new global::System.ArgumentException();
                            }
                            @this.GetCopyableFootprints(pResourceDesc2, FirstSubresource, (uint)(pRowSizeInBytes.IsEmpty ? (pNumRows.IsEmpty ? pLayouts.Length : pNumRows.Length) : pRowSizeInBytes.Length), BaseOffset, pLayouts2, pNumRows2, pRowSizeInBytes2, null);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Output is handled as in CreateHeap: the new interface pointer is written into ppvHeap
    /// through its pinned address.
    /// </summary>
    public static void CreateQueryHeap(this ID3D12Device @this, in D3D12_QUERY_HEAP_DESC pDesc, in global::System.Guid riid, out void* ppvHeap)
    {
        unsafe
        {
            fixed (void** ppvHeap2 = &ppvHeap)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    fixed (D3D12_QUERY_HEAP_DESC* pDesc2 = &pDesc)
                    {
                        @this.CreateQueryHeap(pDesc2, riid2, ppvHeap2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Null is passed as the output pointer, as in the matching CreateHeap overload.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CreateQueryHeap(this ID3D12Device @this, in D3D12_QUERY_HEAP_DESC pDesc, in global::System.Guid riid)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                fixed (D3D12_QUERY_HEAP_DESC* pDesc2 = &pDesc)
                {
                    @this.CreateQueryHeap(pDesc2, riid2, null);
                }
            }
        }
    }

    /// <summary>
    /// pRootSignature may be null and passes through as an interface reference. The signature
    /// object is written into ppvCommandSignature through its pinned address.
    /// </summary>
    public static void CreateCommandSignature(this ID3D12Device @this, in D3D12_COMMAND_SIGNATURE_DESC pDesc, [global::System.Runtime.InteropServices.Optional]ID3D12RootSignature? pRootSignature, in global::System.Guid riid, out void* ppvCommandSignature)
    {
        unsafe
        {
            fixed (void** ppvCommandSignature2 = &ppvCommandSignature)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    fixed (D3D12_COMMAND_SIGNATURE_DESC* pDesc2 = &pDesc)
                    {
                        @this.CreateCommandSignature(pDesc2, pRootSignature, riid2, ppvCommandSignature2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// This overload pins the descriptor and riid and passes null as the output pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CreateCommandSignature(this ID3D12Device @this, in D3D12_COMMAND_SIGNATURE_DESC pDesc, [global::System.Runtime.InteropServices.Optional] ID3D12RootSignature? pRootSignature, in global::System.Guid riid)
    {
        unsafe
        {
            fixed (global::System.Guid* riid2 = &riid)
            {
                fixed (D3D12_COMMAND_SIGNATURE_DESC* pDesc2 = &pDesc)
                {
                    @this.CreateCommandSignature(pDesc2, pRootSignature, riid2, null);
                }
            }
        }
    }

    /// <summary>
    /// Every out and ref argument is pinned, so the native call writes straight into the caller's
    /// variables. pNumSubresourceTilings is both read and updated by the call and is not compared
    /// with the span length, so the caller must keep them consistent.
    /// </summary>
    public static void GetResourceTiling(this ID3D12Device @this, ID3D12Resource pTiledResource, out uint pNumTilesForEntireResource, out D3D12_PACKED_MIP_INFO pPackedMipDesc, out D3D12_TILE_SHAPE pStandardTileShapeForNonPackedMips, ref uint pNumSubresourceTilings, uint FirstSubresourceTilingToGet, global::System.Span<D3D12_SUBRESOURCE_TILING> pSubresourceTilingsForNonPackedMips)
    {
        unsafe
        {
            fixed (D3D12_SUBRESOURCE_TILING* pSubresourceTilingsForNonPackedMips2 = pSubresourceTilingsForNonPackedMips)
            {
                fixed (uint* pNumSubresourceTilings2 = &pNumSubresourceTilings)
                {
                    fixed (D3D12_TILE_SHAPE* pStandardTileShapeForNonPackedMips2 = &pStandardTileShapeForNonPackedMips)
                    {
                        fixed (D3D12_PACKED_MIP_INFO* pPackedMipDesc2 = &pPackedMipDesc)
                        {
                            fixed (uint* pNumTilesForEntireResource2 = &pNumTilesForEntireResource)
                            {
                                @this.GetResourceTiling(pTiledResource, pNumTilesForEntireResource2, pPackedMipDesc2, pStandardTileShapeForNonPackedMips2, pNumSubresourceTilings2, FirstSubresourceTilingToGet, pSubresourceTilingsForNonPackedMips2);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Null is passed for the tile count, packed-mip description, tile shape and tiling count. Only
    /// the start index and the tiling array are forwarded, and the array is null when the span is
    /// empty.
    /// </summary>
    public static void GetResourceTiling(this ID3D12Device @this, ID3D12Resource pTiledResource, uint FirstSubresourceTilingToGet, global::System.Span<D3D12_SUBRESOURCE_TILING> pSubresourceTilingsForNonPackedMips)
    {
        unsafe
        {
            fixed (D3D12_SUBRESOURCE_TILING* pSubresourceTilingsForNonPackedMips2 = pSubresourceTilingsForNonPackedMips)
            {
                @this.GetResourceTiling(pTiledResource, null, null, null, null, FirstSubresourceTilingToGet, pSubresourceTilingsForNonPackedMips2);
            }
        }
    }

    /// <summary>
    /// This uses the same buffer-and-dereference steps as GetResourceAllocationInfo, copying the
    /// LUID out of the local __result.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static LUID GetAdapterLuid(this ID3D12Device @this)
    {
        unsafe
        {
            LUID __result = default;
            return *@this.GetAdapterLuid_StructReturn(&__result);
        }
    }
}
