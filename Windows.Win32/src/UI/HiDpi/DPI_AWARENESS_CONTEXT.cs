using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.UI.HiDpi;

[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly struct DPI_AWARENESS_CONTEXT : IEquatable<DPI_AWARENESS_CONTEXT>
{
    public readonly unsafe void* Value;

    public unsafe DPI_AWARENESS_CONTEXT(void* value) => Value = value;

    public unsafe DPI_AWARENESS_CONTEXT(nint value)
        : this((void*)value)
    {
    }

    public static DPI_AWARENESS_CONTEXT Null => default;
    public unsafe bool IsNull => (nuint)(nint)Value == 0;

    public static unsafe implicit operator void*(DPI_AWARENESS_CONTEXT value) => value.Value;

    public static unsafe explicit operator DPI_AWARENESS_CONTEXT(void* value) => new DPI_AWARENESS_CONTEXT(value);

    public static unsafe bool operator ==(DPI_AWARENESS_CONTEXT left, DPI_AWARENESS_CONTEXT right) => left.Value == right.Value;

    public static bool operator !=(DPI_AWARENESS_CONTEXT left, DPI_AWARENESS_CONTEXT right) => !(left == right);

    public unsafe bool Equals(DPI_AWARENESS_CONTEXT other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is DPI_AWARENESS_CONTEXT other && Equals(other);

    /// <inheritdoc/>
    public override unsafe int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override unsafe string ToString() => $"0x{(nuint)Value:x}";

    public static unsafe implicit operator nint(DPI_AWARENESS_CONTEXT value) => (nint)value.Value;

    public static unsafe explicit operator DPI_AWARENESS_CONTEXT(nint value) => new DPI_AWARENESS_CONTEXT((void*)value);

    public static unsafe explicit operator DPI_AWARENESS_CONTEXT(nuint value) => new DPI_AWARENESS_CONTEXT((void*)value);
}
