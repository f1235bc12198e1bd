using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A handle to a module: the base address of the module in memory.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly struct HMODULE : IEquatable<HMODULE>
{
    public readonly unsafe void* Value;

    public unsafe HMODULE(void* value) => Value = value;

    public unsafe HMODULE(nint value)
        : this((void*)value)
    {
    }

    public static HMODULE Null => default;
    public unsafe bool IsNull => (nuint)(nint)Value == 0;

    public static unsafe implicit operator void*(HMODULE value) => value.Value;

    public static unsafe explicit operator HMODULE(void* value) => new HMODULE(value);

    public static unsafe bool operator ==(HMODULE left, HMODULE right) => left.Value == right.Value;

    public static bool operator !=(HMODULE left, HMODULE right) => !(left == right);

    public unsafe bool Equals(HMODULE other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HMODULE other && Equals(other);

    /// <inheritdoc/>
    public override unsafe int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override unsafe string ToString() => $"0x{(nuint)Value:x}";

    public static unsafe implicit operator nint(HMODULE value) => (nint)value.Value;

    public static unsafe explicit operator HMODULE(nint value) => new HMODULE((void*)value);

    public static unsafe explicit operator HMODULE(nuint value) => new HMODULE((void*)value);
}
