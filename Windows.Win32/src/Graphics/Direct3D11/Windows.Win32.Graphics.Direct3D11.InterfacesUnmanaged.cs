// Written by hand in the shape of the CsWin32 0.3.275 output beside it (types missing from the checked-in output).
#pragma warning disable IDE0055 // fix formatting
#pragma warning disable SYSLIB1054

namespace Windows.Win32.Graphics.Direct3D11;

public unsafe partial struct ID3D11Asynchronous_unmanaged
{
    /// <summary>
    /// Reads slot 0 of the object's function table and calls it with the object's own address. Slot
    /// 0 is IUnknown's QueryInterface in every COM interface, so this body has the same shape in
    /// every struct here and only the pointer type changes. The HRESULT is returned unchecked. A
    /// caller asking for an interface the object does not implement therefore gets E_NOINTERFACE
    /// back as a value rather than an exception. On success *ppvObject holds a new reference that
    /// the caller must release.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        // AsPointer(ref this) yields the address of this struct, and that is correct only because
        // these structs are reached through pointers to the native object and never copied. A
        // struct copied into a local would hand the native method the copy's address as its
        // object, while lpVtbl would still be read from the copy. The cast to a Stdcall function
        // pointer selects the COM calling convention, which matters on 32-bit Windows; the 64-bit
        // convention ignores it.
        return ((delegate* unmanaged[Stdcall]<ID3D11Asynchronous_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Asynchronous_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// Slots 4, 5 and 6 hold the private-data trio that every Direct3D 11 device child inherits.
    /// They come after IUnknown's slots 0 to 2 and GetDevice at slot 3, which is why the same three
    /// indices recur in each device-child struct below. pDataSize is in and out: going in it is the
    /// byte capacity of pData, and coming back it is the number of bytes stored under guid.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, uint* pDataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Asynchronous_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Asynchronous_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSize, pData).ThrowOnFailure();
    }

    /// <summary>
    /// The native side copies DataSize bytes from pData and files them under guid, so the caller's
    /// buffer may be freed once this returns. The HRESULT goes to ThrowOnFailure instead of back to
    /// the caller, which is why the method is void.
    /// </summary>
    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Asynchronous_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Asynchronous_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Stores an interface pointer under guid instead of raw bytes. The object keeps its own
    /// reference to pData for as long as the entry lasts. The caller's reference is unaffected and
    /// must still be released by the caller.
    /// </summary>
    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Asynchronous_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Asynchronous_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11BlendState1_unmanaged
{
    /// <summary>
    /// Each call spells out the native signature by hand in its function-pointer type, and nothing
    /// checks that type against the real method. A wrong parameter type, order or count misreads
    /// the arguments at run time instead of failing to compile.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11BlendState1_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11BlendState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// Here pData is void*, while most structs further down take byte* for the same parameter. Both
    /// pass the same address to the same slot, so the choice only changes which pointer types a
    /// caller can pass without a cast.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, uint* pDataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState1_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11BlendState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState1_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11BlendState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    /// <summary>
    /// As in the other device-child structs, the interface stored under guid gains a reference held
    /// by the blend-state object. Storing a different interface under the same guid or destroying
    /// the object is what gives that reference up.
    /// </summary>
    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState1_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11BlendState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 7 is the first slot after the device-child methods, and the blend-state interface puts
    /// GetDesc there. The native method returns nothing, so there is no HRESULT to check, and pDesc
    /// must point to writable storage for a whole D3D11_BLEND_DESC.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC*, void>)lpVtbl[7])((ID3D11BlendState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    /// <summary>
    /// The extended interface appends GetDesc1 at slot 8, right after the inherited GetDesc at slot
    /// 7, so one object answers both calls. pDesc must point to a D3D11_BLEND_DESC1. Passing
    /// storage sized for the smaller D3D11_BLEND_DESC would let the native side write past its end.
    /// </summary>
    public unsafe void GetDesc1(global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1*, void>)lpVtbl[8])((ID3D11BlendState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11BlendState_unmanaged
{
    /// <summary>
    /// This struct uses the same slots as ID3D11BlendState1_unmanaged above, because the extended
    /// interface keeps every base slot and only appends. That is what lets a BlendState1 pointer
    /// stand in wherever this type is taken, as in the OMSetBlendState methods further down.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11BlendState_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11BlendState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, uint* pDataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11BlendState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11BlendState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11BlendState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Fills a D3D11_BLEND_DESC with the description the state was created from. Because state
    /// objects are created from a description and never changed afterwards, the result is the same
    /// every time it is read.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11BlendState_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC*, void>)lpVtbl[7])((ID3D11BlendState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11Buffer_unmanaged
{
    /// <summary>
    /// A buffer is both a device child and a resource, so its table holds the IUnknown,
    /// device-child and resource layers before any buffer-specific slot. This struct touches slots
    /// from each layer: 0, 4 to 6, 7 and 10.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Buffer_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Buffer_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// pDataSize is a raw uint* in this struct, unlike the ref uint used by the context and shader
    /// structs further down. The caller must pass the address of storage that cannot move, such as
    /// a local or memory that is already pinned.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, uint* pDataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Buffer_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Buffer_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Buffer_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Buffer_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Buffer_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Buffer_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 7 belongs to the resource layer, which places GetType first and an eviction-priority
    /// getter and setter at slots 8 and 9. For a buffer the value written is the buffer member of
    /// D3D11_RESOURCE_DIMENSION; the texture structs further down use the same slot and receive
    /// their own value.
    /// </summary>
    public unsafe void GetType(global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimension)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Buffer_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*, void>)lpVtbl[7])((ID3D11Buffer_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResourceDimension);
    }

    /// <summary>
    /// Index 10 is 3 IUnknown slots, plus 4 device-child slots (3 to 6), plus 3 resource slots (7
    /// to 9): 3 + 4 + 3 = 10. That makes GetDesc the first buffer-specific method, and the same
    /// count puts the 3D texture's GetDesc at slot 10 below.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_BUFFER_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Buffer_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_BUFFER_DESC*, void>)lpVtbl[10])((ID3D11Buffer_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11ClassInstance_unmanaged
{
    /// <summary>
    /// Class instances come back from the shader getters on the device contexts below, each as its
    /// own reference. Querying one for another interface adds a further reference, which the caller
    /// must also release.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11ClassInstance_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11ClassInstance_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, uint* pDataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassInstance_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11ClassInstance_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassInstance_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11ClassInstance_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassInstance_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11ClassInstance_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 8 rather than 7, because the class-instance interface puts its class-linkage getter at
    /// slot 7 and GetDesc after it. pDesc receives a D3D11_CLASS_INSTANCE_DESC; the native method
    /// returns nothing, so there is no failure to report.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_CLASS_INSTANCE_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassInstance_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_CLASS_INSTANCE_DESC*, void>)lpVtbl[8])((ID3D11ClassInstance_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11ClassLinkage_unmanaged
{
    /// <summary>
    /// Only the members every device child shares are reached through this struct. A class-linkage
    /// pointer is passed to CreateGeometryShaderWithStreamOutput further down, where null is
    /// accepted when the shader uses no dynamic linkage.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11ClassLinkage_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11ClassLinkage_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, uint* pDataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassLinkage_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11ClassLinkage_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassLinkage_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11ClassLinkage_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11ClassLinkage_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11ClassLinkage_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11DeviceContext1_unmanaged
{
    /// <summary>
    /// The extended context appends its own methods after every slot of ID3D11DeviceContext. Each
    /// index shared with ID3D11DeviceContext_unmanaged below is therefore identical, and only slots
    /// from 115 up are new to this interface.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// The size here is a ref uint rather than a pointer, so a caller passes a variable, array
    /// element or field directly, and the method takes its address for the call. On return the
    /// variable holds the byte count the native side stored.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, void* pData)
    {
        // The ref may point into a movable heap object such as an array element or a class field,
        // so fixed pins it for the native call. The pointer is used only inside the block; once
        // the block ends the garbage collector may move that storage again.
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::System.Guid*, uint*, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, void* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::System.Guid*, uint, void*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 14 of the context table. On success pMappedResource receives a CPU pointer plus row and
    /// depth pitches. For 4-byte texels, the texel at (x, y) is at pData + y * RowPitch + x * 4.
    /// RowPitch may exceed width * 4: with a pitch of 1280 for a 300-texel row, row 2 starts at
    /// byte 2560, not 2400. The pointer is usable only until the subresource is unmapped.
    /// </summary>
    public unsafe void Map(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pResource, uint Subresource, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* pMappedResource)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[14])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResource, Subresource, MapType, MapFlags, pMappedResource).ThrowOnFailure();
    }

    /// <summary>
    /// ppVertexBuffers is an in reference to the first of NumBuffers consecutive buffer pointers,
    /// and pStrides and pOffsets must each hold NumBuffers values. With StartSlot 1 and NumBuffers
    /// 2, the native side reads two pointers, two strides and two offsets, binds them to slots 1
    /// and 2, and leaves slot 0 as it was. For NumBuffers above 1 the reference must be the start
    /// of an array or span, not a lone local.
    /// </summary>
    public unsafe void IASetVertexBuffers(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        // Taking the address of an in parameter needs fixed, because the reference may point into
        // managed heap storage. The pinned pointer then serves as the array pointer the native
        // method expects, and it stays valid only inside the block.
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[18])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    /// <summary>
    /// Copies the result of a query, predicate or counter into pData, which must hold exactly
    /// DataSize bytes of that object's result type. A result that is not ready yet is signalled
    /// with S_FALSE, which is a success code. Because this method returns void, S_FALSE and S_OK
    /// reach the caller in the same way.
    /// </summary>
    public unsafe void GetData(global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged* pAsync, void* pData, uint DataSize, uint GetDataFlags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged*, void*, uint, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[29])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pAsync, pData, DataSize, GetDataFlags).ThrowOnFailure();
    }

    /// <summary>
    /// Binds NumRTVs render targets and NumUAVs unordered-access views in a single call, and the
    /// two groups share the output slots. For pixel-shader use, UAVStartSlot equals the number of
    /// render targets bound: with 2 render targets, the views start at slot 2. pUAVInitialCounts
    /// holds NumUAVs values and matters only for append or counter views.
    /// </summary>
    public unsafe void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        // The two fixed declarations in one statement pin both in-arrays together. Both pointers
        // stay valid for the whole native call and are released together when the block ends, so
        // the call must stay inside this block.
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged** ppRenderTargetViewsLocal = &ppRenderTargetViews)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[34])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRTVs, ppRenderTargetViewsLocal, pDepthStencilView, UAVStartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    /// <summary>
    /// BlendFactor points to four floats (red, green, blue, alpha), read only by blend modes that
    /// use the factor; null means 1 for every channel. SampleMask has one bit per multisample
    /// sample, so 0xFFFFFFFF enables all of them. A null pBlendState restores the default blend
    /// state.
    /// </summary>
    public unsafe void OMSetBlendState(global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* pBlendState, float* BlendFactor, uint SampleMask)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged*, float*, uint, void>)lpVtbl[35])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pBlendState, BlendFactor, SampleMask);
    }

    /// <summary>
    /// Stream-output targets always start at slot 0, so there is no StartSlot parameter. pOffsets
    /// holds NumBuffers byte offsets. An offset of -1, which is 0xFFFFFFFF in this uint array,
    /// appends after the data already written to that buffer by an earlier pass.
    /// </summary>
    public unsafe void SOSetTargets(uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppSOTargets, uint* pOffsets)
    {
        // The in reference is pinned so that the first of NumBuffers target pointers, and those
        // after it, stay in place while the native side reads them.
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppSOTargetsLocal = &ppSOTargets)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, void>)lpVtbl[37])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumBuffers, ppSOTargetsLocal, pOffsets);
        }
    }

    /// <summary>
    /// Replaces the whole viewport set with the NumViewports entries at pViewports; any viewport
    /// index past that count is disabled rather than kept. Passing 0 therefore disables every
    /// viewport, and MinDepth and MaxDepth in each entry must lie within 0 to 1.
    /// </summary>
    public unsafe void RSSetViewports(uint NumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[44])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumViewports, pViewports);
    }

    /// <summary>
    /// Scissor rectangles are also set as one group: the NumRects RECTs at pRects replace the
    /// previous set. They clip drawing only while the bound rasterizer state enables scissoring.
    /// </summary>
    public unsafe void RSSetScissorRects(uint NumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[45])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRects, pRects);
    }

    /// <summary>
    /// Binds NumUAVs views to the compute slots starting at StartSlot; with StartSlot 3 and NumUAVs
    /// 2, only slots 3 and 4 change. Each entry of pUAVInitialCounts resets the hidden counter of
    /// an append or counter view, and -1 (0xFFFFFFFF here) keeps its current value.
    /// </summary>
    public unsafe void CSSetUnorderedAccessViews(uint StartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[68])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    /// <summary>
    /// Slot 74 holds the pixel-shader getter. Both out values receive references the caller owns
    /// and must release, including each class instance returned. pNumClassInstances is in and out:
    /// going in it is how many instance pointers the storage at ppClassInstances can take. Since
    /// that storage is a single out variable here, a count above 1 needs the variable to be the
    /// start of larger storage; a count of 0 asks for no instances.
    /// </summary>
    public unsafe void PSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged* ppPixelShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        // Each out parameter is pinned so the native method can write through its address. C#
        // counts a variable as definitely assigned once its address is taken with &, so the
        // wrapper compiles without assigning it; the caller relies on the native side to do the
        // writing.
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged** ppPixelShaderLocal = &ppPixelShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[74])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPixelShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// The vertex-shader getter is at slot 76, two slots past the pixel getter. The getters are
    /// interleaved with other methods in the native table, so each index has to follow the native
    /// interface order, not the order of methods in this struct.
    /// </summary>
    public unsafe void VSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged* ppVertexShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        // The shader out parameter and the instance out parameter are pinned side by side, and the
        // native side writes into both before the block releases them.
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged** ppVertexShaderLocal = &ppVertexShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[76])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppVertexShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// Mirrors IASetVertexBuffers. The native side writes NumBuffers buffer pointers starting at
    /// the out variable's address, and NumBuffers values into each of pStrides and pOffsets when
    /// those are given. Empty slots come back as null. Each non-null buffer carries a reference the
    /// caller must release, and with NumBuffers 1 a single local is enough.
    /// </summary>
    public unsafe void IAGetVertexBuffers(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[79])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    /// <summary>
    /// Writes the bound index buffer, its DXGI format and its byte offset. The buffer comes back
    /// with a reference the caller owns, or as null when no index buffer is bound.
    /// </summary>
    public unsafe void IAGetIndexBuffer(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pIndexBuffer, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* Format, uint* Offset)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** pIndexBufferLocal = &pIndexBuffer)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT*, uint*, void>)lpVtbl[80])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pIndexBufferLocal, Format, Offset);
        }
    }

    /// <summary>
    /// The geometry-shader getter at slot 82 follows the same ownership rules as the pixel-shader
    /// getter: the shader and each returned instance must be released.
    /// </summary>
    public unsafe void GSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged** ppGeometryShaderLocal = &ppGeometryShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[82])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppGeometryShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// Writes the current primitive topology. No object reference is involved, so there is nothing
    /// to release, and the native method reports no status.
    /// </summary>
    public unsafe void IAGetPrimitiveTopology(global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY*, void>)lpVtbl[83])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTopology);
    }

    /// <summary>
    /// Writes the predicate currently set, plus the value it was set with, into pPredicateValue.
    /// When the predicate is not null, the caller must release its reference.
    /// </summary>
    public unsafe void GetPredication(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate, global::Windows.Win32.Foundation.BOOL* pPredicateValue)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged** ppPredicateLocal = &ppPredicate)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged**, global::Windows.Win32.Foundation.BOOL*, void>)lpVtbl[86])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPredicateLocal, pPredicateValue);
        }
    }

    /// <summary>
    /// Writes three results: the blend-state object, four floats into BlendFactor, and the sample
    /// mask. The object is a reference to release, or null when the default state is in use.
    /// BlendFactor must have room for four floats.
    /// </summary>
    public unsafe void OMGetBlendState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState, float* BlendFactor, uint* pSampleMask)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged** ppBlendStateLocal = &ppBlendState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged**, float*, uint*, void>)lpVtbl[91])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppBlendStateLocal, BlendFactor, pSampleMask);
        }
    }

    /// <summary>
    /// Writes the depth-stencil state object and its stencil reference value. A null state means
    /// the default depth-stencil state is in effect; a non-null one is a reference the caller owns.
    /// </summary>
    public unsafe void OMGetDepthStencilState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState, uint* pStencilRef)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged** ppDepthStencilStateLocal = &ppDepthStencilState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged**, uint*, void>)lpVtbl[92])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDepthStencilStateLocal, pStencilRef);
        }
    }

    /// <summary>
    /// pNumViewports is in and out. Calling with pViewports null writes how many viewports are
    /// bound, so the usual sequence is: set the count to 0, call with null, allocate that many
    /// entries, and call again with the count to fill them.
    /// </summary>
    public unsafe void RSGetViewports(ref uint pNumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        // The count variable may sit in movable storage, so it is pinned while the native side
        // reads the capacity and writes back the bound count.
        fixed (uint* pNumViewportsLocal = &pNumViewports)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint*, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[95])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumViewportsLocal, pViewports);
        }
    }

    /// <summary>
    /// Follows the same two-call count pattern as RSGetViewports, applied to scissor rectangles.
    /// The first call, with pRects null, reports how many RECTs the second call needs room for.
    /// </summary>
    public unsafe void RSGetScissorRects(ref uint pNumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        fixed (uint* pNumRectsLocal = &pNumRects)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint*, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[96])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumRectsLocal, pRects);
        }
    }

    /// <summary>
    /// The hull, domain and compute getters sit at 98, 102 and 107. They are not evenly spaced,
    /// because each stage's other methods fall between them in the native table.
    /// </summary>
    public unsafe void HSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged* ppHullShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged** ppHullShaderLocal = &ppHullShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[98])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppHullShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// The domain-shader getter at 102 writes its shader and instances the same way as the hull
    /// getter. Each non-null result is a reference the caller must release.
    /// </summary>
    public unsafe void DSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged* ppDomainShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged** ppDomainShaderLocal = &ppDomainShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[102])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDomainShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// The compute getter at 107 is the last getter of the base context table used here. Slots 119
    /// and up below belong to the extended interface.
    /// </summary>
    public unsafe void CSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged* ppComputeShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged** ppComputeShaderLocal = &ppComputeShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[107])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppComputeShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// Slot 119 starts the constant-buffer-range methods of the extended context. Ranges are
    /// counted in shader constants of 16 bytes each, and pFirstConstant and pNumConstants hold one
    /// value per buffer, each a multiple of 16 constants. FirstConstant 16 with NumConstants 32
    /// exposes bytes 256 to 767 of the buffer to the shader. Both arrays may be null, which binds
    /// whole buffers.
    /// </summary>
    public unsafe void VSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[119])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Slots 119 to 124 run vertex, hull, domain, geometry, pixel, compute. That puts this hull
    /// setter at 120, and the getters at 125 to 130 follow in the same stage order, so each
    /// getter's index is its setter's plus 6; the hull getter is 120 + 6 = 126.
    /// </summary>
    public unsafe void HSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[120])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Domain stage, slot 121. The range arrays, when given, must hold NumBuffers entries each,
    /// just like the buffer array the in reference starts.
    /// </summary>
    public unsafe void DSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[121])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Geometry stage, slot 122. Passing null pointers in the buffer array unbinds those slots, and
    /// their range entries are then not used.
    /// </summary>
    public unsafe void GSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[122])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Pixel stage, slot 123. The same 16-constant granularity applies: a FirstConstant of 8 is not
    /// a multiple of 16 and does not form a valid range.
    /// </summary>
    public unsafe void PSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[123])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Compute stage, slot 124, the last of the six range setters. The first getter follows
    /// directly at 125.
    /// </summary>
    public unsafe void CSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[124])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// The vertex getter at slot 125 writes NumBuffers buffer pointers starting at the out
    /// variable's address. When the range arrays are given, it also writes each buffer's first
    /// constant and constant count as they were set. Every non-null buffer returned carries a
    /// reference to release.
    /// </summary>
    public unsafe void VSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[125])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Hull getter at slot 126, which is 120 + 6, matching its setter as described above.
    /// </summary>
    public unsafe void HSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[126])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Domain getter at slot 127; it has the same out-array rule as the vertex getter.
    /// </summary>
    public unsafe void DSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[127])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Geometry getter at slot 128. A NumBuffers above 1 needs the out variable to be the start of
    /// that many pointer slots.
    /// </summary>
    public unsafe void GSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[128])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Pixel getter at slot 129. The range values come back in 16-constant units, not bytes.
    /// </summary>
    public unsafe void PSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[129])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Compute getter at slot 130, the last range getter. Slot 131 lies between it and ClearView.
    /// </summary>
    public unsafe void CSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[130])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// Reads four floats starting at the Color reference, so Color must be the first element of a
    /// four-float array, such as a span of length 4, not a lone float. pRect holds NumRects
    /// rectangles that limit the clear, and a null pRect clears the whole view.
    /// </summary>
    public unsafe void ClearView(global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pView, in float Color, global::Windows.Win32.Foundation.RECT* pRect, uint NumRects)
    {
        // Pins the in float so its address, together with the three floats after it, stays fixed
        // while the native side reads them.
        fixed (float* ColorLocal = &Color)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged*, float*, global::Windows.Win32.Foundation.RECT*, uint, void>)lpVtbl[132])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pView, ColorLocal, pRect, NumRects);
        }
    }

    /// <summary>
    /// Slot 133, right after ClearView. It marks the view's contents within the NumRects rectangles
    /// at pRects as no longer needed; a null pRects discards the whole view.
    /// </summary>
    public unsafe void DiscardView1(global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pResourceView, global::Windows.Win32.Foundation.RECT* pRects, uint NumRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged*, global::Windows.Win32.Foundation.RECT*, uint, void>)lpVtbl[133])((ID3D11DeviceContext1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResourceView, pRects, NumRects);
    }
}

public unsafe partial struct ID3D11DeviceContext2_unmanaged
{
    /// <summary>
    /// The private-data and GetData methods of this struct take byte* where
    /// ID3D11DeviceContext1_unmanaged above takes void*. The native slots are the same, and only
    /// the managed parameter type differs.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// As in the other contexts, slot 4 is the inherited device-child getter. Its in/out size
    /// semantics do not change with the byte* buffer type.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// MapFlags 0 waits until the GPU has finished with the resource. The do-not-wait flag instead
    /// makes the native call fail when the resource is still in use, and that failing HRESULT goes
    /// through ThrowOnFailure like any other.
    /// </summary>
    public unsafe void Map(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pResource, uint Subresource, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* pMappedResource)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[14])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResource, Subresource, MapType, MapFlags, pMappedResource).ThrowOnFailure();
    }

    public unsafe void IASetVertexBuffers(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[18])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    /// <summary>
    /// DataSize must equal the result size of the query type, for example 8 bytes for an occlusion
    /// query's 64-bit sample count. Passing null pData with DataSize 0 only polls for completion
    /// without copying anything.
    /// </summary>
    public unsafe void GetData(global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged* pAsync, byte* pData, uint DataSize, uint GetDataFlags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged*, byte*, uint, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[29])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pAsync, pData, DataSize, GetDataFlags).ThrowOnFailure();
    }

    public unsafe void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged** ppRenderTargetViewsLocal = &ppRenderTargetViews)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[34])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRTVs, ppRenderTargetViewsLocal, pDepthStencilView, UAVStartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    /// <summary>
    /// The blend state comes from CreateBlendState on the device further down, and the same pointer
    /// may be bound on several contexts at once.
    /// </summary>
    public unsafe void OMSetBlendState(global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* pBlendState, float* BlendFactor, uint SampleMask)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged*, float*, uint, void>)lpVtbl[35])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pBlendState, BlendFactor, SampleMask);
    }

    public unsafe void SOSetTargets(uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppSOTargets, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppSOTargetsLocal = &ppSOTargets)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, void>)lpVtbl[37])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumBuffers, ppSOTargetsLocal, pOffsets);
        }
    }

    /// <summary>
    /// Viewports are read from pViewports during the call only, so the array may be reused or freed
    /// as soon as it returns.
    /// </summary>
    public unsafe void RSSetViewports(uint NumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[44])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumViewports, pViewports);
    }

    public unsafe void RSSetScissorRects(uint NumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[45])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRects, pRects);
    }

    /// <summary>
    /// The views bound here are visible only to the compute stage. The render-target and view slots
    /// bound by OMSetRenderTargetsAndUnorderedAccessViews are a separate set.
    /// </summary>
    public unsafe void CSSetUnorderedAccessViews(uint StartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[68])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    public unsafe void PSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged* ppPixelShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged** ppPixelShaderLocal = &ppPixelShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[74])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPixelShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void VSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged* ppVertexShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged** ppVertexShaderLocal = &ppVertexShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[76])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppVertexShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void IAGetVertexBuffers(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[79])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    public unsafe void IAGetIndexBuffer(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pIndexBuffer, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* Format, uint* Offset)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** pIndexBufferLocal = &pIndexBuffer)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT*, uint*, void>)lpVtbl[80])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pIndexBufferLocal, Format, Offset);
        }
    }

    public unsafe void GSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged** ppGeometryShaderLocal = &ppGeometryShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[82])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppGeometryShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void IAGetPrimitiveTopology(global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY*, void>)lpVtbl[83])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTopology);
    }

    /// <summary>
    /// Predicates are created by CreatePredicate on the device; a null predicate from this getter
    /// means none is set.
    /// </summary>
    public unsafe void GetPredication(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate, global::Windows.Win32.Foundation.BOOL* pPredicateValue)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged** ppPredicateLocal = &ppPredicate)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged**, global::Windows.Win32.Foundation.BOOL*, void>)lpVtbl[86])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPredicateLocal, pPredicateValue);
        }
    }

    public unsafe void OMGetBlendState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState, float* BlendFactor, uint* pSampleMask)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged** ppBlendStateLocal = &ppBlendState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged**, float*, uint*, void>)lpVtbl[91])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppBlendStateLocal, BlendFactor, pSampleMask);
        }
    }

    public unsafe void OMGetDepthStencilState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState, uint* pStencilRef)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged** ppDepthStencilStateLocal = &ppDepthStencilState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged**, uint*, void>)lpVtbl[92])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDepthStencilStateLocal, pStencilRef);
        }
    }

    /// <summary>
    /// The same count-then-fill pattern applies here as in ID3D11DeviceContext1_unmanaged, at the
    /// same slot 95.
    /// </summary>
    public unsafe void RSGetViewports(ref uint pNumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        fixed (uint* pNumViewportsLocal = &pNumViewports)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint*, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[95])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumViewportsLocal, pViewports);
        }
    }

    public unsafe void RSGetScissorRects(ref uint pNumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        fixed (uint* pNumRectsLocal = &pNumRects)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint*, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[96])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumRectsLocal, pRects);
        }
    }

    public unsafe void HSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged* ppHullShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged** ppHullShaderLocal = &ppHullShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[98])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppHullShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void DSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged* ppDomainShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged** ppDomainShaderLocal = &ppDomainShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[102])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDomainShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void CSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged* ppComputeShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged** ppComputeShaderLocal = &ppComputeShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[107])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppComputeShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    /// <summary>
    /// The range setters occupy the same slots 119 to 124 as in the context-1 struct, because the
    /// context-2 interface extends context 1 without moving any inherited slot.
    /// </summary>
    public unsafe void VSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[119])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void HSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[120])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void DSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[121])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void GSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[122])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void PSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[123])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void CSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[124])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void VSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[125])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void HSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[126])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void DSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[127])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void GSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[128])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void PSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[129])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void CSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[130])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    /// <summary>
    /// ClearView keeps slot 132 here, and Color again must start four readable floats.
    /// </summary>
    public unsafe void ClearView(global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pView, in float Color, global::Windows.Win32.Foundation.RECT* pRect, uint NumRects)
    {
        fixed (float* ColorLocal = &Color)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged*, float*, global::Windows.Win32.Foundation.RECT*, uint, void>)lpVtbl[132])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pView, ColorLocal, pRect, NumRects);
        }
    }

    public unsafe void DiscardView1(global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pResourceView, global::Windows.Win32.Foundation.RECT* pRects, uint NumRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged*, global::Windows.Win32.Foundation.RECT*, uint, void>)lpVtbl[133])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResourceView, pRects, NumRects);
    }

    /// <summary>
    /// Slot 134 starts the tiled-resource methods. Regions are described by NumTiledResourceRegions
    /// start coordinates and sizes. Pool ranges are described by NumRanges entries in three
    /// parallel arrays: flags, start offsets and tile counts. One region of 4 tiles paired with one
    /// range of start offset 10 and count 4 maps that region's tiles to pool tiles 10, 11, 12 and
    /// 13.
    /// </summary>
    public unsafe void UpdateTileMappings(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pTiledResource, uint NumTiledResourceRegions, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinates, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizes, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pTilePool, uint NumRanges, uint* pRangeFlags, uint* pTilePoolStartOffsets, uint* pRangeTileCounts, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged*, uint, uint*, uint*, uint*, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[134])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTiledResource, NumTiledResourceRegions, pTiledResourceRegionStartCoordinates, pTiledResourceRegionSizes, pTilePool, NumRanges, pRangeFlags, pTilePoolStartOffsets, pRangeTileCounts, Flags).ThrowOnFailure();
    }

    /// <summary>
    /// Copies the tile mappings of one region of pTileRegionSize tiles from the source resource to
    /// the destination resource, which may be the same resource. The mappings change, but no tile
    /// data is copied.
    /// </summary>
    public unsafe void CopyTileMappings(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pDestTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pSourceTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTileRegionSize, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[135])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDestTiledResource, pDestRegionStartCoordinate, pSourceTiledResource, pSourceRegionStartCoordinate, pTileRegionSize, Flags).ThrowOnFailure();
    }

    /// <summary>
    /// Moves tile data between a tiled resource and a buffer, in the direction Flags selects. Each
    /// tile is 64 KB, so a region of 2 x 2 x 1 tiles spans 4 x 65,536 = 262,144 bytes of the
    /// buffer, starting at BufferStartOffsetInBytes.
    /// </summary>
    public unsafe void CopyTiles(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTileRegionSize, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pBuffer, ulong BufferStartOffsetInBytes, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged*, ulong, uint, void>)lpVtbl[136])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTiledResource, pTileRegionStartCoordinate, pTileRegionSize, pBuffer, BufferStartOffsetInBytes, Flags);
    }

    /// <summary>
    /// Copies tile data from CPU memory at pSourceTileData into the destination region. The source
    /// must hold 65,536 bytes per tile in the region, for example 196,608 bytes for a region of 3
    /// tiles.
    /// </summary>
    public unsafe void UpdateTiles(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pDestTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pDestTileRegionSize, void* pSourceTileData, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, void*, uint, void>)lpVtbl[137])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDestTiledResource, pDestTileRegionStartCoordinate, pDestTileRegionSize, pSourceTileData, Flags);
    }

    /// <summary>
    /// Places a labelled marker with an integer payload in the command stream, for graphics
    /// debugging tools. pLabel is a null-terminated UTF-16 string that only needs to stay valid for
    /// the duration of the call.
    /// </summary>
    public unsafe void SetMarkerInt(char* pLabel, int Data)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, char*, int, void>)lpVtbl[141])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pLabel, Data);
    }

    /// <summary>
    /// Opens a labelled region in the command stream at slot 142. The region must be closed by a
    /// matching EndEvent on the same context, and nested regions close in reverse order.
    /// </summary>
    public unsafe void BeginEventInt(char* pLabel, int Data)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext2_unmanaged*, char*, int, void>)lpVtbl[142])((ID3D11DeviceContext2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pLabel, Data);
    }
}

public unsafe partial struct ID3D11DeviceContext3_unmanaged
{
    /// <summary>
    /// This struct uses the same indices as the context-2 struct above for every method they share.
    /// It adds Flush1 at 144 and GetHardwareProtectionState at 146, and its annotation methods take
    /// PCWSTR instead of char*.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Map keeps slot 14 in every context struct in this document, so a mapping made through one
    /// context view of an object behaves the same as through another.
    /// </summary>
    public unsafe void Map(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pResource, uint Subresource, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* pMappedResource)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[14])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResource, Subresource, MapType, MapFlags, pMappedResource).ThrowOnFailure();
    }

    public unsafe void IASetVertexBuffers(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[18])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    /// <summary>
    /// GetDataFlags 0 lets the runtime flush queued commands when the result is not ready. The
    /// do-not-flush flag avoids that flush, so a loop polling with it may never see the data unless
    /// something else flushes.
    /// </summary>
    public unsafe void GetData(global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged* pAsync, byte* pData, uint DataSize, uint GetDataFlags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged*, byte*, uint, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[29])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pAsync, pData, DataSize, GetDataFlags).ThrowOnFailure();
    }

    public unsafe void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged** ppRenderTargetViewsLocal = &ppRenderTargetViews)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[34])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRTVs, ppRenderTargetViewsLocal, pDepthStencilView, UAVStartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    public unsafe void OMSetBlendState(global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* pBlendState, float* BlendFactor, uint SampleMask)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged*, float*, uint, void>)lpVtbl[35])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pBlendState, BlendFactor, SampleMask);
    }

    public unsafe void SOSetTargets(uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppSOTargets, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppSOTargetsLocal = &ppSOTargets)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, void>)lpVtbl[37])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumBuffers, ppSOTargetsLocal, pOffsets);
        }
    }

    public unsafe void RSSetViewports(uint NumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[44])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumViewports, pViewports);
    }

    public unsafe void RSSetScissorRects(uint NumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[45])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRects, pRects);
    }

    public unsafe void CSSetUnorderedAccessViews(uint StartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[68])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    public unsafe void PSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged* ppPixelShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged** ppPixelShaderLocal = &ppPixelShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[74])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPixelShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void VSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged* ppVertexShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged** ppVertexShaderLocal = &ppVertexShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[76])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppVertexShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void IAGetVertexBuffers(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[79])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    public unsafe void IAGetIndexBuffer(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pIndexBuffer, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* Format, uint* Offset)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** pIndexBufferLocal = &pIndexBuffer)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT*, uint*, void>)lpVtbl[80])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pIndexBufferLocal, Format, Offset);
        }
    }

    public unsafe void GSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged** ppGeometryShaderLocal = &ppGeometryShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[82])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppGeometryShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void IAGetPrimitiveTopology(global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY*, void>)lpVtbl[83])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTopology);
    }

    public unsafe void GetPredication(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate, global::Windows.Win32.Foundation.BOOL* pPredicateValue)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged** ppPredicateLocal = &ppPredicate)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged**, global::Windows.Win32.Foundation.BOOL*, void>)lpVtbl[86])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPredicateLocal, pPredicateValue);
        }
    }

    public unsafe void OMGetBlendState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState, float* BlendFactor, uint* pSampleMask)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged** ppBlendStateLocal = &ppBlendState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged**, float*, uint*, void>)lpVtbl[91])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppBlendStateLocal, BlendFactor, pSampleMask);
        }
    }

    public unsafe void OMGetDepthStencilState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState, uint* pStencilRef)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged** ppDepthStencilStateLocal = &ppDepthStencilState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged**, uint*, void>)lpVtbl[92])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDepthStencilStateLocal, pStencilRef);
        }
    }

    public unsafe void RSGetViewports(ref uint pNumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        fixed (uint* pNumViewportsLocal = &pNumViewports)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint*, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[95])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumViewportsLocal, pViewports);
        }
    }

    public unsafe void RSGetScissorRects(ref uint pNumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        fixed (uint* pNumRectsLocal = &pNumRects)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint*, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[96])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumRectsLocal, pRects);
        }
    }

    public unsafe void HSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged* ppHullShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged** ppHullShaderLocal = &ppHullShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[98])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppHullShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void DSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged* ppDomainShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged** ppDomainShaderLocal = &ppDomainShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[102])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDomainShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void CSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged* ppComputeShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged** ppComputeShaderLocal = &ppComputeShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[107])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppComputeShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void VSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[119])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void HSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[120])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void DSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[121])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void GSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[122])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void PSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[123])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void CSSetConstantBuffers1(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[124])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void VSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[125])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void HSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[126])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void DSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[127])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void GSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[128])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void PSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[129])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void CSGetConstantBuffers1(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppConstantBuffers, uint* pFirstConstant, uint* pNumConstants)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppConstantBuffersLocal = &ppConstantBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[130])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppConstantBuffersLocal, pFirstConstant, pNumConstants);
        }
    }

    public unsafe void ClearView(global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pView, in float Color, global::Windows.Win32.Foundation.RECT* pRect, uint NumRects)
    {
        fixed (float* ColorLocal = &Color)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged*, float*, global::Windows.Win32.Foundation.RECT*, uint, void>)lpVtbl[132])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pView, ColorLocal, pRect, NumRects);
        }
    }

    public unsafe void DiscardView1(global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged* pResourceView, global::Windows.Win32.Foundation.RECT* pRects, uint NumRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11View_unmanaged*, global::Windows.Win32.Foundation.RECT*, uint, void>)lpVtbl[133])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResourceView, pRects, NumRects);
    }

    /// <summary>
    /// Tile mapping updates use slot 134 here as well. Each array's length is given by the count
    /// argument beside it, so a count of 0 makes the matching array unused.
    /// </summary>
    public unsafe void UpdateTileMappings(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pTiledResource, uint NumTiledResourceRegions, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinates, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizes, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pTilePool, uint NumRanges, uint* pRangeFlags, uint* pTilePoolStartOffsets, uint* pRangeTileCounts, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged*, uint, uint*, uint*, uint*, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[134])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTiledResource, NumTiledResourceRegions, pTiledResourceRegionStartCoordinates, pTiledResourceRegionSizes, pTilePool, NumRanges, pRangeFlags, pTilePoolStartOffsets, pRangeTileCounts, Flags).ThrowOnFailure();
    }

    public unsafe void CopyTileMappings(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pDestTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pSourceTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTileRegionSize, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[135])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDestTiledResource, pDestRegionStartCoordinate, pSourceTiledResource, pSourceRegionStartCoordinate, pTileRegionSize, Flags).ThrowOnFailure();
    }

    public unsafe void CopyTiles(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pTileRegionSize, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pBuffer, ulong BufferStartOffsetInBytes, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged*, ulong, uint, void>)lpVtbl[136])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTiledResource, pTileRegionStartCoordinate, pTileRegionSize, pBuffer, BufferStartOffsetInBytes, Flags);
    }

    public unsafe void UpdateTiles(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pDestTiledResource, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinate, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE* pDestTileRegionSize, void* pSourceTileData, uint Flags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILED_RESOURCE_COORDINATE*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TILE_REGION_SIZE*, void*, uint, void>)lpVtbl[137])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDestTiledResource, pDestTileRegionStartCoordinate, pDestTileRegionSize, pSourceTileData, Flags);
    }

    /// <summary>
    /// Same slot and behaviour as the char* form in the context-2 struct, with the label passed as
    /// PCWSTR. The string still only needs to live for the duration of the call.
    /// </summary>
    public unsafe void SetMarkerInt(global::Windows.Win32.Foundation.PCWSTR pLabel, int Data)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Foundation.PCWSTR, int, void>)lpVtbl[141])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pLabel, Data);
    }

    /// <summary>
    /// Opens an event region, like the context-2 form above. Its closing call is made on the same
    /// context.
    /// </summary>
    public unsafe void BeginEventInt(global::Windows.Win32.Foundation.PCWSTR pLabel, int Data)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Foundation.PCWSTR, int, void>)lpVtbl[142])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pLabel, Data);
    }

    /// <summary>
    /// ContextType chooses which kind of queued work the flush covers. hEvent, when not null, is
    /// signalled once that work completes, so the caller can wait on the handle; the handle stays
    /// owned by the caller.
    /// </summary>
    public unsafe void Flush1(global::Windows.Win32.Graphics.Direct3D11.D3D11_CONTEXT_TYPE ContextType, global::Windows.Win32.Foundation.HANDLE hEvent)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_CONTEXT_TYPE, global::Windows.Win32.Foundation.HANDLE, void>)lpVtbl[144])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ContextType, hEvent);
    }

    /// <summary>
    /// Slot 146 reads the protection state; the setter sits between Flush1 and this method at slot
    /// 145. The BOOL written is nonzero when hardware protection is enabled.
    /// </summary>
    public unsafe void GetHardwareProtectionState(global::Windows.Win32.Foundation.BOOL* pHwProtectionEnable)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext3_unmanaged*, global::Windows.Win32.Foundation.BOOL*, void>)lpVtbl[146])((ID3D11DeviceContext3_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pHwProtectionEnable);
    }
}

public unsafe partial struct ID3D11DeviceContext_unmanaged
{
    /// <summary>
    /// The base context has every slot used here at the same index as its extended forms above. Any
    /// extended context pointer can therefore call these methods through this type.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// For textures, Subresource is MipSlice + ArraySlice * MipLevels. Mip 2 of array slice 1 in a
    /// texture with 5 mip levels is 2 + 1 * 5 = 7, and a buffer always uses 0.
    /// </summary>
    public unsafe void Map(global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged* pResource, uint Subresource, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP MapType, uint MapFlags, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE* pMappedResource)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Resource_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAP, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_MAPPED_SUBRESOURCE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[14])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResource, Subresource, MapType, MapFlags, pMappedResource).ThrowOnFailure();
    }

    public unsafe void IASetVertexBuffers(uint StartSlot, uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[18])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    public unsafe void GetData(global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged* pAsync, byte* pData, uint DataSize, uint GetDataFlags)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Asynchronous_unmanaged*, byte*, uint, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[29])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pAsync, pData, DataSize, GetDataFlags).ThrowOnFailure();
    }

    /// <summary>
    /// The keep-render-targets constant passed as NumRTVs leaves the currently bound render targets
    /// and depth view unchanged, so only the unordered-access views are replaced.
    /// </summary>
    public unsafe void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged* ppRenderTargetViews, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged* pDepthStencilView, uint UAVStartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged** ppRenderTargetViewsLocal = &ppRenderTargetViews)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11RenderTargetView_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilView_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[34])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRTVs, ppRenderTargetViewsLocal, pDepthStencilView, UAVStartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    public unsafe void OMSetBlendState(global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* pBlendState, float* BlendFactor, uint SampleMask)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged*, float*, uint, void>)lpVtbl[35])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pBlendState, BlendFactor, SampleMask);
    }

    public unsafe void SOSetTargets(uint NumBuffers, in global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppSOTargets, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppSOTargetsLocal = &ppSOTargets)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, void>)lpVtbl[37])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumBuffers, ppSOTargetsLocal, pOffsets);
        }
    }

    public unsafe void RSSetViewports(uint NumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[44])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumViewports, pViewports);
    }

    public unsafe void RSSetScissorRects(uint NumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[45])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), NumRects, pRects);
    }

    public unsafe void CSSetUnorderedAccessViews(uint StartSlot, uint NumUAVs, in global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged* ppUnorderedAccessViews, uint* pUAVInitialCounts)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged** ppUnorderedAccessViewsLocal = &ppUnorderedAccessViews)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11UnorderedAccessView_unmanaged**, uint*, void>)lpVtbl[68])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumUAVs, ppUnorderedAccessViewsLocal, pUAVInitialCounts);
        }
    }

    /// <summary>
    /// The pixel-shader getter in the base table is at slot 74, the same as in the extended
    /// contexts above; the returned references follow the same release rule.
    /// </summary>
    public unsafe void PSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged* ppPixelShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged** ppPixelShaderLocal = &ppPixelShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11PixelShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[74])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPixelShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void VSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged* ppVertexShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged** ppVertexShaderLocal = &ppVertexShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11VertexShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[76])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppVertexShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void IAGetVertexBuffers(uint StartSlot, uint NumBuffers, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* ppVertexBuffers, uint* pStrides, uint* pOffsets)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** ppVertexBuffersLocal = &ppVertexBuffers)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, uint*, uint*, void>)lpVtbl[79])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), StartSlot, NumBuffers, ppVertexBuffersLocal, pStrides, pOffsets);
        }
    }

    public unsafe void IAGetIndexBuffer(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged* pIndexBuffer, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* Format, uint* Offset)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged** pIndexBufferLocal = &pIndexBuffer)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Buffer_unmanaged**, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT*, uint*, void>)lpVtbl[80])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pIndexBufferLocal, Format, Offset);
        }
    }

    public unsafe void GSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged** ppGeometryShaderLocal = &ppGeometryShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[82])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppGeometryShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void IAGetPrimitiveTopology(global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY*, void>)lpVtbl[83])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pTopology);
    }

    public unsafe void GetPredication(out global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate, global::Windows.Win32.Foundation.BOOL* pPredicateValue)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged** ppPredicateLocal = &ppPredicate)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged**, global::Windows.Win32.Foundation.BOOL*, void>)lpVtbl[86])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppPredicateLocal, pPredicateValue);
        }
    }

    public unsafe void OMGetBlendState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState, float* BlendFactor, uint* pSampleMask)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged** ppBlendStateLocal = &ppBlendState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged**, float*, uint*, void>)lpVtbl[91])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppBlendStateLocal, BlendFactor, pSampleMask);
        }
    }

    public unsafe void OMGetDepthStencilState(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState, uint* pStencilRef)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged** ppDepthStencilStateLocal = &ppDepthStencilState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged**, uint*, void>)lpVtbl[92])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDepthStencilStateLocal, pStencilRef);
        }
    }

    /// <summary>
    /// The viewport count written back never exceeds what the caller's array can hold when
    /// pViewports is given, so the capacity passed in bounds the write.
    /// </summary>
    public unsafe void RSGetViewports(ref uint pNumViewports, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT* pViewports)
    {
        fixed (uint* pNumViewportsLocal = &pNumViewports)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint*, global::Windows.Win32.Graphics.Direct3D11.D3D11_VIEWPORT*, void>)lpVtbl[95])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumViewportsLocal, pViewports);
        }
    }

    public unsafe void RSGetScissorRects(ref uint pNumRects, global::Windows.Win32.Foundation.RECT* pRects)
    {
        fixed (uint* pNumRectsLocal = &pNumRects)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, uint*, global::Windows.Win32.Foundation.RECT*, void>)lpVtbl[96])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pNumRectsLocal, pRects);
        }
    }

    public unsafe void HSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged* ppHullShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged** ppHullShaderLocal = &ppHullShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11HullShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[98])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppHullShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void DSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged* ppDomainShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged** ppDomainShaderLocal = &ppDomainShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DomainShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[102])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppDomainShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }

    public unsafe void CSGetShader(out global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged* ppComputeShader, out global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged* ppClassInstances, uint* pNumClassInstances)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged** ppComputeShaderLocal = &ppComputeShader)
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged** ppClassInstancesLocal = &ppClassInstances)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DeviceContext_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11ComputeShader_unmanaged**, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassInstance_unmanaged**, uint*, void>)lpVtbl[107])((ID3D11DeviceContext_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), ppComputeShaderLocal, ppClassInstancesLocal, pNumClassInstances);
        }
    }
}

public unsafe partial struct ID3D11Device_unmanaged
{
    /// <summary>
    /// ID3D11Device derives straight from IUnknown rather than from the device-child interface. Its
    /// private-data methods are therefore not at 4 to 6 like the other structs here but at 34 to
    /// 36, after the device's own 31 methods in slots 3 to 33.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// Slot 11. Builds an input layout from NumElements element descriptions, checked against the
    /// input signature in the compiled vertex-shader bytecode. BytecodeLength is that bytecode's
    /// size in bytes. On success ppInputLayout receives a new object the caller owns and must
    /// release.
    /// </summary>
    public unsafe void CreateInputLayout(global::Windows.Win32.Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC* pInputElementDescs, uint NumElements, void* pShaderBytecodeWithInputSignature, nuint BytecodeLength, out global::Windows.Win32.Graphics.Direct3D11.ID3D11InputLayout_unmanaged* ppInputLayout)
    {
        // The out pointer is pinned so the native side can store the new layout's address in it,
        // and it stays valid only until the block ends.
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11InputLayout_unmanaged** ppInputLayoutLocal = &ppInputLayout)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_INPUT_ELEMENT_DESC*, uint, void*, nuint, global::Windows.Win32.Graphics.Direct3D11.ID3D11InputLayout_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[11])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pInputElementDescs, NumElements, pShaderBytecodeWithInputSignature, BytecodeLength, ppInputLayoutLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Creates a geometry shader whose output is also written to stream-output buffers.
    /// pSODeclaration holds NumEntries entries, and pBufferStrides holds NumStrides byte strides,
    /// one per output buffer. RasterizedStream picks the stream sent on to the rasterizer, or the
    /// no-rasterized-stream constant for none.
    /// </summary>
    public unsafe void CreateGeometryShaderWithStreamOutput(void* pShaderBytecode, nuint BytecodeLength, global::Windows.Win32.Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY* pSODeclaration, uint NumEntries, uint* pBufferStrides, uint NumStrides, uint RasterizedStream, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage_unmanaged* pClassLinkage, out global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged* ppGeometryShader)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged** ppGeometryShaderLocal = &ppGeometryShader)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, void*, nuint, global::Windows.Win32.Graphics.Direct3D11.D3D11_SO_DECLARATION_ENTRY*, uint, uint*, uint, uint, global::Windows.Win32.Graphics.Direct3D11.ID3D11ClassLinkage_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.ID3D11GeometryShader_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[14])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pShaderBytecode, BytecodeLength, pSODeclaration, NumEntries, pBufferStrides, NumStrides, RasterizedStream, pClassLinkage, ppGeometryShaderLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// The device reuses state objects: creating a blend state from a description equal to an
    /// existing one returns that same object. Two calls can therefore yield the same pointer, and
    /// each call still hands the caller a reference to release.
    /// </summary>
    public unsafe void CreateBlendState(global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC* pBlendStateDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged* ppBlendState)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged** ppBlendStateLocal = &ppBlendState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11BlendState_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[20])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pBlendStateDesc, ppBlendStateLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Depth-stencil states are deduplicated by description in the same way as blend states. The
    /// pointer written is a counted reference whether or not it is new.
    /// </summary>
    public unsafe void CreateDepthStencilState(global::Windows.Win32.Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC* pDepthStencilDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged* ppDepthStencilState)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged** ppDepthStencilStateLocal = &ppDepthStencilState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_DEPTH_STENCIL_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11DepthStencilState_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[21])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDepthStencilDesc, ppDepthStencilStateLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Rasterizer states follow the same reuse rule. The description is read only during the call,
    /// so the caller's struct may go out of scope afterwards.
    /// </summary>
    public unsafe void CreateRasterizerState(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pRasterizerDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState_unmanaged* ppRasterizerState)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState_unmanaged** ppRasterizerStateLocal = &ppRasterizerState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11RasterizerState_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[22])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pRasterizerDesc, ppRasterizerStateLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Sampler states follow the same reuse rule. The created state is bound to shader stages on a
    /// context, not on this device.
    /// </summary>
    public unsafe void CreateSamplerState(global::Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC* pSamplerDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState_unmanaged* ppSamplerState)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState_unmanaged** ppSamplerStateLocal = &ppSamplerState)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_SAMPLER_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11SamplerState_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[23])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pSamplerDesc, ppSamplerStateLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Slot 24. The query type comes from pQueryDesc, and results are read through GetData on a
    /// device context once the query has been issued and completed.
    /// </summary>
    public unsafe void CreateQuery(global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pQueryDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Query_unmanaged* ppQuery)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Query_unmanaged** ppQueryLocal = &ppQuery)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Query_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[24])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pQueryDesc, ppQueryLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// pPredicateDesc must name a predicate query type. The resulting object can be set for
    /// predicated rendering and is returned by GetPredication on a context.
    /// </summary>
    public unsafe void CreatePredicate(global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pPredicateDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged* ppPredicate)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged** ppPredicateLocal = &ppPredicate)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Predicate_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[25])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pPredicateDesc, ppPredicateLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Creates a counter from pCounterDesc. The counter kinds and counts a device supports come
    /// from CheckCounterInfo and CheckCounter below.
    /// </summary>
    public unsafe void CreateCounter(global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC* pCounterDesc, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Counter_unmanaged* ppCounter)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.ID3D11Counter_unmanaged** ppCounterLocal = &ppCounter)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC*, global::Windows.Win32.Graphics.Direct3D11.ID3D11Counter_unmanaged**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[26])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pCounterDesc, ppCounterLocal).ThrowOnFailure();
        }
    }

    /// <summary>
    /// Opens a resource shared from another device by its handle. ReturnedInterface is the IID
    /// wanted, and on success ppResource receives a pointer of that interface holding a reference
    /// the caller must release.
    /// </summary>
    public unsafe void OpenSharedResource(global::Windows.Win32.Foundation.HANDLE hResource, global::System.Guid* ReturnedInterface, void** ppResource)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Foundation.HANDLE, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[28])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), hResource, ReturnedInterface, ppResource).ThrowOnFailure();
    }

    /// <summary>
    /// Fills a D3D11_COUNTER_INFO with the device's counter limits; the native method reports no
    /// status.
    /// </summary>
    public unsafe void CheckCounterInfo(global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_INFO* pCounterInfo)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_INFO*, void>)lpVtbl[31])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pCounterInfo);
    }

    /// <summary>
    /// Each string output has a length in and out: going in it is the buffer's capacity, coming
    /// back it is the length. Passing a null string with a length pointer returns just the required
    /// length, so the usual pattern calls once to size the three buffers and again to fill them.
    /// </summary>
    public unsafe void CheckCounter(global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC* pDesc, global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE* pType, out uint pActiveCounters, global::Windows.Win32.Foundation.PSTR szName, uint* pNameLength, global::Windows.Win32.Foundation.PSTR szUnits, uint* pUnitsLength, global::Windows.Win32.Foundation.PSTR szDescription, uint* pDescriptionLength)
    {
        // Only the active-counter count is an out parameter here; it is pinned while the native
        // side writes it, and the three length pointers stay as raw pointers.
        fixed (uint* pActiveCountersLocal = &pActiveCounters)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_DESC*, global::Windows.Win32.Graphics.Direct3D11.D3D11_COUNTER_TYPE*, uint*, global::Windows.Win32.Foundation.PSTR, uint*, global::Windows.Win32.Foundation.PSTR, uint*, global::Windows.Win32.Foundation.PSTR, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[32])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc, pType, pActiveCountersLocal, szName, pNameLength, szUnits, pUnitsLength, szDescription, pDescriptionLength).ThrowOnFailure();
        }
    }

    /// <summary>
    /// pFeatureSupportData must point to the data struct belonging to Feature, and
    /// FeatureSupportDataSize must be that struct's exact size in bytes. A mismatched size yields
    /// E_INVALIDARG, which goes through ThrowOnFailure.
    /// </summary>
    public unsafe void CheckFeatureSupport(global::Windows.Win32.Graphics.Direct3D11.D3D11_FEATURE Feature, byte* pFeatureSupportData, uint FeatureSupportDataSize)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_FEATURE, byte*, uint, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[33])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), Feature, pFeatureSupportData, FeatureSupportDataSize).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 34 is 3 IUnknown slots plus the device's 31 own methods: 3 + 31 = 34. Unlike the
    /// device-child structs, the private data lives on the device itself.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[34])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[35])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Device_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[36])((ID3D11Device_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11DomainShader_unmanaged
{
    /// <summary>
    /// Shader objects have no methods of their own beyond the device-child set, so this struct
    /// reaches only IUnknown's slot 0 and the private-data slots 4 to 6.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11DomainShader_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11DomainShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11DomainShader_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11DomainShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DomainShader_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11DomainShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11DomainShader_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11DomainShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11GeometryShader_unmanaged
{
    /// <summary>
    /// Geometry shaders come from CreateGeometryShaderWithStreamOutput above or from the
    /// GSGetShader methods, and both hand out a reference to release.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11GeometryShader_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11GeometryShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11GeometryShader_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11GeometryShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11GeometryShader_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11GeometryShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11GeometryShader_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11GeometryShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11HullShader_unmanaged
{
    /// <summary>
    /// Hull shaders are returned by the HSGetShader methods on the contexts, with the same
    /// reference ownership as the other shader getters.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11HullShader_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11HullShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11HullShader_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11HullShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11HullShader_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11HullShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11HullShader_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11HullShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11InputLayout_unmanaged
{
    /// <summary>
    /// Input layouts come from CreateInputLayout on the device; private data set on them stays
    /// until replaced or the layout is destroyed.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11InputLayout_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11InputLayout_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11InputLayout_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11InputLayout_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11InputLayout_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11InputLayout_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11InputLayout_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11InputLayout_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11PixelShader_unmanaged
{
    /// <summary>
    /// Pixel shaders are returned by PSGetShader, with slot 74 in each context table.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11PixelShader_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11PixelShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11PixelShader_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11PixelShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11PixelShader_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11PixelShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11PixelShader_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11PixelShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11Predicate_unmanaged
{
    /// <summary>
    /// A predicate derives from the query interface, which derives from the asynchronous interface.
    /// Its own GetDesc therefore sits past the asynchronous slot 7.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Predicate_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Predicate_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Predicate_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Predicate_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Predicate_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Predicate_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Predicate_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Predicate_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 8, after GetDataSize at slot 7. The description written is the one the predicate was
    /// created from via CreatePredicate.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Predicate_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC*, void>)lpVtbl[8])((ID3D11Predicate_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11Query1_unmanaged
{
    /// <summary>
    /// The extended query interface keeps every query slot and appends GetDesc1, so GetDesc stays
    /// at 8 here.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Query1_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Query1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Query1_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Query1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query1_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Query1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query1_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Query1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC*, void>)lpVtbl[8])((ID3D11Query1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    /// <summary>
    /// Slot 9, appended after the inherited GetDesc. pDesc must point to a D3D11_QUERY_DESC1, not
    /// the smaller base description.
    /// </summary>
    public unsafe void GetDesc1(global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC1* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC1*, void>)lpVtbl[9])((ID3D11Query1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11Query_unmanaged
{
    /// <summary>
    /// Plain queries come from CreateQuery on the device and are passed as the asynchronous pointer
    /// to GetData on a context.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Query_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Query_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Query_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Query_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Query_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Query_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 8 here as well, since the query and predicate layouts match up to this method.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Query_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_QUERY_DESC*, void>)lpVtbl[8])((ID3D11Query_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11RasterizerState1_unmanaged
{
    /// <summary>
    /// The rasterizer-state family grows one slot per version. GetDesc is at 7, GetDesc1 at 8 and
    /// GetDesc2 at 9.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState1_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11RasterizerState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState1_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11RasterizerState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState1_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11RasterizerState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState1_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11RasterizerState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC*, void>)lpVtbl[7])((ID3D11RasterizerState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    /// <summary>
    /// Slot 8 expects a D3D11_RASTERIZER_DESC1; passing storage sized for the base description
    /// would let the native side write past its end.
    /// </summary>
    public unsafe void GetDesc1(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1*, void>)lpVtbl[8])((ID3D11RasterizerState1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11RasterizerState2_unmanaged
{
    /// <summary>
    /// This interface keeps both earlier description getters at their slots and appends GetDesc2.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC*, void>)lpVtbl[7])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    public unsafe void GetDesc1(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC1*, void>)lpVtbl[8])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    /// <summary>
    /// Slot 9 is filled with the newest description type, which carries every field of the earlier
    /// two plus those added in this version.
    /// </summary>
    public unsafe void GetDesc2(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState2_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC2*, void>)lpVtbl[9])((ID3D11RasterizerState2_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11RasterizerState_unmanaged
{
    /// <summary>
    /// The base rasterizer state exposes only slot 7 beyond the device-child set, and
    /// CreateRasterizerState on the device produces it.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11RasterizerState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11RasterizerState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11RasterizerState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11RasterizerState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Fills the description the state was created from. State objects are immutable after
    /// creation, so repeated reads match.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11RasterizerState_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RASTERIZER_DESC*, void>)lpVtbl[7])((ID3D11RasterizerState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11Texture3D1_unmanaged
{
    /// <summary>
    /// A 3D texture is a resource, so this struct has the same resource-layer slot 7 as the buffer
    /// above. Its own methods start at 10.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 7 writes the 3D-texture member of D3D11_RESOURCE_DIMENSION for this object.
    /// </summary>
    public unsafe void GetType(global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimension)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*, void>)lpVtbl[7])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResourceDimension);
    }

    /// <summary>
    /// Slot 10 by the same count as the buffer's GetDesc: 3 + 4 + 3 = 10.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC*, void>)lpVtbl[10])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    /// <summary>
    /// The extended texture interface appends GetDesc1 at slot 11, after the inherited GetDesc at
    /// slot 10. pDesc must point to a D3D11_TEXTURE3D_DESC1.
    /// </summary>
    public unsafe void GetDesc1(global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC1* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC1*, void>)lpVtbl[11])((ID3D11Texture3D1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11Texture3D_unmanaged
{
    /// <summary>
    /// The base 3D texture reaches the IUnknown, device-child and resource slots plus its own
    /// GetDesc at 10.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11Texture3D_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11Texture3D_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11Texture3D_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11Texture3D_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11Texture3D_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11Texture3D_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    public unsafe void GetType(global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimension)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION*, void>)lpVtbl[7])((ID3D11Texture3D_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pResourceDimension);
    }

    /// <summary>
    /// Slot 10 fills a D3D11_TEXTURE3D_DESC, with no status returned.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11Texture3D_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC*, void>)lpVtbl[10])((ID3D11Texture3D_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11UnorderedAccessView1_unmanaged
{
    /// <summary>
    /// A view derives from the device-child interface and puts its resource getter at slot 7. That
    /// places the unordered-access view's GetDesc at 8 and the extended GetDesc1 at 9.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView1_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11UnorderedAccessView1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView1_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11UnorderedAccessView1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView1_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11UnorderedAccessView1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView1_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11UnorderedAccessView1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 8 fills the base D3D11_UNORDERED_ACCESS_VIEW_DESC even on an extended view.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC*, void>)lpVtbl[8])((ID3D11UnorderedAccessView1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }

    /// <summary>
    /// Slot 9 fills the larger D3D11_UNORDERED_ACCESS_VIEW_DESC1, so pDesc1 must point to storage
    /// of that size.
    /// </summary>
    public unsafe void GetDesc1(global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC1* pDesc1)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView1_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC1*, void>)lpVtbl[9])((ID3D11UnorderedAccessView1_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc1);
    }
}

public unsafe partial struct ID3D11UnorderedAccessView_unmanaged
{
    /// <summary>
    /// Unordered-access views are bound through OMSetRenderTargetsAndUnorderedAccessViews and
    /// CSSetUnorderedAccessViews on the contexts above.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11UnorderedAccessView_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11UnorderedAccessView_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11UnorderedAccessView_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11UnorderedAccessView_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }

    /// <summary>
    /// Slot 8, after the view layer's resource getter at slot 7.
    /// </summary>
    public unsafe void GetDesc(global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC* pDesc)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11UnorderedAccessView_unmanaged*, global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC*, void>)lpVtbl[8])((ID3D11UnorderedAccessView_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), pDesc);
    }
}

public unsafe partial struct ID3D11VertexShader_unmanaged
{
    /// <summary>
    /// Vertex shaders are returned by VSGetShader at slot 76 on each context, as a reference the
    /// caller releases.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11VertexShader_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11VertexShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11VertexShader_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11VertexShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11VertexShader_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11VertexShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11VertexShader_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11VertexShader_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3D11View_unmanaged
{
    /// <summary>
    /// This base view type is what ClearView and DiscardView1 take, so any render-target,
    /// depth-stencil, shader-resource or unordered-access view is passed to them through this type.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3D11View_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3D11View_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3D11View_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3D11View_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11View_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3D11View_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3D11View_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3D11View_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}

public unsafe partial struct ID3DDeviceContextState_unmanaged
{
    /// <summary>
    /// The device-context-state object is a device child too. This struct therefore reaches the
    /// same slot 0 and private-data slots 4 to 6 as the others.
    /// </summary>
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((delegate* unmanaged[Stdcall]<ID3DDeviceContextState_unmanaged*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((ID3DDeviceContextState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    /// <summary>
    /// The size is pinned as in the other ref-taking private-data methods, and the byte count
    /// stored comes back in pDataSize.
    /// </summary>
    public unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, byte* pData)
    {
        fixed (uint* pDataSizeLocal = &pDataSize)
        {
            ((delegate* unmanaged[Stdcall]<ID3DDeviceContextState_unmanaged*, global::System.Guid*, uint*, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((ID3DDeviceContextState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pDataSizeLocal, pData).ThrowOnFailure();
        }
    }

    public unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, byte* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3DDeviceContextState_unmanaged*, global::System.Guid*, uint, byte*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((ID3DDeviceContextState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, DataSize, pData).ThrowOnFailure();
    }

    public unsafe void SetPrivateDataInterface(global::System.Guid* guid, global::Windows.Win32.System.Com.IUnknown* pData)
    {
        ((delegate* unmanaged[Stdcall]<ID3DDeviceContextState_unmanaged*, global::System.Guid*, global::Windows.Win32.System.Com.IUnknown*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((ID3DDeviceContextState_unmanaged*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref this), guid, pData).ThrowOnFailure();
    }
}
