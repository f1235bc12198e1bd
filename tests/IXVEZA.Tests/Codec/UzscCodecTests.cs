/*
 * Round-trips synthetic BGRA frames through UzscEncoder and UzscDecoder and inspects the tile
 * records inside each packet to see which mode the encoder picked. Encoder and decoder each keep
 * the previous frame, so a delta packet only decodes after the keyframe it follows. The second
 * test relies on that to show that damaged packets are refused without disturbing the decoder's
 * reference.
 */
using System.Buffers.Binary;
using System.IO;
using IXVEZA.ScreenCodec;
using Xunit;

namespace IXVEZA.Tests.Codec;

public sealed class UzscCodecTests
{
    private const int Width = 192;
    private const int Height = 64;

    // Three 64×64 tiles: solid, a few stripes (palette) and noise (deflate).
    private static byte[] MakeFrame(uint stripeColour)
    {
        var frame = new byte[Width * Height * 4];
        // A fixed seed makes the noise tile identical in every frame, so between two frames only
        // the stripe tile can differ.
        var random = new Random(7);
        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
            {
                // The first tile is one colour. In the second, every third eight-pixel band takes
                // stripeColour and the others a dark colour that varies per band, so there are few
                // distinct colours. The third tile is random.
                uint pixel = x < UzscEncoder.TileSize ? 0xFF336699u : x < 2 * UzscEncoder.TileSize ? ((x / 8) % 3 == 0 ? stripeColour : 0xFF000000u + (uint)(x / 8)) : (uint)random.Next() | 0xFF000000u;
                BinaryPrimitives.WriteUInt32LittleEndian(frame.AsSpan((y * Width + x) * 4), pixel);
            }
        }
        return frame;
    }

    /// <summary>
    /// Reads the record count at byte 26, then walks the records from byte 34. Each record has an
    /// 18-byte header with its mode at byte 12 and its payload length at byte 14, and the next
    /// record starts after the payload.
    /// </summary>
    private static List<byte> RecordModes(byte[] packet)
    {
        var modes = new List<byte>();
        int count = BinaryPrimitives.ReadInt32LittleEndian(packet.AsSpan(26, 4));
        int offset = 34;
        for (int i = 0; i < count; i++)
        {
            modes.Add(packet[offset + 12]);
            offset += 18 + BinaryPrimitives.ReadInt32LittleEndian(packet.AsSpan(offset + 14, 4));
        }
        return modes;
    }

    [Fact]
    public void KeyFrameAndDeltaRoundTripWithEveryTileMode()
    {
        var encoder = new UzscEncoder();
        var decoder = new UzscDecoder();
        byte[] first = MakeFrame(0xFFFF0000u);
        byte[] key = encoder.EncodeFrame(first, Width, Height);
        // In tile order these are the modes for the solid, palette and noise tiles.
        Assert.Equal(new byte[] { 1, 2, 3 }, RecordModes(key));
        Assert.Equal(first, decoder.DecodeFrame(key).Bgra32);

        byte[] second = MakeFrame(0xFF00FF00u);
        byte[] delta = encoder.EncodeFrame(second, Width, Height);
        // Only the stripe tile changed, so the delta carries just that one record.
        Assert.Equal(new byte[] { 2 }, RecordModes(delta));
        DecodedFrame decoded = decoder.DecodeFrame(delta);
        Assert.Equal(2u, decoded.Sequence);
        Assert.Equal(second, decoded.Bgra32);
    }

    [Fact]
    public void DecoderRejectsDamagedPackets()
    {
        var encoder = new UzscEncoder();
        byte[] key = encoder.EncodeFrame(MakeFrame(0xFFFF0000u), Width, Height);
        byte[] delta = encoder.EncodeFrame(MakeFrame(0xFF00FF00u), Width, Height);

        // A fresh decoder has no reference frame, so a delta on its own is refused.
        Assert.Throws<InvalidDataException>(() => new UzscDecoder().DecodeFrame(delta));
        byte[] truncated = key[..^1];
        Assert.Throws<InvalidDataException>(() => new UzscDecoder().DecodeFrame(truncated));

        // A rejected keyframe leaves the reference untouched, so the next delta still decodes.
        var decoder = new UzscDecoder();
        decoder.DecodeFrame(key);
        byte[] otherKey = new UzscEncoder().EncodeFrame(MakeFrame(0xFF0000FFu), Width, Height);
        // The first two tiles decode before the third record's unknown mode rejects the packet.
        int third = 34;
        for (int i = 0; i < 2; i++)
            third += 18 + BinaryPrimitives.ReadInt32LittleEndian(otherKey.AsSpan(third + 14, 4));
        otherKey[third + 12] = 9;
        Assert.Throws<InvalidDataException>(() => decoder.DecodeFrame(otherKey));
        Assert.Equal(MakeFrame(0xFF00FF00u), decoder.DecodeFrame(delta).Bgra32);
    }
}
