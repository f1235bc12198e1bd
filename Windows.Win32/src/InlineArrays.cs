/*
 * Fixed-size inline buffers of bytes, chars and floats stored directly inside a struct, each
 * exposing its storage as a span of exactly SpanLength elements. Conversions from a span or string
 * copy the input into a zeroed buffer, so any unused tail stays zero. The char buffers treat their
 * contents as a possibly shorter string: ToString and Equals on shorter input use SliceAtNull to
 * trim the buffer.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

#region Structs

/// <summary>
/// Two-byte buffer; Length always reports 2, whatever was copied in.
/// </summary>
public struct __byte_2
{
    private const int SpanLength = 2;

    public unsafe fixed byte Value[SpanLength];

    public readonly int Length
    {
        get
        {
            return SpanLength;
        }
    }

    /// <summary>
    /// UnscopedRef lets the returned span point at this struct's own storage, so the span must not
    /// outlive the struct instance it came from.
    /// </summary>
    [UnscopedRef]
    public unsafe Span<byte> AsSpan()
    {
        return MemoryMarshal.CreateSpan(ref Value[0], SpanLength);
    }

    /// <summary>
    /// Unsafe.AsRef turns the readonly element reference into the ref CreateReadOnlySpan needs
    /// without copying the buffer.
    /// </summary>
    [UnscopedRef]
    public readonly unsafe ReadOnlySpan<byte> AsReadOnlySpan()
    {
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value[0]), SpanLength);
    }

    /// <summary>
    /// SequenceEqual needs equal lengths, so only a span of exactly 2 bytes can match.
    /// </summary>
    public readonly bool Equals(ReadOnlySpan<byte> value)
    {
        return AsReadOnlySpan().SequenceEqual(value);
    }

    /// <summary>
    /// CopyTo throws when the input is longer than 2; a 1-byte input fills element 0 and leaves
    /// element 1 zero.
    /// </summary>
    public static implicit operator __byte_2(ReadOnlySpan<byte> value)
    {
        __byte_2 result = default;
        value.CopyTo(result.AsSpan());
        int valueLength = value.Length;
        result.AsSpan()[valueLength..].Clear();
        return result;
    }
}

/// <summary>
/// Unicode CharSet keeps each element a two-byte UTF-16 char when the containing struct is
/// marshalled.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct __char_32
{
    private const int SpanLength = 32;

    public unsafe fixed char Value[SpanLength];

    public readonly int Length
    {
        get
        {
            return SpanLength;
        }
    }

    [UnscopedRef]
    public unsafe Span<char> AsSpan()
    {
        return MemoryMarshal.CreateSpan(ref Value[0], SpanLength);
    }

    [UnscopedRef]
    public readonly unsafe ReadOnlySpan<char> AsReadOnlySpan()
    {
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value[0]), SpanLength);
    }

    /// <summary>
    /// Input of any length other than 32 is compared against the buffer trimmed by SliceAtNull;
    /// input of exactly 32 is compared against the whole buffer. For example, a buffer holding
    /// "abc" followed by zeros equals "abc", since 3 is not 32.
    /// </summary>
    public readonly bool Equals(ReadOnlySpan<char> value)
    {
        if (value.Length != SpanLength)
        {
            return AsReadOnlySpan().SliceAtNull().SequenceEqual(value);
        }
        return AsReadOnlySpan().SequenceEqual(value);
    }

    public readonly bool Equals(string value)
    {
        return Equals(value.AsSpan());
    }

    /// <summary>
    /// Takes the first length chars, including any embedded zeros; a length above 32 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public readonly string ToString(int length)
    {
        return new string(AsReadOnlySpan()[..length]);
    }

    /// <summary>
    /// Builds the string from the buffer as trimmed by SliceAtNull.
    /// </summary>
    public override readonly string ToString()
    {
        return new string(AsReadOnlySpan().SliceAtNull());
    }

    public static implicit operator __char_32(string value)
    {
        return (__char_32)value.AsSpan();
    }

    /// <summary>
    /// A 5-char input fills elements 0 to 4 and leaves 5 to 31 zero; input longer than 32 makes
    /// CopyTo throw.
    /// </summary>
    public static implicit operator __char_32(ReadOnlySpan<char> value)
    {
        __char_32 result = default;
        value.CopyTo(result.AsSpan());
        int valueLength = value.Length;
        result.AsSpan()[valueLength..].Clear();
        return result;
    }
}

/// <summary>
/// Same layout and rules as the 32-char buffer, with 128 elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct __char_128
{
    private const int SpanLength = 128;

    public unsafe fixed char Value[SpanLength];

    public readonly int Length
    {
        get
        {
            return SpanLength;
        }
    }

    [UnscopedRef]
    public unsafe Span<char> AsSpan()
    {
        return MemoryMarshal.CreateSpan(ref Value[0], SpanLength);
    }

    [UnscopedRef]
    public readonly unsafe ReadOnlySpan<char> AsReadOnlySpan()
    {
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value[0]), SpanLength);
    }

    public readonly bool Equals(ReadOnlySpan<char> value)
    {
        if (value.Length != SpanLength)
        {
            return AsReadOnlySpan().SliceAtNull().SequenceEqual(value);
        }
        return AsReadOnlySpan().SequenceEqual(value);
    }

    public readonly bool Equals(string value)
    {
        return Equals(value.AsSpan());
    }

    public readonly string ToString(int length)
    {
        return new string(AsReadOnlySpan()[..length]);
    }

    public override readonly string ToString()
    {
        return new string(AsReadOnlySpan().SliceAtNull());
    }

    public static implicit operator __char_128(string value)
    {
        return (__char_128)value.AsSpan();
    }

    public static implicit operator __char_128(ReadOnlySpan<char> value)
    {
        __char_128 result = default;
        value.CopyTo(result.AsSpan());
        int valueLength = value.Length;
        result.AsSpan()[valueLength..].Clear();
        return result;
    }
}

/// <summary>
/// Four-float buffer; its Equals matches only a 4-element span.
/// </summary>
public struct __float_4
{
    private const int SpanLength = 4;

    public unsafe fixed float Value[SpanLength];

    public readonly int Length
    {
        get
        {
            return SpanLength;
        }
    }

    [UnscopedRef]
    public unsafe Span<float> AsSpan()
    {
        return MemoryMarshal.CreateSpan(ref Value[0], SpanLength);
    }

    [UnscopedRef]
    public readonly unsafe ReadOnlySpan<float> AsReadOnlySpan()
    {
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value[0]), SpanLength);
    }

    public readonly bool Equals(ReadOnlySpan<float> value)
    {
        return AsReadOnlySpan().SequenceEqual(value);
    }

    /// <summary>
    /// Copies up to 4 floats and leaves the rest 0; a longer input makes CopyTo throw.
    /// </summary>
    public static implicit operator __float_4(ReadOnlySpan<float> value)
    {
        __float_4 result = default;
        value.CopyTo(result.AsSpan());
        int valueLength = value.Length;
        result.AsSpan()[valueLength..].Clear();
        return result;
    }
}

/// <summary>
/// Buffer of 1025 floats held inline, so copying the struct copies all 1025 elements.
/// </summary>
public struct __float_1025
{
    private const int SpanLength = 1025;

    public unsafe fixed float Value[SpanLength];

    public readonly int Length
    {
        get
        {
            return SpanLength;
        }
    }

    [UnscopedRef]
    public unsafe Span<float> AsSpan()
    {
        return MemoryMarshal.CreateSpan(ref Value[0], SpanLength);
    }

    [UnscopedRef]
    public readonly unsafe ReadOnlySpan<float> AsReadOnlySpan()
    {
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value[0]), SpanLength);
    }

    /// <summary>
    /// Matches only a span of exactly 1025 elements with equal values in the same order.
    /// </summary>
    public readonly bool Equals(ReadOnlySpan<float> value)
    {
        return AsReadOnlySpan().SequenceEqual(value);
    }

    public static implicit operator __float_1025(ReadOnlySpan<float> value)
    {
        __float_1025 result = default;
        value.CopyTo(result.AsSpan());
        int valueLength = value.Length;
        result.AsSpan()[valueLength..].Clear();
        return result;
    }
}

#endregion
