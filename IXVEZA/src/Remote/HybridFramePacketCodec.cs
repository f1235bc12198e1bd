using System.Buffers.Binary;

namespace IXVEZA.Remote;

/// <summary>
/// Wraps one hybrid frame patch (a JPEG or PNG image placed on a canvas) with a small header.
/// </summary>
public static class HybridFramePacketCodec
{
    private const uint Magic = 0x31594855;
    /// <summary>
    /// Header layout is magic 4, flags 1, x 4, y 4, width 4, height 4, canvas width 4, canvas height 4
    /// and payload length 4. That is 33 bytes, all little-endian.
    /// </summary>
    private const int HeaderLength = 33;

    public static byte[] Encode(HybridFrameData frame)
    {
        var payload = new byte[HeaderLength + frame.JpegPayload.Length];
        var span = payload.AsSpan(0, HeaderLength);
        BinaryPrimitives.WriteUInt32LittleEndian(span[..4], Magic);
        // Bit 0 marks a key frame. Decoding ignores the other bits.
        span[4] = (byte)(frame.IsKeyFrame ? 1 : 0);
        BinaryPrimitives.WriteInt32LittleEndian(span[5..9], frame.X);
        BinaryPrimitives.WriteInt32LittleEndian(span[9..13], frame.Y);
        BinaryPrimitives.WriteInt32LittleEndian(span[13..17], frame.Width);
        BinaryPrimitives.WriteInt32LittleEndian(span[17..21], frame.Height);
        BinaryPrimitives.WriteInt32LittleEndian(span[21..25], frame.CanvasWidth);
        BinaryPrimitives.WriteInt32LittleEndian(span[25..29], frame.CanvasHeight);
        BinaryPrimitives.WriteInt32LittleEndian(span[29..33], frame.JpegPayload.Length);
        frame.JpegPayload.CopyTo(payload.AsSpan(HeaderLength));
        return payload;
    }

    public static bool TryDecode(byte[] payload, out HybridFrameData frame)
    {
        // On any rejection, frame is an empty instance and never null.
        frame = new HybridFrameData();
        if (payload.Length < HeaderLength) return false;
        var span = payload.AsSpan(0, HeaderLength);
        if (BinaryPrimitives.ReadUInt32LittleEndian(span[..4]) != Magic) return false;
        int x = BinaryPrimitives.ReadInt32LittleEndian(span[5..9]);
        int y = BinaryPrimitives.ReadInt32LittleEndian(span[9..13]);
        int width = BinaryPrimitives.ReadInt32LittleEndian(span[13..17]);
        int height = BinaryPrimitives.ReadInt32LittleEndian(span[17..21]);
        int canvasWidth = BinaryPrimitives.ReadInt32LittleEndian(span[21..25]);
        int canvasHeight = BinaryPrimitives.ReadInt32LittleEndian(span[25..29]);
        int length = BinaryPrimitives.ReadInt32LittleEndian(span[29..33]);
        // The canvas must be 1..16384 on each side and the patch must lie inside it. The declared
        // length must equal the remaining bytes exactly and may not be zero.
        if (canvasWidth <= 0 || canvasHeight <= 0 || canvasWidth > 16384 || canvasHeight > 16384 ||
            width <= 0 || height <= 0 || x < 0 || y < 0 ||
            x > canvasWidth - width || y > canvasHeight - height ||
            length <= 0 || length != payload.Length - HeaderLength) return false;

        frame = new HybridFrameData
        {
            IsKeyFrame = (span[4] & 1) != 0,
            X = x,
            Y = y,
            Width = width,
            Height = height,
            CanvasWidth = canvasWidth,
            CanvasHeight = canvasHeight,
            JpegPayload = payload.AsSpan(HeaderLength).ToArray()
        };
        return true;
    }
}
