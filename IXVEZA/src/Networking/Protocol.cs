/*
 * Frames messages on a stream. Each frame is a one-byte MessageType, a four-byte big-endian
 * payload length and then the payload; for example, type 3 with 10 bytes gives the header 03 00 00
 * 00 0A. WriteAsync sends a frame and flushes it. ReadAsync reads exactly one frame back,
 * returning null if the stream ends mid-frame and throwing on a length outside 0 to 64,000,000.
 */
using System.Buffers.Binary;
using System.IO;
using System.Text.Json;
using System.Security.Cryptography;

namespace IXVEZA.Networking;

public sealed class ProtocolMessage { public MessageType Type { get; set; } public byte[] Payload { get; set; } = Array.Empty<byte>(); }
public static class Protocol
{
    private const int MaxPacketSize = 64_000_000;

    public static byte[] Json<T>(T value) => JsonSerializer.SerializeToUtf8Bytes(value);
    public static T? FromJson<T>(byte[] data) => JsonSerializer.Deserialize<T>(data);

    public static async Task WriteAsync(
        Stream stream,
        MessageType type,
        byte[] payload,
        CancellationToken ct)
    {
        byte[] header = new byte[5];
        header[0] = (byte)type;

        BinaryPrimitives.WriteInt32BigEndian(
            header.AsSpan(1, 4),
            payload.Length);

        await stream.WriteAsync(header, ct);

        if (payload.Length > 0)
            await stream.WriteAsync(payload, ct);

        await stream.FlushAsync(ct);
    }

    public static async Task<ProtocolMessage?> ReadAsync(
        Stream stream,
        CancellationToken ct,
        Action? onActivity = null)
    {
        byte[] header = new byte[5];

        // A null result means the stream closed before a full header arrived; callers treat it as
        // end of connection.
        if (!await ReadExactAsync(stream, header, ct, onActivity))
            return null;

        // The type byte is cast without a check, so unknown values come through as-is.
        MessageType type = (MessageType)header[0];

        int payloadLength =
            BinaryPrimitives.ReadInt32BigEndian(
                header.AsSpan(1, 4));

        // Checked before allocating, so a corrupt length can't request a huge or negative buffer.
        if (payloadLength < 0 ||
            payloadLength > MaxPacketSize)
            throw new InvalidDataException("Geçersiz paket boyutu.");

        byte[] payload = new byte[payloadLength];

        if (payloadLength > 0 &&
            !await ReadExactAsync(stream, payload, ct, onActivity))
            return null;

        return new ProtocolMessage
        {
            Type = type,
            Payload = payload
        };
    }

    /// <summary>
    /// Loops until the buffer is full, because one ReadAsync may return fewer bytes. It returns
    /// false if the stream ends first, and calls onReadProgress after each chunk so a caller can
    /// tell that a slow transfer is still moving.
    /// </summary>
    private static async Task<bool> ReadExactAsync(
        Stream stream,
        byte[] buffer,
        CancellationToken ct,
        Action? onReadProgress)
    {
        int offset = 0;

        while (offset < buffer.Length)
        {
            int read = await stream.ReadAsync(
                buffer.AsMemory(offset),
                ct);

            if (read == 0)
                return false;

            offset += read;
            onReadProgress?.Invoke();
        }

        return true;
    }
}
