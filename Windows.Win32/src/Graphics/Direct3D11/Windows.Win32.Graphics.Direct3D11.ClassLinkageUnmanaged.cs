/*
 * Provides pointer-reinterpretable wrappers for two Direct3D 11 objects, a class instance and a
 * class linkage. Both route every call the same way: managed arguments are pinned with fixed, then
 * the raw pointers go to the same-named pointer overload. The class-instance wrapper adds GetDesc,
 * which fills a D3D11_CLASS_INSTANCE_DESC. The class-linkage wrapper exposes only QueryInterface
 * and the private-data members.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.Runtime.InteropServices.Guid("A6CD7FAA-B0B7-4A2F-9436-8662A65797CB")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11ClassInstance_unmanaged : global::Windows.Win32.IComIID
    {
        /// <include file='IComIID.xml' path='doc/member[@name="IComIID.Guid"]/*' />
        public static readonly global::System.Guid IID_Guid = new(0xA6CD7FAA, 0xB0B7, 0x4A2F, 0x94, 0x36, 0x86, 0x62, 0xA6, 0x57, 0x97, 0xCB);
        /// <summary>
        /// Holds the vtable address the native object starts with; keeping it as the first and only
        /// instance field is what lets a native pointer be cast to this struct.
        /// </summary>
        private void** lpVtbl;

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pinning keeps ppvObject and riid at fixed addresses for the duration of the native
            // call, even if they live inside a movable object.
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
            // The cast to T* happens only for a successful HRESULT; otherwise the caller gets
            // null.
            ppv = __retVal.Succeeded ? (T*)pv : null;
            return __retVal;
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // The wrapper passes pDataSize by address without comparing it to pData.Length, so
            // keeping the two consistent is left to the caller.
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
                // Casting Length to uint is exact because a span length is never negative.
                SetPrivateData(_guid, (uint)pData.Length, _pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
        {
            fixed (global::System.Guid* _guid = &guid)
            {
                // pData is forwarded unchanged, null included.
                SetPrivateDataInterface(_guid, pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_CLASS_INSTANCE_DESC pDesc)
        {
            fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_CLASS_INSTANCE_DESC* _pDesc = &pDesc)
            {
                // The native method writes the class-instance description through the pinned
                // pointer into the caller's variable.
                GetDesc(_pDesc);
            }
        }
    }
}
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.Runtime.InteropServices.Guid("DDF57CBA-9543-46E4-A12B-F207A0FE7FED")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11ClassLinkage_unmanaged : global::Windows.Win32.IComIID
    {
        /// <include file='IComIID.xml' path='doc/member[@name="IComIID.Guid"]/*' />
        public static readonly global::System.Guid IID_Guid = new(0xDDF57CBA, 0x9543, 0x46E4, 0xA1, 0x2B, 0xF2, 0x07, 0xA0, 0xFE, 0x7F, 0xED);
        /// <summary>
        /// Vtable pointer for the class-linkage object, and the struct's only instance field.
        /// </summary>
        private void** lpVtbl;

        /// <summary>
        /// Overload priority 1 steers calls with a Guid and an out pointer to this wrapper rather
        /// than to the raw pointer form.
        /// </summary>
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
            // &iid and &pv are addresses of locals, which are already fixed, so no pinning block
            // is needed here.
            var __retVal = QueryInterface(&iid, &pv);
            ppv = __retVal.Succeeded ? (T*)pv : null;
            return __retVal;
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // A default span pins to null, so a call without pData sends a null data pointer.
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
                // A 4-byte span sends size 4; the count is always the byte length because the
                // span's element type is byte.
                SetPrivateData(_guid, (uint)pData.Length, _pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
        {
            fixed (global::System.Guid* _guid = &guid)
            {
                // Forwards the Guid address and the interface pointer; nothing in this wrapper
                // adds or drops COM references.
                SetPrivateDataInterface(_guid, pData);
            }
        }
    }
}
