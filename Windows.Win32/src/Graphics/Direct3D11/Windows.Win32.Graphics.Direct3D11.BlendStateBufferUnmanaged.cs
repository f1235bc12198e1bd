/*
 * Declares wrappers for two native Direct3D 11 objects, a blend-state object and a buffer, both
 * reached by reinterpreting a native object pointer. Their members share one pattern: managed in,
 * out and ref arguments are pinned with fixed, and the resulting pointers are passed to the
 * same-named pointer overload, which makes the native call. The buffer's GetDesc fills a
 * D3D11_BUFFER_DESC and its GetType reports the resource dimension. The blend state's GetDesc
 * fills a D3D11_BLEND_DESC.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.Runtime.InteropServices.Guid("75B68FAA-347D-4159-8F45-A0640F01CD9A")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11BlendState_unmanaged : global::Windows.Win32.IComIID
    {
        /// <include file='IComIID.xml' path='doc/member[@name="IComIID.Guid"]/*' />
        public static readonly global::System.Guid IID_Guid = new(0x75B68FAA, 0x347D, 0x4159, 0x8F, 0x45, 0xA0, 0x64, 0x0F, 0x01, 0xCD, 0x9A);
        /// <summary>
        /// The vtable pointer is the only instance field, matching a COM object's first slot;
        /// adding fields before it would break the reinterpretation.
        /// </summary>
        private void** lpVtbl;

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // fixed pins the out and in references, since they may point into a movable heap
            // object such as an array element or a class field.
            fixed (void** _ppvObject = &ppvObject)
            fixed (global::System.Guid* _riid = &riid)
            {
                return QueryInterface(_riid, _ppvObject);
            }
        }

        public global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // typeof(T).GUID reads T's Guid attribute. For the wrapper structs here that is the
            // same value as their IID_Guid field, so passing ID3D11Buffer_unmanaged asks for the
            // buffer interface.
            var iid = typeof(T).GUID;
            void* pv;
            var __retVal = QueryInterface(&iid, &pv);
            // A failed HRESULT leaves ppv null, so the pointer never carries an unchecked value;
            // check the returned HRESULT rather than only the pointer.
            ppv = __retVal.Succeeded ? (T*)pv : null;
            return __retVal;
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // Span.GetPinnableReference returns a null reference for an empty span, so omitting
            // pData passes a null data pointer along with the caller's size.
            fixed (void* _pData = &pData.GetPinnableReference())
            fixed (uint* _pDataSize = &pDataSize)
            fixed (global::System.Guid* _guid = &guid)
            {
                GetPrivateData(_guid, _pDataSize, _pData);
            }
        }

        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            fixed (void* _pData = &pData.GetPinnableReference())
            fixed (global::System.Guid* _guid = &guid)
            {
                // The size comes from the span: a 16-byte span passes 16, and an empty span passes
                // a null pointer and 0.
                SetPrivateData(_guid, (uint)pData.Length, _pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
        {
            fixed (global::System.Guid* _guid = &guid)
            {
                // Only the Guid needs pinning; the interface pointer is already unmanaged and goes
                // through as given.
                SetPrivateDataInterface(_guid, pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC pDesc)
        {
            // The native method writes straight into the caller's out variable through the pinned
            // pointer.
            fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC* _pDesc = &pDesc)
            {
                GetDesc(_pDesc);
            }
        }
    }
}
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.Runtime.InteropServices.Guid("48570B85-D1EE-4FCD-A250-EB350722B037")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11Buffer_unmanaged : global::Windows.Win32.IComIID
    {
        /// <include file='IComIID.xml' path='doc/member[@name="IComIID.Guid"]/*' />
        public static readonly global::System.Guid IID_Guid = new(0x48570B85, 0xD1EE, 0x4FCD, 0xA2, 0x50, 0xEB, 0x35, 0x07, 0x22, 0xB0, 0x37);
        /// <summary>
        /// Uses the same vtable-pointer layout as the blend-state wrapper; the methods below add
        /// GetType and a buffer-specific GetDesc.
        /// </summary>
        private void** lpVtbl;

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** _ppvObject = &ppvObject)
            fixed (global::System.Guid* _riid = &riid)
            {
                return QueryInterface(_riid, _ppvObject);
            }
        }

        public global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            var iid = typeof(T).GUID;
            void* pv;
            var __retVal = QueryInterface(&iid, &pv);
            // On failure ppv becomes null; on success it holds a COM reference the caller must
            // release.
            ppv = __retVal.Succeeded ? (T*)pv : null;
            return __retVal;
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            fixed (void* _pData = &pData.GetPinnableReference())
            fixed (uint* _pDataSize = &pDataSize)
            fixed (global::System.Guid* _guid = &guid)
            {
                GetPrivateData(_guid, _pDataSize, _pData);
            }
        }

        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            fixed (void* _pData = &pData.GetPinnableReference())
            fixed (global::System.Guid* _guid = &guid)
            {
                // The span's Length in bytes becomes the size argument, so size and data always
                // agree.
                SetPrivateData(_guid, (uint)pData.Length, _pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
        {
            fixed (global::System.Guid* _guid = &guid)
            {
                SetPrivateDataInterface(_guid, pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetType(out global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
        {
            // The native call stores the resource dimension into the caller's out variable through
            // the pinned address.
            fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* _pResourceDimension = &pResourceDimension)
            {
                GetType(_pResourceDimension);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_BUFFER_DESC pDesc)
        {
            // Fills a D3D11_BUFFER_DESC, whose field order must match the native layout for this
            // pointer write to land correctly.
            fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_BUFFER_DESC* _pDesc = &pDesc)
            {
                GetDesc(_pDesc);
            }
        }
    }
}
