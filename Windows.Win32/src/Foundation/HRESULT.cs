using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A 32-bit COM and Win32 result code. Negative values are failures.</summary>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly partial struct HRESULT : IEquatable<HRESULT>
{
    public readonly int Value;

    public HRESULT(int value) => Value = value;

    public static implicit operator int(HRESULT value) => value.Value;

    public static explicit operator HRESULT(int value) => new HRESULT(value);

    public static bool operator ==(HRESULT left, HRESULT right) => left.Value == right.Value;

    public static bool operator !=(HRESULT left, HRESULT right) => !(left == right);

    public bool Equals(HRESULT other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HRESULT other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => Value.GetHashCode();

    /// <inheritdoc/>
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", Value);

    public static implicit operator uint(HRESULT value) => unchecked((uint)value.Value);

    public static explicit operator HRESULT(uint value) => new HRESULT(unchecked((int)value));

    public bool Succeeded => Value >= 0;

    public bool Failed => Value < 0;

    /// <summary>Throws the exception that <see cref="Marshal.ThrowExceptionForHR(int, nint)"/> maps this code to when it is a failure.</summary>
    /// <returns>This value, when it is not a failure.</returns>
    public HRESULT ThrowOnFailure(nint errorInfo = default)
    {
        Marshal.ThrowExceptionForHR(Value, errorInfo);
        return this;
    }
}
