/*
 * Receives file and clipboard streams and holds helpers shared by the session. Incoming file
 * transfers live in _incomingTransfers: chunks are appended with a size check, and completion
 * either moves the received file into place or unpacks a folder archive, then completes the
 * matching entry in _pendingDownloads. Any failure goes through FailIncomingTransferAsync, which
 * cleans up and reports to both sides. Clipboard binaries follow the same start, chunk and
 * complete pattern in _incomingClipboardTransfers, the cleanup methods empty these dictionaries
 * and cancel every waiter, and the input queue chains sends so each runs after the previous one.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using IXVEZA.Networking;

namespace IXVEZA.Remote;

/// <summary>
/// The receiving half of file and clipboard transfers, and the small helpers the other parts
/// share.
/// </summary>
public sealed partial class RemoteSession : IAsyncDisposable
{
    private Task QueueInputAsync(Func<Task> send)
    {
        // Every enqueuer takes the lock so reading and replacing _inputQueueTail is one step;
        // without it two callers could chain onto the same tail and run out of order.
        lock (_inputQueueGate) return EnqueueInputLocked(send);
    }

    /// <summary>
    /// Runs send after the previous input message, whatever became of that one, so input keeps its
    /// order. The caller holds _inputQueueGate.
    /// </summary>
    private Task EnqueueInputLocked(Func<Task> send)
    {
        // TaskContinuationOptions.None with CancellationToken.None lets the continuation run after
        // a faulted or canceled predecessor, so one failed send does not stop the rest. Unwrap
        // makes the new tail the task returned by send rather than the outer one, so the next
        // message waits for this send to finish, not merely to start.
        _inputQueueTail = _inputQueueTail
            .ContinueWith(_ => send(), CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default)
            .Unwrap();
        // Each caller gets its own send's task and so sees only its own failure.
        return _inputQueueTail;
    }

    /// <summary>
    /// Volatile.Read gives the latest value of _selectedMonitor without a lock; the monitor list is
    /// queried fresh on each send.
    /// </summary>
    private Task SendMonitorLayoutAsync()
        => SendAsync(MessageType.MonitorLayout, Protocol.Json(new MonitorLayoutData
        {
            Monitors = ScreenCaptureService.GetMonitors(),
            SelectedMonitor = Volatile.Read(ref _selectedMonitor)
        }));

    /// <summary>
    /// Returns the path unchanged if nothing exists there, else the first free "name (n).ext" for n
    /// from 1 to 9999, then a GUID suffix.
    /// </summary>
    private static string GetUniqueFilePath(string path)
    {
        // Both files and folders count as taken, so a folder with the same name also forces a new
        // name.
        if (!File.Exists(path) && !Directory.Exists(path)) return path;
        string parent = Path.GetDirectoryName(path) ?? "";
        string name = Path.GetFileNameWithoutExtension(path);
        string extension = Path.GetExtension(path);
        // For C:\d\report.pdf this tries "report (1).pdf", "report (2).pdf" and so on; only if all
        // 9999 exist does it fall back to "report-" plus 32 hex digits.
        for (int i = 1; i < 10000; i++)
        {
            string candidate = Path.Combine(parent, $"{name} ({i}){extension}");
            if (!File.Exists(candidate) && !Directory.Exists(candidate)) return candidate;
        }
        return Path.Combine(parent, $"{name}-{Guid.NewGuid():N}{extension}");
    }

    private Task SendFileErrorAsync(string transferId, string message)
        => SendAsync(MessageType.FileTransferError,
                     Protocol.Json(new FileTransferErrorData { TransferId = transferId, Message = message }));

    /// <summary>
    /// Unlike SendFileErrorAsync this also carries the request id and swallows any send error, so
    /// reporting a failure cannot itself throw out of a failure path.
    /// </summary>
    private async Task TrySendFileErrorAsync(string? transferId, string message, string? requestId)
    {
        try
        {
            await SendAsync(MessageType.FileTransferError, Protocol.Json(new FileTransferErrorData
            {
                TransferId = transferId,
                RequestId = requestId,
                Message = message
            }));
        }
        catch { }
    }

    /// <summary>
    /// The transfer id comes from the peer, so only letters, digits and '-' of it reach a file name.
    /// </summary>
    private static string SafeTransferId(string transferId)
    {
        // For example "../a b" becomes "ab"; at most 64 characters survive, and an id with none
        // left gets a fresh GUID so the name part is never empty.
        string safe = new(transferId.Where(c => char.IsAsciiLetterOrDigit(c) || c == '-').Take(64).ToArray());
        return safe.Length == 0 ? Guid.NewGuid().ToString("N") : safe;
    }

    private static string CreateTransferTempPath(string transferId)
    {
        string folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "Transfers");
        Directory.CreateDirectory(folder);
        // The random suffix keeps two transfers whose ids sanitize to the same text from sharing
        // one file.
        return Path.Combine(folder, $"incoming-{SafeTransferId(transferId)}-{Guid.NewGuid():N}.zip");
    }

    /// <summary>
    /// The partial file sits in the target folder, so the final move never crosses volumes.
    /// </summary>
    private static string CreateTargetTempFilePath(string targetDirectory, string transferId)
        => Path.Combine(targetDirectory, $".ixveza-{SafeTransferId(transferId)}.partial");

    /// <summary>
    /// Closes and deletes every unfinished incoming file, and ends the transfers this side is still
    /// waiting for, so no caller hangs once the link is gone.
    /// </summary>
    private void CleanupIncomingTransfers()
    {
        // Keys returns a snapshot, and TryRemove decides ownership, so this loop discards only
        // transfers it actually removed even if a handler runs concurrently.
        foreach (string id in _incomingTransfers.Keys)
        {
            if (_incomingTransfers.TryRemove(id, out IncomingTransfer? transfer))
                DiscardIncomingTransfer(transfer);
        }
        foreach (string id in _pendingDownloads.Keys)
        {
            if (_pendingDownloads.TryRemove(id, out PendingDownload? pending))
                pending.Completion.TrySetCanceled();
        }
        foreach (string id in _outgoingTransferDecisions.Keys)
        {
            if (_outgoingTransferDecisions.TryRemove(id, out var decision))
                decision.TrySetCanceled();
        }
    }

    private static void DiscardIncomingTransfer(IncomingTransfer transfer)
    {
        // A dispose error is swallowed so the temp file is still deleted; TempArchivePath is the
        // received data for single files and the zip for folders.
        try { transfer.Stream.Dispose(); } catch { }
        FileTransferPackageService.TryDelete(transfer.TempArchivePath);
    }

    private void CleanupIncomingClipboardTransfers()
    {
        foreach (string id in _incomingClipboardTransfers.Keys)
        {
            if (_incomingClipboardTransfers.TryRemove(id, out IncomingClipboardTransfer? transfer))
            {
                try { transfer.Stream.Dispose(); } catch { }
                ClipboardPackageService.TryDelete(transfer.TempPath);
            }
        }
    }

    /// <summary>
    /// Copies the bitmap into a tight top-down BGRA array of width × height × 4 bytes.
    /// </summary>
    private static byte[] BitmapToBgra32(Bitmap bitmap)
    {
        // Rows are copied one at a time because the locked Stride can differ from width × 4; a 3 ×
        // 2 bitmap yields 24 bytes with rows starting at 0 and 12.
        int rowBytes = bitmap.Width * 4;
        byte[] bgra = new byte[rowBytes * bitmap.Height];
        // Locking as Format32bppArgb converts any source format, and on little-endian memory that
        // layout has the byte order B, G, R, A.
        BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                                          ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        try
        {
            for (int y = 0; y < bitmap.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, bgra, y * rowBytes, rowBytes);
        }
        finally
        {
            // Unlocked in finally so a failed copy does not leave the bitmap locked.
            bitmap.UnlockBits(data);
        }
        return bgra;
    }

    /// <summary>
    /// Text arrives whole. Images and files arrive as start, chunks and complete into a temp file
    /// under %LocalAppData%\IXVEZA\Clipboard\Incoming, which the receiver's handler consumes.
    /// </summary>
    private async Task<bool> TryHandleClipboardMessageAsync(ProtocolMessage message)
    {
        // Returns true for every clipboard message type, even one it drops as malformed, and false
        // for any other type.
        switch (message.Type)
        {
            case MessageType.ClipboardText:
                var text = Protocol.FromJson<ClipboardTextData>(message.Payload);
                if (text is not null) ClipboardTextReceived?.Invoke(text.Text);
                return true;

            case MessageType.ClipboardBinaryStart:
                var start = Protocol.FromJson<ClipboardBinaryStartData>(message.Payload);
                // A null payload or negative length is dropped; zero is allowed and yields an
                // empty file at completion.
                if (start is null || start.Length < 0) return true;
                string folder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "Clipboard", "Incoming");
                Directory.CreateDirectory(folder);
                // Only the kind "image" gets .png and any other kind is stored as .zip; the GUID
                // name keeps FileMode.CreateNew from meeting an existing file.
                string tempPath = Path.Combine(folder, Guid.NewGuid().ToString("N") + (start.Kind == "image" ? ".png" : ".zip"));
                var incoming = new IncomingClipboardTransfer
                {
                    Stream = new FileStream(tempPath, FileMode.CreateNew, FileAccess.Write, FileShare.None, 128 * 1024, useAsync: true),
                    TempPath = tempPath,
                    Kind = start.Kind,
                    Total = start.Length,
                    TopLevelNames = start.TopLevelNames
                };
                // A repeated start with the same id replaces the earlier transfer, whose stream is
                // closed before its file is deleted.
                if (_incomingClipboardTransfers.TryRemove(start.TransferId, out var replaced))
                {
                    await replaced.Stream.DisposeAsync();
                    ClipboardPackageService.TryDelete(replaced.TempPath);
                }
                _incomingClipboardTransfers[start.TransferId] = incoming;
                return true;

            case MessageType.ClipboardBinaryChunk:
                var chunk = Protocol.FromJson<FileTransferChunkData>(message.Payload);
                // Chunks for unknown or already dropped ids are ignored.
                if (chunk is null || !_incomingClipboardTransfers.TryGetValue(chunk.TransferId, out var target)) return true;
                // E.g. with Total 100 and Received 90, a 20-byte chunk would reach 110, so the
                // transfer is discarded before anything is written.
                if (target.Received + chunk.Data.Length > target.Total)
                {
                    // More data than announced: the transfer is dropped.
                    _incomingClipboardTransfers.TryRemove(chunk.TransferId, out _);
                    await target.Stream.DisposeAsync();
                    ClipboardPackageService.TryDelete(target.TempPath);
                    return true;
                }
                await target.Stream.WriteAsync(chunk.Data, _sessionToken);
                target.Received += chunk.Data.Length;
                return true;

            case MessageType.ClipboardBinaryComplete:
                var complete = Protocol.FromJson<FileTransferCompleteData>(message.Payload);
                if (complete is null || !_incomingClipboardTransfers.TryRemove(complete.TransferId, out var finished)) return true;
                // Closed before the length check so the file can be deleted, or used by the
                // handler, without an open writer.
                await finished.Stream.DisposeAsync();
                // A short transfer is deleted without raising any event.
                if (finished.Received != finished.Total)
                {
                    ClipboardPackageService.TryDelete(finished.TempPath);
                    return true;
                }
                ClipboardBinaryReceived?.Invoke(new ClipboardBinaryReceivedData
                {
                    Kind = finished.Kind,
                    TempPath = finished.TempPath,
                    TopLevelNames = finished.TopLevelNames
                });
                return true;

            default:
                return false;
        }
    }

    private async Task HandleIncomingChunkAsync(FileTransferChunkData chunk)
    {
        // Unknown ids are ignored, which covers chunks still arriving after a transfer failed and
        // was removed.
        if (!_incomingTransfers.TryGetValue(chunk.TransferId, out IncomingTransfer? transfer)) return;
        if (transfer.Received + chunk.Data.Length > transfer.Total)
        {
            // Same overflow rule as for clipboard chunks, but here the failure is reported and any
            // waiting download fails.
            await FailIncomingTransferAsync(chunk.TransferId, transfer, "Aktarım bildirilen boyutu aştı.");
            return;
        }
        await transfer.Stream.WriteAsync(chunk.Data, _sessionToken);
        transfer.Received += chunk.Data.Length;
        FileTransferProgress?.Invoke(new FileTransferProgressData
        {
            FileName = transfer.FileName,
            Transferred = transfer.Received,
            Total = transfer.Total
        });
    }

    private async Task FinishIncomingTransferAsync(string transferId)
    {
        // Removing first means a second complete message for the same id returns here, and later
        // chunks are ignored.
        if (!_incomingTransfers.TryRemove(transferId, out IncomingTransfer? transfer)) return;
        try
        {
            // The stream is closed before the move or extraction uses the file.
            await transfer.Stream.DisposeAsync();
            // The throw sends a short transfer into the catch below, the same path as move or
            // extraction errors.
            if (transfer.Received != transfer.Total)
                throw new IOException("Aktarım eksik tamamlandı.");

            string finalPath;
            if (transfer.IsDirectory)
            {
                finalPath = transfer.FinalDirectory!;
                await FileTransferPackageService.ExtractDirectoryArchiveAsync(
                    transfer.TempArchivePath!, finalPath, _sessionToken, transfer.OverwriteExisting);
                // The archive is deleted here only after a successful extraction; on failure the
                // catch discards it.
                FileTransferPackageService.TryDelete(transfer.TempArchivePath);
            }
            else
            {
                finalPath = transfer.FinalFilePath!;
                // With OverwriteExisting false, an existing file at finalPath makes File.Move
                // throw, which the catch turns into a transfer failure.
                File.Move(transfer.TempArchivePath!, finalPath, transfer.OverwriteExisting);
            }

            FileReceived?.Invoke(finalPath);
            // Only downloads this side asked for have a waiter; uploads from the peer just raise
            // FileReceived.
            if (transfer.Direction == "download" && !string.IsNullOrWhiteSpace(transfer.RequestId)
                && _pendingDownloads.TryRemove(transfer.RequestId, out PendingDownload? pending))
            {
                pending.Completion.TrySetResult(FileTransferOutcome.Completed);
            }
        }
        catch (Exception ex)
        {
            await FailIncomingTransferAsync(transferId, transfer, ex.Message);
        }
    }

    /// <summary>
    /// Drops the transfer and its temp file, fails the download waiting for it, and tells both
    /// sides.
    /// </summary>
    private async Task FailIncomingTransferAsync(string transferId, IncomingTransfer transfer, string message)
    {
        // Removes again for the chunk overflow path, where the transfer is still registered; when
        // called from FinishIncomingTransferAsync this is a no-op.
        _incomingTransfers.TryRemove(transferId, out _);
        DiscardIncomingTransfer(transfer);
        if (!string.IsNullOrWhiteSpace(transfer.RequestId)
            && _pendingDownloads.TryRemove(transfer.RequestId, out PendingDownload? pending))
        {
            // DownloadAsync then throws this IOException carrying the same message.
            pending.Completion.TrySetException(new IOException(message));
        }
        FileTransferError?.Invoke(message);
        // The request id goes along so the peer can tie the error to its own request; a failure to
        // send is ignored.
        await TrySendFileErrorAsync(transferId, message, transfer.RequestId);
    }
}
