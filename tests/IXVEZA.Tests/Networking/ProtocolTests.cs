/*
 * Writes one ChatText frame to a memory stream and reads it back, then feeds ReadAsync hand-made
 * headers. The truncated case shows that the header is a type byte and a four-byte big-endian
 * length, and that a stream ending mid-payload reads as null rather than throwing.
 */
using System.IO;
using IXVEZA.Networking;
using Xunit;

namespace IXVEZA.Tests.Networking;

public sealed class ProtocolTests
{
    [Fact]
    public async Task FrameRoundTripsAndBadFramesAreRefused()
    {
        using var stream = new MemoryStream();
        await Protocol.WriteAsync(stream, MessageType.ChatText, [1, 2, 3], default);
        stream.Position = 0;
        int activity = 0;
        var message = await Protocol.ReadAsync(stream, default, () => activity++);
        Assert.Equal(MessageType.ChatText, message!.Type);
        Assert.Equal(new byte[] { 1, 2, 3 }, message.Payload);
        Assert.True(activity >= 2);

        // 64,000,001 bytes announced: over the limit.
        using var oversized = new MemoryStream([(byte)MessageType.ChatText, 0x03, 0xD0, 0x90, 0x01]);
        await Assert.ThrowsAsync<InvalidDataException>(() => Protocol.ReadAsync(oversized, default));

        // Ten bytes announced, three sent, then the stream ends.
        using var truncated = new MemoryStream([(byte)MessageType.ChatText, 0, 0, 0, 10, 1, 2, 3]);
        Assert.Null(await Protocol.ReadAsync(truncated, default));
    }
}
