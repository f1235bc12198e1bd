using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A handle to an object.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly struct HANDLE : IEquatable<HANDLE>
{
    public readonly unsafe void* Value;

    public unsafe HANDLE(void* value) => Value = value;

    public unsafe HANDLE(nint value)
        : this((void*)value)
    {
    }

    public static HANDLE Null => default;
    public unsafe bool IsNull => (nuint)(nint)Value == 0;

    public static unsafe implicit operator void*(HANDLE value) => value.Value;

    public static unsafe explicit operator HANDLE(void* value) => new HANDLE(value);

    public static unsafe bool operator ==(HANDLE left, HANDLE right) => left.Value == right.Value;

    public static bool operator !=(HANDLE left, HANDLE right) => !(left == right);

    public unsafe bool Equals(HANDLE other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HANDLE other && Equals(other);

    /// <inheritdoc/>
    public override unsafe int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override unsafe string ToString() => $"0x{(nuint)Value:x}";

    public static unsafe implicit operator nint(HANDLE value) => (nint)value.Value;

    public static unsafe explicit operator HANDLE(nint value) => new HANDLE((void*)value);

    public static unsafe explicit operator HANDLE(nuint value) => new HANDLE((void*)value);
}
