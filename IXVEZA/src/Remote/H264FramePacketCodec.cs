/*
 * Frames one H.264 Annex-B access unit into a byte packet with a fixed 25-byte little-endian
 * header, and parses it back. Encode and TryDecode use the same field offsets, so both must change
 * together.
 */
using System.Buffers.Binary;

namespace IXVEZA.Remote;

/// <summary>
/// Input to Encode and output of TryDecode; IsKeyFrame and StartsNewStream travel as bits in one
/// flag byte.
/// </summary>
public sealed class H264FrameData
{
    public int Width { get; init; }
    public int Height { get; init; }
    public long Timestamp { get; init; }
    public bool IsKeyFrame { get; init; }
    public bool StartsNewStream { get; init; }
    public byte[] AnnexBPayload { get; init; } = Array.Empty<byte>();
}

/// <summary>
/// Wraps one H.264 Annex-B access unit with a small self-describing header.
/// </summary>
public static class H264FramePacketCodec
{
    private const uint Magic = 0x31483655;
    /// <summary>
    /// 4 bytes magic + 1 flags + 4 width + 4 height + 8 timestamp + 4 payload length = 25 bytes.
    /// </summary>
    private const int HeaderLength = 25;

    /// <summary>
    /// Nothing is validated here. A 1,000-byte payload yields a 1,025-byte packet, but a zero width
    /// or an empty payload would also be encoded and later refused by TryDecode.
    /// </summary>
    public static byte[] Encode(H264FrameData frame)
    {
        var payload = new byte[HeaderLength + frame.AnnexBPayload.Length];
        var span = payload.AsSpan(0, HeaderLength);
        BinaryPrimitives.WriteUInt32LittleEndian(span[..4], Magic);
        // Bit 0 marks a key frame and bit 1 a new stream; the other bits stay zero and are ignored
        // when decoding.
        span[4] = (byte)((frame.IsKeyFrame ? 1 : 0) | (frame.StartsNewStream ? 2 : 0));
        BinaryPrimitives.WriteInt32LittleEndian(span[5..9], frame.Width);
        BinaryPrimitives.WriteInt32LittleEndian(span[9..13], frame.Height);
        BinaryPrimitives.WriteInt64LittleEndian(span[13..21], frame.Timestamp);
        BinaryPrimitives.WriteInt32LittleEndian(span[21..25], frame.AnnexBPayload.Length);
        frame.AnnexBPayload.CopyTo(payload.AsSpan(HeaderLength));
        return payload;
    }

    public static bool TryDecode(byte[] payload, out H264FrameData frame)
    {
        // On failure, frame is an empty default instance, not null.
        frame = new H264FrameData();
        if (payload.Length < HeaderLength) return false;
        var span = payload.AsSpan(0, HeaderLength);
        if (BinaryPrimitives.ReadUInt32LittleEndian(span[..4]) != Magic) return false;
        var width = BinaryPrimitives.ReadInt32LittleEndian(span[5..9]);
        var height = BinaryPrimitives.ReadInt32LittleEndian(span[9..13]);
        var timestamp = BinaryPrimitives.ReadInt64LittleEndian(span[13..21]);
        var length = BinaryPrimitives.ReadInt32LittleEndian(span[21..25]);
        // Rejects sizes outside 1..16384 and requires the stated length to equal exactly the bytes
        // after the header, so truncated or padded packets fail.
        if (width <= 0 || height <= 0 || width > 16384 || height > 16384 ||
            length <= 0 || length != payload.Length - HeaderLength) return false;

        // The payload is copied, so the result does not share the input array.
        frame = new H264FrameData
        {
            IsKeyFrame = (span[4] & 1) != 0,
            StartsNewStream = (span[4] & 2) != 0,
            Width = width,
            Height = height,
            Timestamp = timestamp,
            AnnexBPayload = payload.AsSpan(HeaderLength).ToArray()
        };
        return true;
    }
}

/// <summary>
/// A decoded picture held as a BGRA32 pixel buffer; the required size and buffer fields must be set
/// at construction.
/// </summary>
public sealed class DecodedH264Frame
{
    public required int Width { get; init; }
    public required int Height { get; init; }
    public required byte[] Bgra32 { get; init; }
    public long Timestamp { get; init; }
}
