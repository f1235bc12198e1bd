/*
 * Declares unmanaged struct views of Direct3D 11 COM interfaces (geometry, hull and pixel shaders,
 * input layout, predicate, queries and rasterizer states), each with its function-table pointer as
 * first field so a native interface pointer can be cast to a pointer of the struct. Their methods
 * are convenience overloads: they pin managed arguments (in GUIDs, out descriptor structs, byte
 * spans) with fixed and forward raw pointers to the pointer-taking overloads of the same name.
 * Every pinned address is valid only for that one forwarded call. The generic QueryInterface takes
 * the interface ID from T's Guid attribute and nulls its output on failure. SupportedOSPlatform
 * marks minimum Windows versions, higher for the Query1 and RasterizerState1/2 views.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.Runtime.InteropServices.Guid("38325B96-EFFB-4022-BA02-2E795B70275C")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11GeometryShader_unmanaged : IComIID
    {
        /// <summary>
        /// Holds the same value as the Guid attribute on this struct, so code reading this field
        /// and code reading typeof(...).GUID, as the generic QueryInterface does, get one identical
        /// interface ID.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x38325B96, 0xEFFB, 0x4022, 0xBA, 0x02, 0x2E, 0x79, 0x5B, 0x70, 0x27, 0x5C);

        /// <summary>
        /// Pointer to the interface's function table; kept as the first field so the address of
        /// this struct is the COM interface pointer itself and a native pointer can be
        /// reinterpreted as this type.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins the out slot so the forwarded call writes the resulting interface pointer
            // straight into the caller's variable; the address is only valid inside this block.
            fixed (void** ppvObject2 = &ppvObject)
            {
                // The in GUID may live on the heap, for example in a static readonly IID_Guid
                // field, so it is pinned as well before its address is passed.
                fixed (global::System.Guid* riid2 = &riid)
                {
                    // Returns the HRESULT unchanged; this overload does no success check or
                    // cleanup, so the caller decides what a failure means.
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // An empty or default span yields a null reference here, so pData2 is null and the
            // forwarded call receives no buffer, only the size slot.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // pDataSize goes by ref so the callee can read the caller's size and write one
                    // back; nothing here compares it with pData.Length, so the caller keeps the
                    // two consistent, e.g. 16 with a 16-byte span.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // An empty span pins to a null pointer, so with no data the forwarded call gets a null
            // buffer together with a length of 0.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The byte count comes from the span itself, so size and buffer cannot
                    // disagree; Length is never negative, so the uint cast cannot wrap, and a
                    // 24-byte span passes 24.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // Only the GUID needs pinning; pData is already a raw pointer and passes through as
            // given, null included, since the parameter is marked optional.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11GeometryShader_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // The interface ID is read from T's Guid attribute through reflection; for T =
            // ID3D11PixelShader_unmanaged that is the attribute on that struct, which equals its
            // IID_Guid.
            global::System.Guid guid = typeof(T).GUID;
            // Receives the raw result in a local so it is cast to T* only after the HRESULT has
            // been checked.
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            // Only a successful HRESULT lets the returned pointer out as a typed T*.
            if (result.Succeeded)
            {
                ppv = (T*)ptr;
            }
            else
            {
                // On failure the output is forced to null whatever the callee left in ptr, so
                // callers can test ppv for null as well as the HRESULT.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("8E5C6061-628A-4C8E-8264-BBE45CB3D5DD")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11HullShader_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the hull shader view; must stay equal to the struct's Guid attribute
        /// text, since the generic QueryInterface reads the attribute while other callers may read
        /// this field.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x8E5C6061, 0x628A, 0x4C8E, 0x82, 0x64, 0xBB, 0xE4, 0x5C, 0xB3, 0xD5, 0xDD);

        /// <summary>
        /// Kept first so that a pointer to this struct and the native interface pointer share one
        /// address.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Nested fixed blocks pin both arguments for the single forwarded call; the order of
            // pinning has no effect on the result.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // When the span is empty the pinned pointer is null, so a caller can pass only a size
            // slot and let the forwarded call write into pDataSize.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // Unlike SetPrivateData, the buffer length is not taken from the span here, so
                    // pDataSize alone tells the callee how many bytes it may use.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // ReadOnlySpan accepts arrays, stackalloc buffers and slices alike; pinning keeps a
            // heap array from moving while the callee reads it.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // Size and pointer come from the same span, so they always agree; a default
                    // span gives a length of 0 and a null pointer.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // The guid's address is fixed so the callee sees a stable pointer even when the caller
            // passed a field of a heap object.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11HullShader_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // Reading the ID from typeof(T) lets one method serve any target interface; the caller
            // picks it by type argument, e.g. QueryInterface<ID3D11Query_unmanaged>(out var q).
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            // guid and ptr are locals on the stack, so their addresses are taken directly without
            // the pinning the in/out overload needs.
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                ppv = (T*)ptr;
            }
            else
            {
                // Setting null on failure means a failed query never leaves a stale value in the
                // caller's variable.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("E4819DDC-4CF0-4025-BD26-5DE82A3E07B7")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11InputLayout_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the input layout view, kept equal to the Guid attribute above the
        /// struct.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xE4819DDC, 0x4CF0, 0x4025, 0xBD, 0x26, 0x5D, 0xE8, 0x2A, 0x3E, 0x07, 0xB7);

        /// <summary>
        /// Function-table pointer at offset zero, matching how a COM object pointer is laid out.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Turns the managed in/out form into the raw Guid* and void** form by pinning, then
            // delegates; all further behaviour belongs to the pointer overload.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // Pinning the span's first element gives the address of its storage; a zero-length
            // span gives a null pointer rather than an exception.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // Both pointers are valid only until the fixed blocks end, so the callee has
                    // to finish with them during this call.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // With data present, the span's storage is pinned for the call; with none, a null
            // pointer and zero length go through.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // For example, a span over an 8-byte array forwards that array's address and
                    // the count 8.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // The optional IUnknown pointer is neither pinned nor altered; only the key GUID needs
            // a fixed address.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11InputLayout_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // Each call repeats the reflection lookup of T's GUID and copies it into a local whose
            // address can be taken directly.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            // The HRESULT is checked before the void* is cast, so a failed query never produces a
            // typed pointer.
            if (result.Succeeded)
            {
                ppv = (T*)ptr;
            }
            else
            {
                ppv = null;
            }
            // Hands back exactly the HRESULT the pointer overload returned, including any success
            // code other than zero.
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("EA82E40D-51DC-4F33-93D4-DB7C9125AE8C")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11PixelShader_unmanaged : IComIID
    {
        /// <summary>
        /// ID of the pixel shader view; the same value appears in the Guid attribute so
        /// typeof(T).GUID and this field agree.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xEA82E40D, 0x51DC, 0x4F33, 0x93, 0xD4, 0xDB, 0x7C, 0x91, 0x25, 0xAE, 0x8C);

        /// <summary>
        /// Private, so code outside the struct reaches the function table only through the struct's
        /// methods, holding a pointer to the struct instead.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins the out variable, so whatever the forwarded call writes through ppvObject2
            // lands directly in the caller's ppvObject.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // For a non-empty span the pointer addresses element 0; for an empty one it is null.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // pDataSize is passed on by ref, so any size the callee writes becomes visible
                    // to the caller as soon as the call returns.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pinning stops the garbage collector from moving an array-backed span while the
            // callee reads it.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The uint length is computed from the span; a 0-length span forwards 0
                    // together with a null pointer.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // Nothing but the GUID is pinned; pData is forwarded as it arrived.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11PixelShader_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // Because these structs carry their interface ID in a Guid attribute, passing one of
            // them as T selects the matching ID with no extra argument.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                // The cast only reinterprets the pointer; no conversion or reference counting
                // happens in this method.
                ppv = (T*)ptr;
            }
            else
            {
                // Failure leaves ppv null regardless of what the native call wrote into ptr.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("9EB576DD-9F77-4D86-81AA-8BAB5FE490E2")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11Predicate_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the predicate view, identical to the value in its Guid attribute.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x9EB576DD, 0x9F77, 0x4D86, 0x81, 0xAA, 0x8B, 0xAB, 0x5F, 0xE4, 0x90, 0xE2);

        /// <summary>
        /// First-field function-table pointer; the struct is used through pointers to it, never as
        /// a standalone value holding an object.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins the caller's out pointer slot and the requested ID, then forwards both as raw
            // pointers.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // Empty span means null buffer pointer; the size slot is still passed, so only
            // pDataSize carries information in that case.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The callee may use as many bytes as pDataSize says, so a pDataSize larger
                    // than the span would let it write past the span's end.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pins the span's storage for the call; an empty span pins nothing and yields null.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The count is exactly pData.Length, e.g. 4 for a span over an int's bytes.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // The IUnknown argument goes through untouched; only the key GUID is pinned.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <inheritdoc cref="ID3D11Query.GetDesc(D3D11_QUERY_DESC*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out D3D11_QUERY_DESC pDesc)
        {
            // Pins the caller's out struct so the forwarded call fills the D3D11_QUERY_DESC in
            // place, with no copy made here.
            fixed (D3D11_QUERY_DESC* pDesc2 = &pDesc)
            {
                GetDesc(pDesc2);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11Predicate_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // Stack copy of T's GUID, whose address can be handed over without pinning.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            // The typed pointer is produced only on success.
            if (result.Succeeded)
            {
                ppv = (T*)ptr;
            }
            else
            {
                // Null output on failure keeps ppv from holding an uninitialised pointer.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("631B4766-36DC-461D-8DB6-C47E13E60916")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11Query1_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the Query1 view; its platform attribute requires windows10.0.10240,
        /// above the base query view's windows6.1.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x631B4766, 0x36DC, 0x461D, 0x8D, 0xB6, 0xC4, 0x7E, 0x13, 0xE6, 0x09, 0x16);

        /// <summary>
        /// Function-table pointer as first field, the layout every struct in this namespace shares.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins both arguments and forwards; the return value is the pointer overload's
            // HRESULT.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // A default span yields a null buffer pointer, so only the size slot reaches the
            // callee.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // pDataSize is not derived from the span, so it must not exceed pData.Length.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pinning holds the span's storage in place for the duration of the forwarded call.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // Length and pointer are taken from the same span; a 12-byte slice sends 12.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // Only the GUID is pinned; the optional interface pointer passes through, null
            // allowed.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <inheritdoc cref="ID3D11Query.GetDesc(D3D11_QUERY_DESC*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out D3D11_QUERY_DESC pDesc)
        {
            // Fills the base D3D11_QUERY_DESC through the pinned out parameter.
            fixed (D3D11_QUERY_DESC* pDesc2 = &pDesc)
            {
                GetDesc(pDesc2);
            }
        }

        /// <inheritdoc cref="GetDesc1(D3D11_QUERY_DESC1*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc1(out D3D11_QUERY_DESC1 pDesc1)
        {
            // Fills the extended D3D11_QUERY_DESC1 form; the GetDesc overload above still returns
            // the older struct.
            fixed (D3D11_QUERY_DESC1* pDesc = &pDesc1)
            {
                GetDesc1(pDesc);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11Query1_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // The lookup reads T's Guid attribute each time this method runs.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                // Success turns the raw void* into a typed T* for the caller.
                ppv = (T*)ptr;
            }
            else
            {
                // Failure yields a null ppv together with the failing HRESULT.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("D6C00747-87B7-425E-B84D-44D108560AFD")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11Query_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the base query view, equal to its Guid attribute value.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xD6C00747, 0x87B7, 0x425E, 0xB8, 0x4D, 0x44, 0xD1, 0x08, 0x56, 0x0A, 0xFD);

        /// <summary>
        /// First-field function-table pointer, so this struct's address doubles as the interface
        /// pointer.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins the out pointer slot and the GUID for one forwarded call.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // An empty span pins to null, letting a caller pass only the size slot.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The size travels by ref, so the caller sees any value the callee writes.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // A ReadOnlySpan over an array is pinned so the callee reads stable memory.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // A span of 32 bytes forwards its address and 32.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // Only the key GUID needs a fixed address here.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <inheritdoc cref="ID3D11Query.GetDesc(D3D11_QUERY_DESC*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out D3D11_QUERY_DESC pDesc)
        {
            // Writes the description directly into the caller's variable through the pinned
            // address.
            fixed (D3D11_QUERY_DESC* pDesc2 = &pDesc)
            {
                GetDesc(pDesc2);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11Query_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // Interface ID comes from T's Guid attribute.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                // The raw pointer becomes a typed T* only after success.
                ppv = (T*)ptr;
            }
            else
            {
                // A failed query always reports null through ppv.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("1217D7A6-5039-418C-B042-9CBE256AFD6E")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11RasterizerState1_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the RasterizerState1 view; its platform attribute requires windows8.0.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x1217D7A6, 0x5039, 0x418C, 0xB0, 0x42, 0x9C, 0xBE, 0x25, 0x6A, 0xFD, 0x6E);

        /// <summary>
        /// Function-table pointer kept first, matching COM object layout.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins the out slot and the GUID, then forwards them as raw pointers.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // For an empty span pData2 is null, so only the size slot carries data.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The callee trusts pDataSize for the buffer size, which the caller keeps
                    // within pData.Length.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pins the span so its storage cannot move during the call.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The length sent is the span's own, 0 for an empty span.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // pData is forwarded as given; only the GUID is pinned.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <inheritdoc cref="ID3D11RasterizerState.GetDesc(D3D11_RASTERIZER_DESC*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out D3D11_RASTERIZER_DESC pDesc)
        {
            // Returns the base D3D11_RASTERIZER_DESC form through the pinned out parameter.
            fixed (D3D11_RASTERIZER_DESC* pDesc2 = &pDesc)
            {
                GetDesc(pDesc2);
            }
        }

        /// <inheritdoc cref="GetDesc1(D3D11_RASTERIZER_DESC1*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc1(out D3D11_RASTERIZER_DESC1 pDesc)
        {
            // Returns the extended D3D11_RASTERIZER_DESC1 form the same way, written in place.
            fixed (D3D11_RASTERIZER_DESC1* pDesc2 = &pDesc)
            {
                GetDesc1(pDesc2);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11RasterizerState1_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // T's GUID is read from its attribute and copied to a stack local.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                // Success yields the typed pointer.
                ppv = (T*)ptr;
            }
            else
            {
                // Failure yields null.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("6FBD02FB-209F-46C4-B059-2ED15586A6AC")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11RasterizerState2_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the RasterizerState2 view; its platform attribute requires
        /// windows10.0.10240, the highest among the rasterizer views.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x6FBD02FB, 0x209F, 0x46C4, 0xB0, 0x59, 0x2E, 0xD1, 0x55, 0x86, 0xA6, 0xAC);

        /// <summary>
        /// First-field function-table pointer, so the struct address is the interface pointer.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins both arguments for the one forwarded call and returns its HRESULT.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // Empty span maps to a null buffer pointer.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // pDataSize is passed by ref and is not checked against the span.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pinning keeps array-backed data still while the callee reads it.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // Length comes from the span, so it always matches the pinned buffer.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // Only the GUID is pinned; the interface pointer passes through.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <inheritdoc cref="ID3D11RasterizerState.GetDesc(D3D11_RASTERIZER_DESC*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out D3D11_RASTERIZER_DESC pDesc)
        {
            // Fills the base rasterizer description in place.
            fixed (D3D11_RASTERIZER_DESC* pDesc2 = &pDesc)
            {
                GetDesc(pDesc2);
            }
        }

        /// <inheritdoc cref="ID3D11RasterizerState1.GetDesc1(D3D11_RASTERIZER_DESC1*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc1(out D3D11_RASTERIZER_DESC1 pDesc)
        {
            // Fills the DESC1 form in place.
            fixed (D3D11_RASTERIZER_DESC1* pDesc2 = &pDesc)
            {
                GetDesc1(pDesc2);
            }
        }

        /// <inheritdoc cref="GetDesc2(D3D11_RASTERIZER_DESC2*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc2(out D3D11_RASTERIZER_DESC2 pDesc)
        {
            // Fills the DESC2 form in place; together with GetDesc and GetDesc1, this view offers
            // three description forms.
            fixed (D3D11_RASTERIZER_DESC2* pDesc2 = &pDesc)
            {
                GetDesc2(pDesc2);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11RasterizerState2_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // Interface ID for the query comes from T's Guid attribute.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                // Typed pointer only on success.
                ppv = (T*)ptr;
            }
            else
            {
                // Null on failure.
                ppv = null;
            }
            return result;
        }
    }

    [global::System.Runtime.InteropServices.Guid("9BB4AB81-AB1A-4D8F-B506-FC04200B6EE7")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11RasterizerState_unmanaged : IComIID
    {
        /// <summary>
        /// Interface ID of the base rasterizer state view, equal to its Guid attribute value.
        /// </summary>
        public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x9BB4AB81, 0xAB1A, 0x4D8F, 0xB5, 0x06, 0xFC, 0x04, 0x20, 0x0B, 0x6E, 0xE7);

        /// <summary>
        /// First-field function-table pointer, shared layout with the other views.
        /// </summary>
        private void** lpVtbl;

        /// <inheritdoc cref="IUnknown.QueryInterface(Guid*, void**)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pins the out slot and GUID and forwards the pointer overload's HRESULT unchanged.
            fixed (void** ppvObject2 = &ppvObject)
            {
                fixed (global::System.Guid* riid2 = &riid)
                {
                    return QueryInterface(riid2, ppvObject2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // An empty span gives a null buffer pointer.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // The caller keeps pDataSize within the span's length, since nothing here
                    // checks it.
                    GetPrivateData(guid2, ref pDataSize, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            // Pins the span's data for the call's duration.
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guid2 = &guid)
                {
                    // A 10-byte span forwards 10; an empty one forwards 0 and null.
                    SetPrivateData(guid2, (uint)pData.Length, pData2);
                }
            }
        }

        /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, IUnknown*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown* pData)
        {
            // Pins only the GUID; pData passes through unchanged.
            fixed (global::System.Guid* guid2 = &guid)
            {
                SetPrivateDataInterface(guid2, pData);
            }
        }

        /// <inheritdoc cref="ID3D11RasterizerState.GetDesc(D3D11_RASTERIZER_DESC*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out D3D11_RASTERIZER_DESC pDesc)
        {
            fixed (D3D11_RASTERIZER_DESC* pDesc2 = &pDesc)
            {
                // Only the base description form is offered by this view.
                GetDesc(pDesc2);
            }
        }

        /// <summary>Retrieves a pointer to the implementation of the specified COM interface by <see cref="ID3D11RasterizerState_unmanaged" />.</summary>
        public Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // The GUID is read from T's attribute into a local.
            global::System.Guid guid = typeof(T).GUID;
            void* ptr;
            Windows.Win32.Foundation.HRESULT result = QueryInterface(&guid, &ptr);
            if (result.Succeeded)
            {
                // The cast is done only after a successful HRESULT.
                ppv = (T*)ptr;
            }
            else
            {
                // A failure sets ppv to null before the HRESULT is returned.
                ppv = null;
            }
            return result;
        }
    }
}
