/*
 * Supports the H.264 remote-screen path on Windows. DxgiH264Decoder decodes Annex B access units
 * into BGRA frames through an interop decoder found at runtime by reflection.
 * MediaFoundationHardwareProbe asks Media Foundation whether a hardware H.264 encoder is
 * registered. AnnexBInspector reads NAL unit types from raw bytes. PixelConverter converts between
 * BGRA and NV12 with integer fixed-point arithmetic, splitting rows across a few workers for large
 * frames. The remaining classes check for black output, log changes in dark screen regions at a
 * limited rate, and decide with hysteresis when a change in encoder geometry, frame rate or
 * bitrate should take effect.
 */
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IXVEZA.Remote;

/// <summary>
/// Holds one decoder instance with its NV12 output buffer and the dimensions it was built for. The
/// decoder is rebuilt whenever those dimensions change or a frame starts a new stream.
/// </summary>
public sealed class DxgiH264Decoder : IDisposable
{
    private object? _decoder;
    private byte[]? _nv12;
    private int _width;
    private int _height;

    /// <summary>
    /// Both conditions are needed: Windows 10 build 17763 or later, and an interop type named
    /// "H264Decoder" that can be resolved.
    /// </summary>
    public static bool IsRuntimeAvailable()
        => OperatingSystem.IsWindowsVersionAtLeast(10, 0, 17763, 0)
        && DxgiH264CaptureEncoder.FindInteropType("H264Decoder") is not null;

    /// <summary>
    /// Feeds every NAL unit of the frame to the decoder and drains output after each one. Only the
    /// newest decoded picture is returned. Returns false when the decoder is unavailable or
    /// produced no output yet, which is normal while it buffers input.
    /// </summary>
    public bool TryDecode(H264FrameData frame, out DecodedH264Frame? decoded)
    {
        decoded = null;
        // A frame that starts a new stream discards the old decoder state, so EnsureDecoder builds
        // a fresh one.
        if (frame.StartsNewStream)
            Dispose();
        if (!EnsureDecoder(frame.Width, frame.Height))
            return false;
        if (_decoder is null || _nv12 is null)
            return false;

        DecodedH264Frame? latest = null;
        // Several outputs can come out of one access unit. Each overwrites latest, so earlier
        // pictures are dropped.
        foreach (var accessUnit in ParseAccessUnit(frame.AnnexBPayload))
        {
            DxgiH264CaptureEncoder.InvokeProcessInput(_decoder, accessUnit, frame.Timestamp);
            DrainOutput(frame.Timestamp, ref latest);
        }

        decoded = latest;
        return latest is not null;
    }

    private bool DrainOutput(long inputTimestamp, ref DecodedH264Frame? latest)
    {
        if (_decoder is null || _nv12 is null)
            return false;

        bool produced = false;
        // The buffer is passed by ref so the call may replace it. At most 16 outputs are drained
        // per input, which bounds the loop if the decoder keeps returning data.
        for (int i = 0; i < 16 && DxgiH264CaptureEncoder.InvokeProcessOutput(_decoder, ref _nv12, out int nv12Length, out long outputTimestamp); i++)
        {
            produced = true;
            // Outputs smaller than a full NV12 picture (width*height*3/2, for example 3,110,400
            // bytes at 1920x1080) or larger than the buffer are counted as produced but not
            // converted.
            if (nv12Length < _width * _height * 3 / 2 || nv12Length > _nv12.Length)
                continue;
            var bgra = PixelConverter.Nv12ToBgra(_nv12, _width, _height);
            latest = new DecodedH264Frame
            {
                Width = _width,
                Height = _height,
                Bgra32 = bgra,
                Timestamp = outputTimestamp != 0 ? outputTimestamp : inputTimestamp
            };
        }
        return produced;
    }

    /// <summary>
    /// Looks up a static two-argument ParseNalu on the "AnnexBUtils" interop type by reflection.
    /// Empty pieces are dropped. If the method is missing, throws, or yields nothing, the whole
    /// access unit is returned as a single element.
    /// </summary>
    private static IEnumerable<byte[]> ParseAccessUnit(byte[] accessUnit)
    {
        try
        {
            var splitter = DxgiH264CaptureEncoder.FindInteropType("AnnexBUtils");
            var parse = splitter?.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == "ParseNalu" && m.GetParameters().Length == 2);
            if (parse is not null &&
                parse.Invoke(null, [accessUnit, accessUnit.Length]) is IEnumerable parsed)
            {
                var nalus = new List<byte[]>();
                foreach (var item in parsed)
                    if (item is byte[] bytes && bytes.Length > 0)
                        nalus.Add(bytes);
                if (nalus.Count > 0)
                    return nalus;
            }
        }
        catch
        {
            // Older/newer SDKs may vary; falling back to the complete access
            // unit is safer than returning no decoded frame.
        }
        return [accessUnit];
    }

    private bool EnsureDecoder(int width, int height)
    {
        // Odd sizes are rounded down to even, as NV12 requires. For example, 1921x1081 becomes
        // 1920x1080.
        width &= ~1;
        height &= ~1;
        if (_decoder is not null && _width == width && _height == height)
            return true;

        // Any existing decoder is released before a new one is created, so at most one instance is
        // alive.
        Dispose();
        if (!IsRuntimeAvailable())
            return false;

        var type = DxgiH264CaptureEncoder.FindInteropType("H264Decoder")!;
        _decoder = DxgiH264CaptureEncoder.CreateVideoTransform(type, width, height, 60, 1_800);
        try
        {
            // If Initialize fails, the half-built decoder is disposed before the exception
            // propagates, and the fields are left empty.
            DxgiH264CaptureEncoder.InvokeRequired(_decoder, "Initialize");
        }
        catch
        {
            Dispose();
            throw;
        }

        var outputSize = DxgiH264CaptureEncoder.ReadIntProperty(_decoder, "OutputSize");
        // When the decoder reports no output size, the NV12 size for the rounded dimensions is
        // used instead.
        if (outputSize <= 0)
            outputSize = width * height * 3 / 2;
        _nv12 = new byte[outputSize];
        _width = width;
        _height = height;
        return true;
    }

    public void Dispose()
    {
        // Also used to reset state inside TryDecode and EnsureDecoder. Calling it again on an
        // empty instance only clears the already-empty fields.
        DxgiH264CaptureEncoder.TryDispose(_decoder);
        _decoder = null;
        _nv12 = null;
        _width = _height = 0;
    }
}

/// <summary>
/// Answers one question: does enumerating hardware video encoders for the given input subtype and
/// H.264 output return at least one match. Media Foundation is started and shut down around the
/// single query.
/// </summary>
internal static class MediaFoundationHardwareProbe
{
    private static readonly Guid VideoEncoderCategory = new("F79EAC7D-E545-4387-BDEE-D647D7BDE42A");
    private static readonly Guid MediaTypeVideo = new("73646976-0000-0010-8000-00AA00389B71");
    private static readonly Guid VideoFormatH264 = new("34363248-0000-0010-8000-00AA00389B71");
    private const uint MFT_ENUM_FLAG_HARDWARE = 0x00000004;
    private const uint MFT_ENUM_FLAG_SORTANDFILTER = 0x00000040;
    private const int MF_VERSION = 0x0002_0070;

    [StructLayout(LayoutKind.Sequential)]
    private struct MftRegisterTypeInfo
    {
        public Guid MajorType;
        public Guid Subtype;
    }

    [DllImport("mfplat.dll", ExactSpelling = true)]
    private static extern int MFStartup(int version, int flags);

    [DllImport("mfplat.dll", ExactSpelling = true)]
    private static extern int MFShutdown();

    [DllImport("mfplat.dll", ExactSpelling = true)]
    private static extern int MFTEnumEx(
        [In] ref Guid guidCategory,
        uint flags,
        [In] ref MftRegisterTypeInfo inputType,
        [In] ref MftRegisterTypeInfo outputType,
        out IntPtr activates,
        out uint count);

    public static bool HasHardwareH264Encoder()
    {
        if (!OperatingSystem.IsWindowsVersionAtLeast(10, 0, 0, 0))
            return false;

        var input = new MftRegisterTypeInfo { MajorType = MediaTypeVideo, Subtype = new("3231564E-0000-0010-8000-00AA00389B71") };
        var output = new MftRegisterTypeInfo { MajorType = MediaTypeVideo, Subtype = VideoFormatH264 };
        var category = VideoEncoderCategory;
        IntPtr activates = IntPtr.Zero;
        bool started = false;
        try
        {
            // A negative HRESULT means failure. The flag makes the finally block call MFShutdown
            // only after a successful startup.
            if (MFStartup(MF_VERSION, 0) < 0)
                return false;
            started = true;
            if (MFTEnumEx(ref category, MFT_ENUM_FLAG_HARDWARE | MFT_ENUM_FLAG_SORTANDFILTER, ref input, ref output, out activates, out uint count) < 0 || count == 0 || activates == IntPtr.Zero)
                return false;

            // The activation objects are only counted, not used, so each COM pointer in the
            // returned array is released.
            for (int i = 0; i < count; i++)
            {
                var activate = Marshal.ReadIntPtr(activates, i * IntPtr.Size);
                if (activate != IntPtr.Zero)
                    Marshal.Release(activate);
            }
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            // The array itself was allocated by Media Foundation and is freed with CoTaskMem on
            // every path, including early returns.
            if (activates != IntPtr.Zero)
                Marshal.FreeCoTaskMem(activates);
            if (started)
            {
                try { _ = MFShutdown(); } catch { }
            }
        }
    }
}

/// <summary>
/// Finds NAL unit types in an Annex B byte stream without fully parsing it. Bit n of the mask is
/// set when a NAL unit of type n appears.
/// </summary>
internal static class AnnexBInspector
{
    /// <summary>
    /// Bit 5 corresponds to NAL unit type 5, the IDR slice in H.264.
    /// </summary>
    public static bool ContainsIdr(byte[] data) => (NalMask(data) & (1u << 5)) != 0;

    internal static bool IsParameterOnly(byte[] data)
    {
        var mask = NalMask(data);
        // An empty mask is not treated as parameter-only.
        return mask != 0 && (mask & ~0xBFC0u) == 0;
    }

    private static uint NalMask(byte[] data)
    {
        uint mask = 0;
        // Accepts both 3-byte (00 00 01) and 4-byte (00 00 00 01) start codes. After a match, i
        // jumps to the header byte, so the loop's i++ resumes scanning just past it.
        for (int i = 0; i + 3 < data.Length; i++)
        {
            int payload = 0;
            if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 1) payload = i + 3;
            else if (i + 4 < data.Length && data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 0 && data[i + 3] == 1) payload = i + 4;
            // A start code at the very end, with no header byte after it, is ignored.
            if (payload == 0 || payload >= data.Length) continue;
            // The low five bits of the NAL header byte are the unit type.
            mask |= 1u << (data[payload] & 0x1F);
            i = payload;
        }
        return mask;
    }
}

internal static class PixelConverter
{
    public static byte[] BgraToNv12Scaled(
        byte[] bgra,
        int sourceWidth,
        int sourceHeight,
        int sourceStride,
        bool sourceTopDown,
        int targetWidth,
        int targetHeight)
        => BgraToNv12Core(bgra, sourceWidth, sourceHeight, sourceStride, sourceTopDown, targetWidth, targetHeight, parallel: true);

    /// <summary>
    /// Scales with nearest-neighbour sampling while converting. Each 2x2 output block gives four
    /// luma bytes and one interleaved U,V pair from the average of those four samples. Stride may
    /// include padding, and bottom-up sources are flipped through the row table.
    /// </summary>
    internal static byte[] BgraToNv12Core(
        byte[] bgra,
        int sourceWidth,
        int sourceHeight,
        int sourceStride,
        bool sourceTopDown,
        int targetWidth,
        int targetHeight,
        bool parallel)
    {
        // Target sizes must be even, and the source buffer must cover stride times height. The
        // checks use 64-bit arithmetic so large sizes cannot overflow them.
        if (sourceWidth <= 0 || sourceHeight <= 0 || sourceStride < sourceWidth * 4L ||
            (long)sourceStride * sourceHeight > bgra.Length ||
            targetWidth <= 0 || targetHeight <= 0 || (targetWidth & 1) != 0 || (targetHeight & 1) != 0)
            throw new InvalidDataException("Invalid BGRA/NV12 geometry.");

        int yPlane = checked(targetWidth * targetHeight);
        var nv12 = new byte[checked(yPlane + yPlane / 2)];
        var xOffsets = new int[targetWidth];
        var rows = new int[targetHeight];
        for (int x = 0; x < targetWidth; x++)
            xOffsets[x] = (int)((long)x * sourceWidth / targetWidth) * 4;
        for (int y = 0; y < targetHeight; y++)
        {
            int sourceY = (int)((long)y * sourceHeight / targetHeight);
            // Bottom-up sources read row height-1-sourceY, so the output is always top-down.
            rows[y] = (sourceTopDown ? sourceY : sourceHeight - 1 - sourceY) * sourceStride;
        }

        RunPairs(targetHeight / 2, yPlane, parallel, pair =>
        {
            int topY = pair * 2;
            int bottomY = topY + 1;
            int topRow = rows[topY];
            int bottomRow = rows[bottomY];
            int topStart = topY * targetWidth;
            int bottomStart = topStart + targetWidth;
            // The interleaved chroma plane follows the luma plane. Each pair of output rows owns
            // one chroma row of targetWidth bytes.
            int uvStart = yPlane + pair * targetWidth;
            for (int x = 0; x < targetWidth; x += 2)
            {
                int t0 = topRow + xOffsets[x];
                int t1 = topRow + xOffsets[x + 1];
                int b0 = bottomRow + xOffsets[x];
                int b1 = bottomRow + xOffsets[x + 1];
                nv12[topStart + x] = Luma(bgra, t0);
                nv12[topStart + x + 1] = Luma(bgra, t1);
                nv12[bottomStart + x] = Luma(bgra, b0);
                nv12[bottomStart + x + 1] = Luma(bgra, b1);
                // Adding 2 before the shift by 2 rounds the four-sample average to the nearest
                // value.
                int blue = (bgra[t0] + bgra[t1] + bgra[b0] + bgra[b1] + 2) >> 2;
                int green = (bgra[t0 + 1] + bgra[t1 + 1] + bgra[b0 + 1] + bgra[b1 + 1] + 2) >> 2;
                int red = (bgra[t0 + 2] + bgra[t1 + 2] + bgra[b0 + 2] + bgra[b1 + 2] + 2) >> 2;
                // Chroma uses fixed-point coefficients scaled by 256, offset to centre at 128 and
                // clipped to 0..255.
                nv12[uvStart + x] = Clip((((-38 * red) - (74 * green) + (112 * blue) + 128) >> 8) + 128);
                nv12[uvStart + x + 1] = Clip((((112 * red) - (94 * green) - (18 * blue) + 128) >> 8) + 128);
            }
        });
        return nv12;
    }

    /// <summary>
    /// Fixed-point luma: weights 66, 129 and 25 for R, G and B, divided by 256 with rounding, plus
    /// 16. Black gives 16 and white gives 235.
    /// </summary>
    private static byte Luma(byte[] bgra, int i)
        => Clip((((66 * bgra[i + 2]) + (129 * bgra[i + 1]) + (25 * bgra[i]) + 128) >> 8) + 16);

    public static byte[] Nv12ToBgra(byte[] nv12, int width, int height)
        => Nv12ToBgraCore(nv12, width, height, parallel: true);

    /// <summary>
    /// Inverse of the conversion above at the same size. Each chroma pair supplies the colour terms
    /// shared by its 2x2 luma block, and alpha is always 255.
    /// </summary>
    internal static byte[] Nv12ToBgraCore(byte[] nv12, int width, int height, bool parallel)
    {
        if (width <= 0 || height <= 0 || (width & 1) != 0 || (height & 1) != 0)
            throw new InvalidDataException("Invalid NV12 geometry.");
        int yPlane = checked(width * height);
        if (nv12.Length < checked(yPlane + yPlane / 2))
            throw new InvalidDataException("Incomplete NV12 frame.");
        var bgra = new byte[checked(yPlane * 4)];
        RunPairs(height / 2, yPlane, parallel, pair =>
        {
            int topY = pair * 2;
            int topRow = topY * width;
            int bottomRow = topRow + width;
            int uv = yPlane + pair * width;
            for (int x = 0; x < width; x += 2)
            {
                int c = nv12[uv + x] - 128;
                int d = nv12[uv + x + 1] - 128;
                // The R, G and B chroma terms are computed once per block, each with a +128
                // rounding bias for the later shift by 8.
                int rb = (409 * d) + 128;
                int gb = (-100 * c) - (208 * d) + 128;
                int bb = (516 * c) + 128;
                WritePixel(topRow + x, rb, gb, bb);
                WritePixel(topRow + x + 1, rb, gb, bb);
                WritePixel(bottomRow + x, rb, gb, bb);
                WritePixel(bottomRow + x + 1, rb, gb, bb);
            }
        });
        return bgra;

        void WritePixel(int pixel, int rb, int gb, int bb)
        {
            // Luma below 16 is treated as 16. The factor 298/256 stretches 16..235 back towards
            // 0..255.
            int c = 298 * Math.Max(0, nv12[pixel] - 16);
            int i = pixel * 4;
            bgra[i] = Clip((c + bb) >> 8);
            bgra[i + 1] = Clip((c + gb) >> 8);
            bgra[i + 2] = Clip((c + rb) >> 8);
            bgra[i + 3] = 255;
        }
    }

    /// <summary>
    /// Splits row pairs into contiguous ranges for up to four workers, and only when the frame has
    /// at least 230,400 pixels (for example 640x360). For example, 540 pairs with 4 workers gives
    /// ranges 0-135, 135-270, 270-405 and 405-540. Each pair writes separate output rows, so the
    /// workers do not overlap.
    /// </summary>
    private static void RunPairs(int pairs, int pixels, bool parallel, Action<int> action)
    {
        int workers = parallel && pixels >= 230_400
            ? Math.Min(4, Math.Min(Environment.ProcessorCount, pairs))
            : 1;
        if (workers <= 1)
        {
            for (int pair = 0; pair < pairs; pair++) action(pair);
            return;
        }

        Parallel.For(0, workers, new ParallelOptions { MaxDegreeOfParallelism = workers }, worker =>
        {
            int start = pairs * worker / workers;
            int end = pairs * (worker + 1) / workers;
            for (int pair = start; pair < end; pair++) action(pair);
        });
    }

    private static byte Clip(int value) => (byte)Math.Clamp(value, 0, 255);
}

internal static class H264FrameDiagnostics
{
    /// <summary>
    /// Samples about a 32 by 32 grid of pixels. The frame counts as near-black only if every sample
    /// has blue, green and red at or below 12, and alpha is ignored. Invalid geometry returns
    /// false. A stride of 0 means rows are packed, so stride = width*4.
    /// </summary>
    internal static bool IsNearBlack(byte[] bgra, int width, int height, int stride = 0)
    {
        if (width <= 0 || height <= 0 || width > int.MaxValue / 4)
            return false;
        if (stride == 0) stride = width * 4;
        if (stride < width * 4L || (long)stride * height > bgra.Length) return false;
        int xStep = Math.Max(1, width / 32);
        int yStep = Math.Max(1, height / 32);
        for (int y = 0; y < height; y += yStep)
        {
            for (int x = 0; x < width; x += xStep)
            {
                int i = y * stride + x * 4;
                if (bgra[i] > 12 || bgra[i + 1] > 12 || bgra[i + 2] > 12) return false;
            }
        }
        return true;
    }
}

/// <summary>
/// Logs only when the dark-region mask changes, at most once every 500 milliseconds. A suppressed
/// change keeps the old mask stored, so it is logged on a later call if it persists.
/// </summary>
internal sealed class H264RegionDiagnostics
{
    private ushort _lastLoggedMask;
    private long _lastLog;

    internal void Reset()
    {
        _lastLoggedMask = 0;
        _lastLog = 0;
    }

    internal void Observe(byte[] bgra, int width, int height, int stride, bool topDown, string stage)
    {
        ushort mask = DarkMask(bgra, width, height, stride, topDown);
        if (mask == _lastLoggedMask) return;
        long now = Stopwatch.GetTimestamp();
        if (_lastLog != 0 && Stopwatch.GetElapsedTime(_lastLog).TotalMilliseconds < 500) return;
        ScreenCaptureService.WriteLog(
            $"H264 regional darkness: {stage}, raster={width}x{height}, mask=0x{mask:X4}, previous=0x{_lastLoggedMask:X4}");
        _lastLoggedMask = mask;
        _lastLog = now;
    }

    internal static ushort DarkMask(byte[] bgra, int width, int height, int stride, bool topDown)
    {
        // Rasters smaller than 4x4 or with an invalid stride or length return 0, meaning no dark
        // cells.
        if (width < 4 || height < 4 || stride < width * 4L || (long)stride * height > bgra.Length) return 0;
        ushort mask = 0;
        for (int row = 0; row < 4; row++)
        {
            for (int column = 0; column < 4; column++)
            {
                // Divides the raster into a 4x4 grid. Each cell is sampled on about an 8 by 8 grid
                // with the same threshold of 12.
                int x0 = column * width / 4;
                int x1 = (column + 1) * width / 4;
                int y0 = row * height / 4;
                int y1 = (row + 1) * height / 4;
                bool dark = true;
                for (int y = y0; y < y1 && dark; y += Math.Max(1, (y1 - y0) / 8))
                {
                    for (int x = x0; x < x1; x += Math.Max(1, (x1 - x0) / 8))
                    {
                        int pixel = (topDown ? y : height - 1 - y) * stride + x * 4;
                        if (bgra[pixel] > 12 || bgra[pixel + 1] > 12 || bgra[pixel + 2] > 12)
                        {
                            dark = false;
                            break;
                        }
                    }
                }
                // Bit row*4+column is set for a dark cell. For example, the bottom-right cell is
                // bit 15 (0x8000) and the top-left is bit 0.
                if (dark) mask |= (ushort)(1 << (row * 4 + column));
            }
        }
        return mask;
    }
}

internal sealed class H264ReconfigurationPolicy
{
    // -2=severe backlog, -1=downgrade, 0=stable, 1=upgrade. A changed request resets its timer.
    private int _direction;
    private double _since;

    internal void Reset()
    {
        _direction = 0;
        _since = 0;
    }

    /// <summary>
    /// Classifies the requested settings against the current ones and fires only after the same
    /// class has held for a fixed time, measured in the units of now. A new class only starts the
    /// timer. Stable settings clear the state. After firing, the state is reset, so the next change
    /// must wait again.
    /// </summary>
    internal bool ShouldReconfigure(
        int width,
        int height,
        int fps,
        int bitrate,
        int requestedWidth,
        int requestedHeight,
        int requestedFps,
        int requestedBitrate,
        double now)
    {
        bool reducedGeometry = requestedWidth < width || requestedHeight < height;
        bool fullGeometry = requestedWidth > width || requestedHeight > height;
        // Examples with a current bitrate of 4,000,000: a request for 1,900,000 is below half, so
        // severe (-2). A request for 2,500,000 is below 65%, so constrained (-1). A request for
        // 6,500,000 is above 160%, so recovering (1).
        bool severeBacklog = requestedBitrate * 2L < bitrate;
        bool constrained = reducedGeometry || requestedBitrate * 100L < bitrate * 65L;
        bool recovering = fullGeometry || requestedBitrate * 100L > bitrate * 160L || requestedFps > fps + 5;
        // Severe takes priority over constrained, which takes priority over recovering. A smaller
        // geometry counts as constrained even if a larger frame rate is also requested.
        int direction = severeBacklog ? -2 : constrained ? -1 : recovering ? 1 : 0;
        if (direction == 0)
        {
            Reset();
            return false;
        }
        if (direction != _direction)
        {
            _direction = direction;
            _since = now;
            return false;
        }
        // Downgrades act quickly and upgrades wait longest: 2 for severe, 10 for constrained, 25
        // for recovering.
        double delay = direction == -2 ? 2 : direction == -1 ? 10 : 25;
        if (now - _since < delay) return false;
        Reset();
        return true;
    }
}
