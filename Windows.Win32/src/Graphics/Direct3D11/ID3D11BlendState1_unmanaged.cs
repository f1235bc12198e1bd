/*
 * Wraps a native Direct3D 11 blend-state object, available from Windows 8, whose pointer is
 * reinterpreted as this struct. Each method pins its managed in, out or ref arguments with fixed
 * and forwards the raw pointers to the pointer-taking overload of the same name, so the garbage
 * collector cannot move them during the native call. QueryInterface<T> derives the interface
 * identifier from T. GetDesc and GetDesc1 fill two different description structs.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.Runtime.InteropServices.Guid("CC86FABE-DA55-401D-85E7-E3C9DE2877E9")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11BlendState1_unmanaged : global::Windows.Win32.IComIID
    {
        /// <include file='IComIID.xml' path='doc/member[@name="IComIID.Guid"]/*' />
        public static readonly global::System.Guid IID_Guid = new(0xCC86FABE, 0xDA55, 0x401D, 0x85, 0xE7, 0xE3, 0xC9, 0xDE, 0x28, 0x77, 0xE9);
        /// <summary>
        /// The sole instance field is the object's vtable pointer, so a native object pointer can
        /// be read as a pointer to this struct.
        /// </summary>
        private void** lpVtbl;

        /// <summary>
        /// Priority 1 makes the compiler prefer this in/out overload over the pointer overload when
        /// a call could bind to either.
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
            var __retVal = QueryInterface(&iid, &pv);
            // On failure the out pointer is forced to null instead of passing on whatever the
            // native call left in pv. On success the caller holds a COM reference it must release.
            ppv = __retVal.Succeeded ? (T*)pv : null;
            return __retVal;
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // An empty or default span pins to a null pointer, which the native method receives as
            // no buffer. pDataSize is not derived from the span, so the caller sets it.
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
        public void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC pDesc)
        {
            fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC* _pDesc = &pDesc)
            {
                GetDesc(_pDesc);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void GetDesc1(out global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1 pDesc)
        {
            fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_BLEND_DESC1* _pDesc = &pDesc)
            {
                GetDesc1(_pDesc);
            }
        }
    }
}
