/*
 * Encodes BGRA32 frames into UZSC v1 packets for UzscDecoder. A keyframe carries every 64 × 64
 * tile; a delta carries only the tiles that differ from the previous encoded frame. EncodeFrame
 * compares against a stored copy of that frame with TileEquals, copies changed tiles out with
 * CopyTile, and encodes them in batches of up to 32 through EncodeTile, which picks solid,
 * palette-RLE or deflate per tile. WriteRecord emits records in row-major tile order behind a
 * 34-byte header, and all stream state changes under one lock.
 */
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;

namespace IXVEZA.ScreenCodec;

/// <summary>Hardware-free UZSC v1 tiled frame codec; source frame stride padding must be removed before encoding.</summary>
[SuppressMessage("Style", "IDE0130:Namespace does not match folder structure", Justification = "Required public IXVEZA.ScreenCodec API namespace.")]
public sealed partial class UzscEncoder
{
    private const int HeaderSize = 34;
    private const int RecordHeaderSize = 18;
    private const int MaximumDimension = 16384;
    private const long MaximumPixels = 67_108_864;
    /// <summary>
    /// Written as the reference of every keyframe. When the sequence reaches this value, the next
    /// frame restarts at 1 as a keyframe.
    /// </summary>
    private const uint KeyFrameBase = uint.MaxValue;
    /// <summary>
    /// Example: a keyframe at 1 lets deltas 2 to 121 follow, and the frame after 121 becomes
    /// keyframe 122.
    /// </summary>
    private const uint MaximumIntraframeInterval = 120;
    /// <summary>
    /// The decoder rejects any header tile size other than this value.
    /// </summary>
    public const int TileSize = 64;

    /// <summary>
    /// Serializes EncodeFrame and Reset so sequences stay consecutive and _previous matches the
    /// last packet returned.
    /// </summary>
    private readonly object _gate = new();
    private byte[]? _previous;
    private int _width;
    private int _height;
    private uint _sequence;
    private uint _lastKeyFrameSequence;
    /// <summary>
    /// Fraction of grid tiles sent in the last delta, and 0 after a keyframe or suppressed frame;
    /// 51 changed of 510 tiles gives 0.1.
    /// </summary>
    public double LastChangedTileRatio { get; private set; }

    /// <summary>
    /// bgra must be exactly width × height × 4 bytes with no row padding. When suppressUnchanged is
    /// set and a delta would carry no tiles, an empty array is returned and no state advances, so
    /// the next packet still references the last one sent.
    /// </summary>
    public byte[] EncodeFrame(ReadOnlySpan<byte> bgra, int width, int height, bool forceKeyFrame = false, bool suppressUnchanged = false)
    {
        ValidateImage(bgra.Length, width, height);
        lock (_gate)
        {
            // A size change, a missing reference, a fresh or wrapped sequence, or an elapsed
            // interval all force a keyframe, since the decoder applies deltas only to a same-size
            // frame with the matching sequence.
            bool keyFrame = forceKeyFrame || _previous is null || width != _width || height != _height || _sequence == 0 || _sequence == KeyFrameBase || _sequence - _lastKeyFrameSequence >= MaximumIntraframeInterval;
            uint sequence = _sequence == KeyFrameBase ? 1 : _sequence + 1;
            uint reference = keyFrame ? KeyFrameBase : _sequence;
            int tilesX = (width + TileSize - 1) / TileSize;
            int tilesY = (height + TileSize - 1) / TileSize;
            using var body = new MemoryStream();
            int recordCount = 0;
            int changed = 0;
            // Changed tiles are collected so that a batch can be encoded in parallel, with at most
            // 32 tile copies held at once.
            var batch = new List<(int X, int Y, int W, int H, byte[] P)>(32);
            void FlushBatch()
            {
                if (batch.Count == 0)
                {
                    return;
                }
                var results = new (byte Mode, byte[] Payload)[batch.Count];
                // Small batches or single-CPU machines encode in sequence; otherwise up to four
                // workers fill results by index.
                if (batch.Count >= 8 && Environment.ProcessorCount > 1)
                {
                    // Deterministic ordinal placement: worker scheduling affects only who encodes a tile, never its stream position.
                    Parallel.For(0, batch.Count, new ParallelOptions { MaxDegreeOfParallelism = Math.Min(4, Environment.ProcessorCount) }, i => results[i] = EncodeTile(batch[i].P, batch[i].W, batch[i].H));
                }
                else
                {
                    for (int i = 0; i < batch.Count; i++)
                    {
                        results[i] = EncodeTile(batch[i].P, batch[i].W, batch[i].H);
                    }
                }
                // Records follow batch order, which is row-major tile order, no matter which
                // worker finished first.
                for (int i = 0; i < batch.Count; i++)
                {
                    (int x, int y, int w, int h, _) = batch[i];
                    WriteRecord(body, x, y, w, h, results[i].Mode, results[i].Payload);
                    recordCount++;
                }
                batch.Clear();
            }
            for (int tileY = 0; tileY < tilesY; tileY++)
            {
                for (int tileX = 0; tileX < tilesX; tileX++)
                {
                    int x = tileX * TileSize;
                    int y = tileY * TileSize;
                    int w = Math.Min(TileSize, width - x);
                    int h = Math.Min(TileSize, height - y);
                    // A delta skips a tile only if every row matches the previous frame byte for
                    // byte.
                    if (!keyFrame && TileEquals(bgra, _previous!, width, x, y, w, h))
                    {
                        continue;
                    }
                    changed++;
                    byte[] pixels = CopyTile(bgra, width, x, y, w, h);
                    batch.Add((x, y, w, h, pixels));
                    if (batch.Count == 32)
                    {
                        FlushBatch();
                    }
                }
            }
            FlushBatch();
            // Returning before the state update keeps _sequence as it was, and _previous needs no
            // update because every tile matched it.
            if (suppressUnchanged && !keyFrame && recordCount == 0)
            {
                LastChangedTileRatio = 0;
                return [];
            }
            byte[] payload = body.ToArray();
            byte[] packet = new byte[HeaderSize + payload.Length];
            Span<byte> header = packet.AsSpan(0, HeaderSize);
            header[0] = (byte)'U';
            header[1] = (byte)'Z';
            header[2] = (byte)'S';
            header[3] = (byte)'C';
            header[4] = 1;
            // Bytes 6 and 7 stay zero because the decoder rejects any other value.
            header[5] = keyFrame ? (byte)1 : (byte)0;
            BinaryPrimitives.WriteUInt16LittleEndian(header.Slice(6, 2), 0);
            BinaryPrimitives.WriteInt32LittleEndian(header.Slice(8, 4), width);
            BinaryPrimitives.WriteInt32LittleEndian(header.Slice(12, 4), height);
            BinaryPrimitives.WriteUInt16LittleEndian(header.Slice(16, 2), TileSize);
            BinaryPrimitives.WriteUInt32LittleEndian(header.Slice(18, 4), sequence);
            BinaryPrimitives.WriteUInt32LittleEndian(header.Slice(22, 4), reference);
            BinaryPrimitives.WriteInt32LittleEndian(header.Slice(26, 4), recordCount);
            BinaryPrimitives.WriteInt32LittleEndian(header.Slice(30, 4), payload.Length);
            payload.CopyTo(packet.AsSpan(HeaderSize));
            // This copy of the frame is what the next TileEquals calls compare against. It is
            // stored only after the packet is fully built.
            _previous = bgra.ToArray();
            _width = width;
            _height = height;
            _sequence = sequence;
            LastChangedTileRatio = keyFrame ? 0 : (double)changed / Math.Max(1, tilesX * tilesY);
            if (keyFrame)
            {
                _lastKeyFrameSequence = sequence;
            }
            return packet;
        }
    }

    /// <summary>
    /// Afterwards _previous is null and _sequence is 0, so the next frame is a keyframe with
    /// sequence 1.
    /// </summary>
    public void Reset() { lock (_gate) { _previous = null; _width = 0; _height = 0; _sequence = 0; _lastKeyFrameSequence = 0; LastChangedTileRatio = 0; } }

    /// <summary>
    /// A single-colour tile becomes mode 1 with its 4-byte colour. Otherwise both palette-RLE and
    /// deflate are built and the strictly shorter one wins, so ties and tiles with more than 256
    /// colours go to deflate.
    /// </summary>
    private static (byte Mode, byte[] Payload) EncodeTile(byte[] pixels, int width, int height)
    {
        if (IsSolid(pixels))
        {
            return (1, pixels.AsSpan(0, 4).ToArray());
        }
        byte[]? palette = TryEncodePaletteRle(pixels, width, height);
        byte[] deflate = Deflate(pixels);
        return palette is not null && palette.Length < deflate.Length ? ((byte)2, palette) : ((byte)3, deflate);
    }

    /// <summary>
    /// Returns null past 256 colours; otherwise writes the layout DecodePaletteRle reads.
    /// </summary>
    private static byte[]? TryEncodePaletteRle(byte[] pixels, int width, int height)
    {
        // Colours are indexed in order of first appearance; more than 256 cannot be addressed by
        // a single index byte.
        var indices = new Dictionary<uint, byte>();
        using var palette = new MemoryStream();
        for (int i = 0; i < pixels.Length; i += 4)
        {
            uint colour = BinaryPrimitives.ReadUInt32LittleEndian(pixels.AsSpan(i, 4));
            if (!indices.ContainsKey(colour))
            {
                if (indices.Count == 256)
                {
                    return null;
                }
                indices.Add(colour, (byte)indices.Count);
                palette.Write(pixels, i, 4);
            }
        }
        using var output = new MemoryStream();
        Span<byte> size = stackalloc byte[2];
        BinaryPrimitives.WriteUInt16LittleEndian(size, (ushort)indices.Count);
        output.Write(size);
        palette.WriteTo(output);
        // Runs stop at the row end even when the next row starts with the same colour, because the
        // decoder rejects runs that cross a row.
        for (int y = 0; y < height; y++)
        {
            int x = 0;
            while (x < width)
            {
                uint colour = BinaryPrimitives.ReadUInt32LittleEndian(pixels.AsSpan((y * width + x) * 4, 4));
                int run = 1;
                while (x + run < width && BinaryPrimitives.ReadUInt32LittleEndian(pixels.AsSpan((y * width + x + run) * 4, 4)) == colour)
                {
                    run++;
                }
                WriteVarUInt(output, (uint)run);
                output.WriteByte(indices[colour]);
                x += run;
            }
        }
        return output.ToArray();
    }

    /// <summary>
    /// Writes the 18-byte header the decoder parses, with byte 13 as zero, then the payload. The
    /// checked casts throw if a size does not fit a ushort.
    /// </summary>
    private static void WriteRecord(Stream stream, int x, int y, int width, int height, byte mode, byte[] payload)
    {
        Span<byte> recordHeader = stackalloc byte[RecordHeaderSize];
        BinaryPrimitives.WriteInt32LittleEndian(recordHeader[..4], x);
        BinaryPrimitives.WriteInt32LittleEndian(recordHeader.Slice(4, 4), y);
        BinaryPrimitives.WriteUInt16LittleEndian(recordHeader.Slice(8, 2), checked((ushort)width));
        BinaryPrimitives.WriteUInt16LittleEndian(recordHeader.Slice(10, 2), checked((ushort)height));
        recordHeader[12] = mode;
        recordHeader[13] = 0;
        BinaryPrimitives.WriteInt32LittleEndian(recordHeader.Slice(14, 4), payload.Length);
        stream.Write(recordHeader);
        stream.Write(payload);
    }

    /// <summary>
    /// Compares each pixel with the first as a 32-bit value; a tile has at least one pixel because
    /// frame dimensions are positive.
    /// </summary>
    private static bool IsSolid(byte[] pixels)
    {
        uint first = BinaryPrimitives.ReadUInt32LittleEndian(pixels.AsSpan(0, 4));
        for (int i = 4; i < pixels.Length; i += 4)
        {
            if (BinaryPrimitives.ReadUInt32LittleEndian(pixels.AsSpan(i, 4)) != first)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Both buffers use frameWidth as their stride, which holds because the caller only compares
    /// frames of the same size.
    /// </summary>
    private static bool TileEquals(ReadOnlySpan<byte> current, byte[] previous, int frameWidth, int x, int y, int width, int height)
    {
        int rowBytes = width * 4;
        for (int row = 0; row < height; row++)
        {
            int index = ((y + row) * frameWidth + x) * 4;
            if (!current.Slice(index, rowBytes).SequenceEqual(previous.AsSpan(index, rowBytes)))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Packs the rows contiguously at width × 4 bytes each, the layout that EncodeTile and the
    /// decoder's CopyIntoFrame expect.
    /// </summary>
    private static byte[] CopyTile(ReadOnlySpan<byte> source, int frameWidth, int x, int y, int width, int height)
    {
        byte[] result = new byte[checked(width * height * 4)];
        int rowBytes = width * 4;
        for (int row = 0; row < height; row++)
        {
            source.Slice(((y + row) * frameWidth + x) * 4, rowBytes).CopyTo(result.AsSpan(row * rowBytes, rowBytes));
        }
        return result;
    }

    /// <summary>
    /// Disposing the DeflateStream before ToArray flushes its final block, and leaveOpen keeps
    /// destination readable after that dispose.
    /// </summary>
    private static byte[] Deflate(byte[] input)
    {
        using var destination = new MemoryStream();
        using (var deflate = new DeflateStream(destination, CompressionLevel.Fastest, leaveOpen: true))
        {
            deflate.Write(input);
        }
        return destination.ToArray();
    }

    /// <summary>
    /// Seven bits per byte, low bits first, with the high bit marking that more follow: 300 becomes
    /// 0xAC 0x02.
    /// </summary>
    internal static void WriteVarUInt(Stream stream, uint value)
    {
        while (value >= 0x80)
        {
            stream.WriteByte((byte)(value | 0x80));
            value >>= 7;
        }
        stream.WriteByte((byte)value);
    }

    /// <summary>
    /// Shared by both sides of the codec. The products are computed as long so oversized dimensions
    /// fail the comparison instead of overflowing int.
    /// </summary>
    internal static void ValidateImage(int byteLength, int width, int height)
    {
        if (width <= 0 || height <= 0 || width > MaximumDimension || height > MaximumDimension || (long)width * height > MaximumPixels)
        {
            throw new ArgumentOutOfRangeException(nameof(width), "UZSC frame dimensions are outside the supported range.");
        }
        if ((long)width * height * 4 != byteLength)
        {
            throw new ArgumentException("BGRA32 buffer length does not match frame dimensions.", nameof(byteLength));
        }
    }
}
