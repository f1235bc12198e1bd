/*
 * Holds eight DXGI_FORMAT values inline in fields _0 through _7 and shows them as one span, which
 * works because the fields sit back to back starting at _0. UnscopedRef lets AsSpan and
 * AsReadOnlySpan return spans over the struct's own storage, so a write through AsSpan changes the
 * struct itself.
 */
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D12
{
    public struct __DXGI_FORMAT_8
    {
        private const int SpanLength = 8;
        public DXGI_FORMAT _0;
        public DXGI_FORMAT _1;
        public DXGI_FORMAT _2;
        public DXGI_FORMAT _3;
        public DXGI_FORMAT _4;
        public DXGI_FORMAT _5;
        public DXGI_FORMAT _6;
        public DXGI_FORMAT _7;

        /// <summary>
        /// Gets the number of elements in the buffer.
        /// </summary>
        public readonly int Length => SpanLength;

        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public global::System.Span<DXGI_FORMAT> AsSpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref _0, SpanLength);

        [global::System.Diagnostics.CodeAnalysis.UnscopedRefAttribute]
        public readonly global::System.ReadOnlySpan<DXGI_FORMAT> AsReadOnlySpan() => global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(in global::System.Runtime.CompilerServices.Unsafe.AsRef(in _0), SpanLength);

        public static implicit operator __DXGI_FORMAT_8(global::System.ReadOnlySpan<DXGI_FORMAT> value)
        {
            __DXGI_FORMAT_8 result = default;
            // CopyTo throws ArgumentException if the source has more than eight elements. A
            // shorter source fills only the leading slots, so a three-element span leaves _3
            // through _7 at their default value.
            value.CopyTo(result.AsSpan());
            return result;
        }
    }
}
