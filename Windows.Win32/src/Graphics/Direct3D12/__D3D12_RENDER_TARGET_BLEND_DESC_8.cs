/*
 * Holds eight Direct3D 12 render-target blend descriptions inline as fields _0 to _7. It exposes
 * them as a span of length 8 starting at _0, and converts from a read-only span by copying its
 * elements and zeroing the rest.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    public struct __D3D12_RENDER_TARGET_BLEND_DESC_8
    {
        private const int SpanLength = 8;
        public D3D12_RENDER_TARGET_BLEND_DESC _0;
        public D3D12_RENDER_TARGET_BLEND_DESC _1;
        public D3D12_RENDER_TARGET_BLEND_DESC _2;
        public D3D12_RENDER_TARGET_BLEND_DESC _3;
        public D3D12_RENDER_TARGET_BLEND_DESC _4;
        public D3D12_RENDER_TARGET_BLEND_DESC _5;
        public D3D12_RENDER_TARGET_BLEND_DESC _6;
        public D3D12_RENDER_TARGET_BLEND_DESC _7;

        /// <summary>
        /// Gets the number of elements in the buffer.
        /// </summary>
        public readonly int Length => 8;

        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public global::System.Span<D3D12_RENDER_TARGET_BLEND_DESC> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref _0, 8);

        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public readonly global::System.ReadOnlySpan<D3D12_RENDER_TARGET_BLEND_DESC> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in _0), 8);

        public static implicit operator __D3D12_RENDER_TARGET_BLEND_DESC_8(global::System.ReadOnlySpan<D3D12_RENDER_TARGET_BLEND_DESC> value)
        {
            __D3D12_RENDER_TARGET_BLEND_DESC_8 result = default;
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out result);
            value.CopyTo(result.AsSpan());
            int count = value.Length;
            // For a 5-element input, CopyTo fills _0.._4 and Slice(5, 3) clears _5.._7; an input
            // of more than 8 elements throws in CopyTo before reaching this line.
            global::System.Span<D3D12_RENDER_TARGET_BLEND_DESC> remaining = result.AsSpan().Slice(count, 8 - count);
            remaining.Clear();
            return result;
        }
    }
}
