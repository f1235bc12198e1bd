/*
 * Holds fixed-length arrays of eight render-target blend descriptions, plus the 1D and 2D texture
 * descriptions used in native Direct3D 11 calls. Each array type stores its eight elements as
 * consecutive fields _0 to _7 and exposes them as a span built from a reference to _0. An implicit
 * conversion from a read-only span copies up to eight elements and zeroes the rest. The texture
 * structs follow native field order and store their flags either as raw uint fields with casting
 * properties or as enum fields.
 */
namespace Windows.Win32.Graphics.Direct3D11
{
    /// <summary>
    /// A value-type array of exactly eight elements, so it can sit inline in a larger struct
    /// instead of referring to a heap array.
    /// </summary>
    public struct __D3D11_RENDER_TARGET_BLEND_DESC_8
    {
        private const int SpanLength = 8;
        /// <summary>
        /// _0 through _7 must stay consecutive and in order, since AsSpan treats them as one
        /// contiguous block starting at _0.
        /// </summary>
        public D3D11_RENDER_TARGET_BLEND_DESC _0;
        public D3D11_RENDER_TARGET_BLEND_DESC _1;
        public D3D11_RENDER_TARGET_BLEND_DESC _2;
        public D3D11_RENDER_TARGET_BLEND_DESC _3;
        public D3D11_RENDER_TARGET_BLEND_DESC _4;
        public D3D11_RENDER_TARGET_BLEND_DESC _5;
        public D3D11_RENDER_TARGET_BLEND_DESC _6;
        public D3D11_RENDER_TARGET_BLEND_DESC _7;

        /// <summary>
        /// Gets the number of elements in the buffer.
        /// </summary>
        public readonly int Length => 8;

        /// <summary>
        /// UnscopedRef lets the returned span refer to this struct's own fields. The span must not
        /// outlive the struct, for example a local copy that goes out of scope.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public global::System.Span<D3D11_RENDER_TARGET_BLEND_DESC> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref _0, 8);

        /// <summary>
        /// Unsafe.AsRef turns the readonly reference to _0 into a plain ref that CreateReadOnlySpan
        /// accepts, which lets this method stay readonly.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public readonly global::System.ReadOnlySpan<D3D11_RENDER_TARGET_BLEND_DESC> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in _0), 8);

        /// <summary>
        /// Converts from a span of up to eight elements; a longer span makes CopyTo throw
        /// ArgumentException because the destination holds only eight.
        /// </summary>
        public static implicit operator __D3D11_RENDER_TARGET_BLEND_DESC_8(global::System.ReadOnlySpan<D3D11_RENDER_TARGET_BLEND_DESC> value)
        {
            __D3D11_RENDER_TARGET_BLEND_DESC_8 result = default;
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out result);
            // Fills slots _0 up to value.Length - 1 in order.
            value.CopyTo(result.AsSpan());
            int count = value.Length;
            // A 3-element input copies into _0.._2, count is 3, and Slice(3, 5) selects _3.._7. An
            // 8-element input gives Slice(8, 0), an empty range.
            global::System.Span<D3D11_RENDER_TARGET_BLEND_DESC> remaining = result.AsSpan().Slice(count, 8 - count);
            // Zeroes every slot past the input, so an empty input produces eight zeroed elements.
            remaining.Clear();
            return result;
        }
    }
}
namespace Windows.Win32.Graphics.Direct3D11
{
    /// <summary>
    /// An eight-element inline array of D3D11_RENDER_TARGET_BLEND_DESC1, built and converted the
    /// same way as the type above.
    /// </summary>
    public struct __D3D11_RENDER_TARGET_BLEND_DESC1_8
    {
        private const int SpanLength = 8;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _0;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _1;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _2;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _3;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _4;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _5;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _6;
        public D3D11_RENDER_TARGET_BLEND_DESC1 _7;

        /// <summary>
        /// Gets the number of elements in the buffer.
        /// </summary>
        public readonly int Length => 8;

        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public global::System.Span<D3D11_RENDER_TARGET_BLEND_DESC1> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref _0, 8);

        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public readonly global::System.ReadOnlySpan<D3D11_RENDER_TARGET_BLEND_DESC1> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in _0), 8);

        public static implicit operator __D3D11_RENDER_TARGET_BLEND_DESC1_8(global::System.ReadOnlySpan<D3D11_RENDER_TARGET_BLEND_DESC1> value)
        {
            __D3D11_RENDER_TARGET_BLEND_DESC1_8 result = default;
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out result);
            value.CopyTo(result.AsSpan());
            int count = value.Length;
            // With count elements copied, the last 8 - count slots are cleared; 8 - count is never
            // negative once CopyTo has succeeded.
            global::System.Span<D3D11_RENDER_TARGET_BLEND_DESC1> remaining = result.AsSpan().Slice(count, 8 - count);
            remaining.Clear();
            return result;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public struct D3D11_TEXTURE1D_DESC
    {
        public uint Width;
        public uint MipLevels;
        public uint ArraySize;
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        public D3D11_USAGE Usage;
        /// <summary>
        /// Flags are stored as raw uint values and cast to and from the enum types by the
        /// properties below.
        /// </summary>
        private uint _BindFlags;
        private uint _CPUAccessFlags;
        private uint _MiscFlags;
        /// <summary>See <see cref="D3D11_BIND_FLAG"/>.</summary>
        public D3D11_BIND_FLAG BindFlags
        {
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
    public struct D3D11_TEXTURE2D_DESC
    {
        public uint Width;
        public uint Height;
        public uint MipLevels;
        public uint ArraySize;
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        /// <summary>
        /// Multisample settings sit between Format and Usage, matching native order; moving them
        /// changes the offset of every later field.
        /// </summary>
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_SAMPLE_DESC SampleDesc;
        public D3D11_USAGE Usage;
        private uint _BindFlags;
        private uint _CPUAccessFlags;
        private uint _MiscFlags;
        /// <summary>See <see cref="D3D11_BIND_FLAG"/>.</summary>
        public D3D11_BIND_FLAG BindFlags
        {
            // readonly get lets the flags be read from in parameters or readonly fields without a
            // defensive copy.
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
    public struct D3D11_TEXTURE2D_DESC1
    {
        public uint Width;
        public uint Height;
        public uint MipLevels;
        public uint ArraySize;
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_SAMPLE_DESC SampleDesc;
        public D3D11_USAGE Usage;
        /// <summary>
        /// Storage here is enum-typed, unlike D3D11_TEXTURE2D_DESC, so the properties below need no
        /// cast.
        /// </summary>
        private D3D11_BIND_FLAG _BindFlags;
        private D3D11_CPU_ACCESS_FLAG _CPUAccessFlags;
        private D3D11_RESOURCE_MISC_FLAG _MiscFlags;
        /// <summary>
        /// TextureLayout comes after MiscFlags, the order native code expects.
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
}
