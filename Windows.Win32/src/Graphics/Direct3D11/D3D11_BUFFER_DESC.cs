/*
 * Describes a Direct3D 11 buffer for native calls, with size, usage, three flag sets and stride
 * laid out in native field order, and the flag sets kept in private fields behind plain get/set
 * properties.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public struct D3D11_BUFFER_DESC
    {
        public uint ByteWidth;
        public D3D11_USAGE Usage;
        /// <summary>
        /// The flag fields sit between Usage and StructureByteStride in declaration order. That
        /// order is the memory layout native code writes through ID3D11Buffer_unmanaged.GetDesc, so
        /// reordering the fields breaks it.
        /// </summary>
        private D3D11_BIND_FLAG _BindFlags;
        private D3D11_CPU_ACCESS_FLAG _CPUAccessFlags;
        private D3D11_RESOURCE_MISC_FLAG _MiscFlags;
        public uint StructureByteStride;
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
}
