using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A handle to a window.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly struct HWND : IEquatable<HWND>
{
    public readonly unsafe void* Value;

    public unsafe HWND(void* value) => Value = value;

    public unsafe HWND(nint value)
        : this((void*)value)
    {
    }

    public static HWND Null => default;
    public unsafe bool IsNull => (nuint)(nint)Value == 0;

    public static unsafe implicit operator void*(HWND value) => value.Value;

    public static unsafe explicit operator HWND(void* value) => new HWND(value);

    public static unsafe bool operator ==(HWND left, HWND right) => left.Value == right.Value;

    public static bool operator !=(HWND left, HWND right) => !(left == right);

    public unsafe bool Equals(HWND other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HWND other && Equals(other);

    /// <inheritdoc/>
    public override unsafe int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override unsafe string ToString() => $"0x{(nuint)Value:x}";

    public static unsafe implicit operator nint(HWND value) => (nint)value.Value;

    public static unsafe explicit operator HWND(nint value) => new HWND((void*)value);

    public static unsafe explicit operator HWND(nuint value) => new HWND((void*)value);
}
