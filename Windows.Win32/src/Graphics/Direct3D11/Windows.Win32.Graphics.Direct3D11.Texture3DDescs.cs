/*
 * Describes 3D textures for native Direct3D 11 calls and wraps the native asynchronous object. The
 * two description structs list their fields in native order. The first stores its three flag sets
 * as raw uint fields that are converted on each property access. The second stores them as enum
 * fields and appends TextureLayout. The wrapper pins managed arguments and forwards their pointers
 * to same-named pointer overloads.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public struct D3D11_TEXTURE3D_DESC
    {
        public uint Width;
        public uint Height;
        public uint Depth;
        public uint MipLevels;
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        public D3D11_USAGE Usage;
        /// <summary>
        /// Kept as uint so the struct holds whatever value native code writes; the BindFlags,
        /// CPUAccessFlags and MiscFlags properties cast to and from the enum types on every access.
        /// </summary>
        private uint _BindFlags;
        private uint _CPUAccessFlags;
        private uint _MiscFlags;
        /// <summary>See <see cref="D3D11_BIND_FLAG"/>.</summary>
        public D3D11_BIND_FLAG BindFlags
        {
            // readonly get lets the property be read on in parameters and readonly fields without
            // the compiler first copying the struct.
            readonly get => (D3D11_BIND_FLAG)_BindFlags;
            set => _BindFlags = (uint)value;
        }

        /// <summary>See <see cref="D3D11_CPU_ACCESS_FLAG"/>.</summary>
        public D3D11_CPU_ACCESS_FLAG CPUAccessFlags
        {
            readonly get => (D3D11_CPU_ACCESS_FLAG)_CPUAccessFlags;
            set => _CPUAccessFlags = (uint)value;
        }

        /// <summary>See <see cref="D3D11_RESOURCE_MISC_FLAG"/>.</summary>
        public D3D11_RESOURCE_MISC_FLAG MiscFlags
        {
            readonly get => (D3D11_RESOURCE_MISC_FLAG)_MiscFlags;
            set => _MiscFlags = (uint)value;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public struct D3D11_TEXTURE3D_DESC1
    {
        public uint Width;
        public uint Height;
        public uint Depth;
        public uint MipLevels;
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        public D3D11_USAGE Usage;
        /// <summary>
        /// Unlike D3D11_TEXTURE3D_DESC, the flags are stored as enum-typed fields, so the
        /// properties pass values through with no cast.
        /// </summary>
        private D3D11_BIND_FLAG _BindFlags;
        private D3D11_CPU_ACCESS_FLAG _CPUAccessFlags;
        private D3D11_RESOURCE_MISC_FLAG _MiscFlags;
        /// <summary>
        /// This extra trailing field follows MiscFlags, matching the native field order.
        /// </summary>
        public D3D11_TEXTURE_LAYOUT TextureLayout;
        /// <summary>See <see cref="D3D11_BIND_FLAG"/>.</summary>
        public D3D11_BIND_FLAG BindFlags
        {
            get => _BindFlags;
            set => _BindFlags = value;
        }

        /// <summary>See <see cref="D3D11_CPU_ACCESS_FLAG"/>.</summary>
        public D3D11_CPU_ACCESS_FLAG CPUAccessFlags
        {
            get => _CPUAccessFlags;
            set => _CPUAccessFlags = value;
        }

        /// <summary>See <see cref="D3D11_RESOURCE_MISC_FLAG"/>.</summary>
        public D3D11_RESOURCE_MISC_FLAG MiscFlags
        {
            get => _MiscFlags;
            set => _MiscFlags = value;
        }
    }

    [global::System.Runtime.InteropServices.Guid("4B35D0CD-1E15-4258-9C98-1B1333F6DD3B")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public unsafe partial struct ID3D11Asynchronous_unmanaged : global::Windows.Win32.IComIID
    {
        /// <include file='IComIID.xml' path='doc/member[@name="IComIID.Guid"]/*' />
        public static readonly global::System.Guid IID_Guid = new(0x4B35D0CD, 0x1E15, 0x4258, 0x9C, 0x98, 0x1B, 0x13, 0x33, 0xF6, 0xDD, 0x3B);
        /// <summary>
        /// The vtable pointer read from the native object; the struct has no other instance field.
        /// </summary>
        private void** lpVtbl;

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** _ppvObject = &ppvObject)
            fixed (global::System.Guid* _riid = &riid)
            {
                // Returns the pointer overload's HRESULT unchanged; the fixed block lasts only for
                // that call.
                return QueryInterface(_riid, _ppvObject);
            }
        }

        public global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            var iid = typeof(T).GUID;
            void* pv;
            var __retVal = QueryInterface(&iid, &pv);
            // A failed call yields a null ppv, and a successful one returns a COM reference that
            // the caller must release.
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
                // Span capacity and pDataSize are separate arguments, and the wrapper does not
                // reconcile them.
                GetPrivateData(_guid, _pDataSize, _pData);
            }
        }

        public void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            fixed (void* _pData = &pData.GetPinnableReference())
            fixed (global::System.Guid* _guid = &guid)
            {
                // A 12-byte span sends size 12 and its first byte's address; an empty span sends 0
                // and null.
                SetPrivateData(_guid, (uint)pData.Length, _pData);
            }
        }

        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
        {
            fixed (global::System.Guid* _guid = &guid)
            {
                // Only guid needs fixed; the IUnknown pointer passes through untouched.
                SetPrivateDataInterface(_guid, pData);
            }
        }
    }
}
