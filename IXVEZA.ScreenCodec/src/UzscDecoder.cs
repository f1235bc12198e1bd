/*
 * Decodes UZSC v1 packets into full BGRA32 frames and keeps the last rebuilt frame as the
 * reference for later deltas. DecodeFrame checks the 34-byte header, then walks the tile records.
 * DecodeTile turns each record's payload into raw tile pixels: a solid colour, palette-RLE through
 * DecodePaletteRle and ReadVarUInt, or deflate. CopyIntoFrame then places the tiles in the frame.
 * A keyframe must cover every tile, and each delta must name the sequence of the previous decoded
 * packet and match its size.
 */
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;

namespace IXVEZA.ScreenCodec;

/// <summary>
/// Instances keep state between calls, so the packets of one stream must be fed to one instance in
/// send order.
/// </summary>
[SuppressMessage("Style", "IDE0130:Namespace does not match folder structure", Justification = "Required public IXVEZA.ScreenCodec API namespace.")]
public sealed class UzscDecoder
{
    /// <summary>
    /// Magic (4), version (1), keyframe flag (1), two zero bytes, width, height, tile size,
    /// sequence, reference, record count and payload length, in the layout UzscEncoder writes.
    /// </summary>
    private const int HeaderSize = 34;
    /// <summary>
    /// x and y (4 bytes each), width and height (2 each), mode, one reserved byte, then payload
    /// length (4).
    /// </summary>
    private const int RecordHeaderSize = 18;
    private const int MaximumDimension = 16384;
    /// <summary>
    /// 16384 × 4096 pixels; a frame at this limit takes 256 MiB as BGRA32.
    /// </summary>
    private const long MaximumPixels = 67_108_864;

    /// <summary>
    /// Together with _width, _height and _sequence, this is the reference that a delta is accepted
    /// against.
    /// </summary>
    private byte[]? _frame;
    private int _width;
    private int _height;
    private uint _sequence;

    /// <summary>
    /// Returns a DecodedFrame holding the whole picture after this packet. Every rejection throws
    /// before _frame or _sequence is touched.
    /// </summary>
    public DecodedFrame DecodeFrame(ReadOnlySpan<byte> packet)
    {
        if (packet.Length < HeaderSize || packet[0] != (byte)'U' || packet[1] != (byte)'Z' || packet[2] != (byte)'S' || packet[3] != (byte)'C' || packet[4] != 1)
        {
            throw new InvalidDataException("Invalid UZSC v1 frame header.");
        }
        // Byte 5 is the keyframe flag (0 or 1); bytes 6 and 7 must be zero.
        if (packet[5] > 1 || packet[6] != 0 || packet[7] != 0)
        {
            throw new InvalidDataException("Unsupported UZSC frame flags.");
        }
        bool keyFrame = packet[5] == 1;
        int width = BinaryPrimitives.ReadInt32LittleEndian(packet.Slice(8, 4));
        int height = BinaryPrimitives.ReadInt32LittleEndian(packet.Slice(12, 4));
        int tileSize = BinaryPrimitives.ReadUInt16LittleEndian(packet.Slice(16, 2));
        uint sequence = BinaryPrimitives.ReadUInt32LittleEndian(packet.Slice(18, 4));
        uint reference = BinaryPrimitives.ReadUInt32LittleEndian(packet.Slice(22, 4));
        int recordCount = BinaryPrimitives.ReadInt32LittleEndian(packet.Slice(26, 4));
        int payloadLength = BinaryPrimitives.ReadInt32LittleEndian(packet.Slice(30, 4));
        // The payload length must match every byte after the header, and the tile size must be the
        // encoder's 64.
        if (width <= 0 || height <= 0 || width > MaximumDimension || height > MaximumDimension || tileSize != UzscEncoder.TileSize || sequence == 0 || recordCount < 0 || payloadLength < 0 || payloadLength != packet.Length - HeaderSize || (long)width * height > MaximumPixels)
        {
            throw new InvalidDataException("Invalid UZSC frame dimensions or lengths.");
        }
        UzscEncoder.ValidateImage(checked(width * height * 4), width, height);
        if (keyFrame)
        {
            // A keyframe carries uint.MaxValue as its reference instead of a sequence.
            if (reference != uint.MaxValue)
            {
                throw new InvalidDataException("Invalid UZSC keyframe reference.");
            }
        }
        else if (_frame is null || width != _width || height != _height || reference != _sequence)
        {
            // Deltas patch the stored frame in place, so they need one of the same size whose
            // sequence is exactly the reference; a skipped or reordered packet fails here.
            throw new InvalidDataException("UZSC delta is missing its reference frame.");
        }
        // Example: 1920 × 1080 gives 30 × 17 tiles, and the bottom row of tiles starts at y = 1024
        // with height 56.
        int tilesX = (width + UzscEncoder.TileSize - 1) / UzscEncoder.TileSize;
        int tilesY = (height + UzscEncoder.TileSize - 1) / UzscEncoder.TileSize;
        // One flag per grid cell, used to reject duplicate records and, for keyframes, missing
        // tiles.
        var coverage = new bool[checked(tilesX * tilesY)];
        // Tiles are decoded first and applied only once the whole packet is accepted, so a
        // rejected packet leaves the reference frame as it was.
        var tiles = new List<(byte[] Tile, int X, int Y, int W, int H)>();
        int offset = HeaderSize;
        for (int i = 0; i < recordCount; i++)
        {
            // The subtraction form stays in range for any offset up to the packet length, where
            // adding 18 to offset might not.
            if (offset > packet.Length - RecordHeaderSize)
            {
                throw new InvalidDataException("Truncated UZSC tile header.");
            }
            var record = packet.Slice(offset, RecordHeaderSize);
            int x = BinaryPrimitives.ReadInt32LittleEndian(record[..4]);
            int y = BinaryPrimitives.ReadInt32LittleEndian(record.Slice(4, 4));
            int w = BinaryPrimitives.ReadUInt16LittleEndian(record.Slice(8, 2));
            int h = BinaryPrimitives.ReadUInt16LittleEndian(record.Slice(10, 2));
            byte mode = record[12];
            int length = BinaryPrimitives.ReadInt32LittleEndian(record.Slice(14, 4));
            offset += RecordHeaderSize;
            // The length field is signed, so a negative value is rejected along with one that runs
            // past the packet.
            if (length < 0 || length > packet.Length - offset)
            {
                throw new InvalidDataException("Invalid UZSC tile payload length.");
            }
            // Tiles must sit on the 64-pixel grid inside the frame and declare their exact clipped
            // size. In a 1920 × 1080 frame, a tile at x = 1856 must say w = 64 and one at y = 1024
            // must say h = 56.
            if (x < 0 || y < 0 || x % UzscEncoder.TileSize != 0 || y % UzscEncoder.TileSize != 0 || w != Math.Min(UzscEncoder.TileSize, width - x) || h != Math.Min(UzscEncoder.TileSize, height - y) || x >= width || y >= height)
            {
                throw new InvalidDataException("Invalid UZSC tile coordinates.");
            }
            // Row-major grid index, e.g. x = 128, y = 64 with 30 tiles per row gives 1 × 30 + 2 =
            // 32.
            int coverageIndex = (y / UzscEncoder.TileSize) * tilesX + (x / UzscEncoder.TileSize);
            if (coverage[coverageIndex])
            {
                throw new InvalidDataException("Duplicate UZSC tile record.");
            }
            coverage[coverageIndex] = true;
            // The payload becomes raw w × h BGRA pixels now, so a bad payload throws before
            // anything reaches the frame.
            tiles.Add((DecodeTile(mode, packet.Slice(offset, length), w, h), x, y, w, h));
            offset += length;
        }
        // Leftover bytes mean the record count and the payload length disagree.
        if (offset != packet.Length)
        {
            throw new InvalidDataException("Unexpected trailing bytes in UZSC packet.");
        }
        // A delta may cover any subset of tiles, but a keyframe starts from a blank buffer and
        // must fill all of them.
        if (keyFrame && coverage.Any(static covered => !covered))
        {
            throw new InvalidDataException("UZSC keyframe does not contain every tile.");
        }
        if (keyFrame)
        {
            // A fresh buffer replaces the old reference, so a keyframe may change the frame size.
            _frame = new byte[checked(width * height * 4)];
            _width = width;
            _height = height;
        }
        foreach (var (tile, x, y, w, h) in tiles)
        {
            // For a delta this is the stored reference checked above; tiles with no record keep
            // their previous pixels.
            CopyIntoFrame(tile, _frame!, width, x, y, w, h);
        }
        // Set only after all tiles are applied, so the next delta must reference this packet.
        _sequence = sequence;
        // ToArray gives the caller its own array, so later deltas that patch _frame leave a
        // returned frame unchanged.
        return new DecodedFrame(width, height, sequence, _frame.ToArray());
    }

    /// <summary>
    /// With _frame null, the next packet must be a keyframe.
    /// </summary>
    public void Reset() { _frame = null; _width = 0; _height = 0; _sequence = 0; }

    /// <summary>
    /// Produces width × height × 4 bytes. Mode 1 repeats one 4-byte colour, mode 2 is palette-RLE,
    /// and mode 3 is raw pixels compressed with deflate.
    /// </summary>
    private static byte[] DecodeTile(byte mode, ReadOnlySpan<byte> payload, int width, int height)
    {
        int expected = checked(width * height * 4);
        if (mode == 1)
        {
            if (payload.Length != 4)
            {
                throw new InvalidDataException("Invalid UZSC solid tile.");
            }
            byte[] result = new byte[expected];
            for (int i = 0; i < expected; i += 4)
            {
                payload.CopyTo(result.AsSpan(i, 4));
            }
            return result;
        }
        if (mode == 2)
        {
            return DecodePaletteRle(payload, width, height, expected);
        }
        if (mode != 3)
        {
            throw new InvalidDataException("Unknown UZSC tile mode.");
        }
        // Deflate must yield exactly the expected size: ReadExactly throws EndOfStreamException if
        // the data ends early, and any extra byte is rejected below.
        using var source = new MemoryStream(payload.ToArray(), writable: false);
        using var deflate = new DeflateStream(source, CompressionMode.Decompress);
        var inflated = new byte[expected];
        deflate.ReadExactly(inflated);
        if (deflate.ReadByte() != -1)
        {
            throw new InvalidDataException("Oversized UZSC deflate tile.");
        }
        return inflated;
    }

    /// <summary>
    /// Layout: a ushort colour count (1 to 256), that many 4-byte colours, then per row pairs of
    /// (varint run length, one-byte palette index) whose runs sum to the row width. For example,
    /// run 28 of index 0 and run 36 of index 1 fill a 64-wide row.
    /// </summary>
    private static byte[] DecodePaletteRle(ReadOnlySpan<byte> payload, int width, int height, int expected)
    {
        if (payload.Length < 2)
        {
            throw new InvalidDataException("Truncated UZSC palette.");
        }
        int paletteSize = BinaryPrimitives.ReadUInt16LittleEndian(payload[..2]);
        if (paletteSize is < 1 or > 256 || payload.Length < 2 + paletteSize * 4)
        {
            throw new InvalidDataException("Invalid UZSC palette size.");
        }
        byte[] result = new byte[expected];
        int position = 2;
        byte[] palette = payload.Slice(position, paletteSize * 4).ToArray();
        position += paletteSize * 4;
        for (int y = 0; y < height; y++)
        {
            int x = 0;
            while (x < width)
            {
                uint run = ReadVarUInt(payload, ref position);
                // An index byte must follow the run, and a zero run or one past the row end fails,
                // so runs never spill into the next row.
                if (position >= payload.Length || run == 0 || run > width - x)
                {
                    throw new InvalidDataException("Invalid UZSC palette run.");
                }
                int index = payload[position++];
                if (index >= paletteSize)
                {
                    throw new InvalidDataException("Invalid UZSC palette index.");
                }
                for (uint i = 0; i < run; i++)
                {
                    // Writes the palette colour at pixel (x + i, y) for each step of the run.
                    palette.AsSpan(index * 4, 4).CopyTo(result.AsSpan((y * width + x + (int)i) * 4, 4));
                }
                x += (int)run;
            }
        }
        // Bytes after the last run mean the payload length and the runs disagree.
        if (position != payload.Length)
        {
            throw new InvalidDataException("Unexpected bytes after UZSC palette tile.");
        }
        return result;
    }

    /// <summary>
    /// Little-endian base-128: seven bits per byte, and a set high bit means more follow. At most
    /// five bytes (shifts 0 to 28) are read; running out of data, or a fifth byte with the high bit
    /// set, throws. Example: 0xAC 0x02 gives 44 + 2 × 128 = 300.
    /// </summary>
    private static uint ReadVarUInt(ReadOnlySpan<byte> data, ref int position)
    {
        uint result = 0;
        for (int shift = 0; shift <= 28 && position < data.Length; shift += 7)
        {
            byte value = data[position++];
            result |= (uint)(value & 0x7F) << shift;
            if ((value & 0x80) == 0)
            {
                return result;
            }
        }
        throw new InvalidDataException("Invalid UZSC variable-length integer.");
    }

    /// <summary>
    /// A tile row is contiguous in the tile, but in the frame rows are frameWidth pixels apart, so
    /// rows are copied one at a time.
    /// </summary>
    private static void CopyIntoFrame(byte[] tile, byte[] frame, int frameWidth, int x, int y, int width, int height)
    {
        int rowBytes = width * 4;
        for (int row = 0; row < height; row++)
        {
            tile.AsSpan(row * rowBytes, rowBytes).CopyTo(frame.AsSpan(((y + row) * frameWidth + x) * 4, rowBytes));
        }
    }
}

/// <summary>
/// Bgra32 holds Width × Height × 4 bytes, with rows packed and no padding.
/// </summary>
public sealed record DecodedFrame(int Width, int Height, uint Sequence, byte[] Bgra32);
