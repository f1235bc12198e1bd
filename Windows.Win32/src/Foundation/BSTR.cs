using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A COM string: a length-prefixed string of 16-bit Unicode characters, allocated with SysAllocString and freed with SysFreeString.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly unsafe struct BSTR : IEquatable<BSTR>
{
    public readonly char* Value;

    public BSTR(char* value) => Value = value;

    public static explicit operator char*(BSTR value) => value.Value;

    public static implicit operator BSTR(char* value) => new BSTR(value);

    public static bool operator ==(BSTR left, BSTR right) => left.Value == right.Value;

    public static bool operator !=(BSTR left, BSTR right) => !(left == right);

    public bool Equals(BSTR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is BSTR other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <summary>Gets the length of the string in characters, read from the 4-byte byte count that precedes <see cref="Value"/>.</summary>
    public int Length => Value is null ? 0 : checked((int)(*(((uint*)Value) - 1) / sizeof(char)));

    /// <inheritdoc/>
    public override string? ToString() => Value is null ? null : new string(Value, 0, Length);

    public static implicit operator ReadOnlySpan<char>(BSTR bstr) => bstr.AsSpan();

    public ReadOnlySpan<char> AsSpan() => Value is null ? default : new ReadOnlySpan<char>(Value, Length);
}
