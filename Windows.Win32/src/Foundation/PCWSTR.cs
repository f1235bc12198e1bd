using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A pointer to a constant, null-terminated string of 16-bit Unicode characters.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{" + nameof(DebuggerDisplay) + "}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly unsafe struct PCWSTR : IEquatable<PCWSTR>
{
    /// <summary>A pointer to the first character in the string. The content should be considered readonly, as it was typed as constant in the SDK.</summary>
    public readonly char* Value;

    public PCWSTR(char* value) => Value = value;

    public static explicit operator char*(PCWSTR value) => value.Value;

    public static implicit operator PCWSTR(char* value) => new PCWSTR(value);

    public bool Equals(PCWSTR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is PCWSTR other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <summary>Gets the number of characters up to the first null character (exclusive).</summary>
    public int Length
    {
        get
        {
            char* p = Value;
            if (p is null)
            {
                return 0;
            }

            while (*p != '\0')
            {
                p++;
            }

            return checked((int)(p - Value));
        }
    }

    /// <summary>Returns a <see langword="string"/> with a copy of this character array, up to the first null character (exclusive).</summary>
    /// <returns>A <see langword="string"/>, or <see langword="null"/> if <see cref="Value"/> is <see langword="null"/>.</returns>
    public override string? ToString() => Value is null ? null : new string(Value);

    /// <summary>Returns a span of the characters in this string, up to the first null character (exclusive).</summary>
    public ReadOnlySpan<char> AsSpan() => Value is null ? default : new ReadOnlySpan<char>(Value, Length);

    private string? DebuggerDisplay => ToString();
}
