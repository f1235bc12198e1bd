using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Windows.Win32.Foundation;

/// <summary>A pointer to a constant, null-terminated string of 8-bit characters.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{" + nameof(DebuggerDisplay) + "}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly unsafe struct PCSTR : IEquatable<PCSTR>
{
    /// <summary>A pointer to the first byte in the string. The content should be considered readonly, as it was typed as constant in the SDK.</summary>
    public readonly byte* Value;

    public PCSTR(byte* value) => Value = value;

    public static explicit operator byte*(PCSTR value) => value.Value;

    public static implicit operator PCSTR(byte* value) => new PCSTR(value);

    public bool Equals(PCSTR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is PCSTR other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <summary>Gets the number of bytes up to the first null byte (exclusive).</summary>
    public int Length
    {
        get
        {
            byte* p = Value;
            if (p is null)
            {
                return 0;
            }

            while (*p != 0)
            {
                p++;
            }

            return checked((int)(p - Value));
        }
    }

    /// <summary>Returns a <see langword="string"/> with a copy of this byte array, decoded as UTF-8, up to the first null byte (exclusive).</summary>
    /// <returns>A <see langword="string"/>, or <see langword="null"/> if <see cref="Value"/> is <see langword="null"/>.</returns>
    public override string? ToString() => Value is null ? null : new string((sbyte*)Value, 0, Length, Encoding.UTF8);

    /// <summary>Returns a span of the bytes in this string, up to the first null byte (exclusive).</summary>
    public ReadOnlySpan<byte> AsSpan() => Value is null ? default : new ReadOnlySpan<byte>(Value, Length);

    private string? DebuggerDisplay => ToString();
}
