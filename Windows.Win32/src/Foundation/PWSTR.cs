using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A pointer to a null-terminated string of 16-bit Unicode characters.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly unsafe struct PWSTR : IEquatable<PWSTR>
{
    public readonly char* Value;

    public PWSTR(char* value) => Value = value;

    public static implicit operator char*(PWSTR value) => value.Value;

    public static implicit operator PWSTR(char* value) => new PWSTR(value);

    public static bool operator ==(PWSTR left, PWSTR right) => left.Value == right.Value;

    public static bool operator !=(PWSTR left, PWSTR right) => !(left == right);

    public bool Equals(PWSTR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is PWSTR other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc cref="PCWSTR.ToString"/>
    public override string? ToString() => new PCWSTR(Value).ToString();

    public static implicit operator PCWSTR(PWSTR value) => new PCWSTR(value.Value);

    /// <inheritdoc cref="PCWSTR.Length"/>
    public int Length => new PCWSTR(Value).Length;

    /// <summary>Returns a span of the characters in this string, up to the first null character (exclusive).</summary>
    public Span<char> AsSpan() => Value is null ? default : new Span<char>(Value, Length);
}
