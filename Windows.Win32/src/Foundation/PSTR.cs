using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A pointer to a null-terminated string of 8-bit characters.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly unsafe struct PSTR : IEquatable<PSTR>
{
    public readonly byte* Value;

    public PSTR(byte* value) => Value = value;

    public static implicit operator byte*(PSTR value) => value.Value;

    public static implicit operator PSTR(byte* value) => new PSTR(value);

    public static bool operator ==(PSTR left, PSTR right) => left.Value == right.Value;

    public static bool operator !=(PSTR left, PSTR right) => !(left == right);

    public bool Equals(PSTR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is PSTR other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc cref="PCSTR.ToString"/>
    public override string? ToString() => new PCSTR(Value).ToString();

    public static implicit operator PCSTR(PSTR value) => new PCSTR(value.Value);

    /// <inheritdoc cref="PCSTR.Length"/>
    public int Length => new PCSTR(Value).Length;

    /// <summary>Returns a span of the bytes in this string, up to the first null byte (exclusive).</summary>
    public Span<byte> AsSpan() => Value is null ? default : new Span<byte>(Value, Length);
}
