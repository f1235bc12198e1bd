/*
 * Builds and sends the requests and outgoing streams of a remote session. Simple one-way messages
 * are serialized with Protocol.Json and handed to SendAsync. Calls that expect an answer first
 * park a TaskCompletionSource in a per-kind dictionary keyed by a fresh request id; the
 * incoming-message side completes it, and the finally blocks here remove it. Uploads and download
 * answers share SendFileContentAsync, which waits in _outgoingTransferDecisions for the receiver's
 * decision before streaming fixed-size chunks. Clipboard images and files stream the same way
 * without waiting, and every wait is bounded by _sessionToken.
 */
using System.Collections.Concurrent;
using System.IO;
using IXVEZA.Networking;
using IXVEZA.Services;

namespace IXVEZA.Remote;

/// <summary>
/// What one side asks of the other: the viewer's file, display and frame requests, and the
/// clipboard and chat messages that both sides send.
/// </summary>
public sealed partial class RemoteSession : IAsyncDisposable
{
    /// <summary>
    /// Upper bound on the bytes carried by one chunk message, for files and clipboard payloads
    /// alike; a 600 KiB file goes out as 256, 256 and 88 KiB chunks.
    /// </summary>
    private const int TransferChunkBytes = 256 * 1024;

    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens; the same generator supplies request ids
    /// and transfer ids, so each call yields a fresh key for the pending dictionaries.
    /// </summary>
    private static string NewRequestId() => Guid.NewGuid().ToString("N");

    /// <summary>
    /// Unlike the calls further down, nothing is registered to await an answer, so the returned
    /// task covers only the send; a null path is passed through as given.
    /// </summary>
    public Task RequestRemoteListAsync(string? path)
        => SendAsync(MessageType.FileListRequest, Protocol.Json(new FileListRequestData { Path = path }));

    /// <summary>
    /// Carries a request id, but no waiter is registered here, so the returned task ends once the
    /// message is sent.
    /// </summary>
    public Task RequestRemoteThumbnailAsync(string path, int maxPixels)
        => SendAsync(MessageType.FileThumbnailRequest, Protocol.Json(new FileThumbnailRequestData
        {
            RequestId = NewRequestId(),
            Path = path,
            MaxPixels = maxPixels
        }));

    public Task<FileSendTargetsResponseData> GetRemoteSendTargetsAsync()
    {
        // The id is made first so the same value is both the dictionary key and the RequestId
        // inside the payload.
        string id = NewRequestId();
        return RequestAsync(_pendingFileSendTargets, id, MessageType.FileSendTargetsRequest,
            new FileSendTargetsRequestData { RequestId = id });
    }

    public Task<FileCreateResponseData> CreateRemoteEntryAsync(string parentPath, string name, bool isDirectory)
    {
        string id = NewRequestId();
        return RequestAsync(_pendingFileCreates, id, MessageType.FileCreateRequest,
            new FileCreateRequestData { RequestId = id, ParentPath = parentPath, Name = name, IsDirectory = isDirectory });
    }

    /// <summary>
    /// The destination travels in DestinationPath as the token the caller supplies, unchanged.
    /// </summary>
    public Task<FileOperationResponseData> CopyRemoteEntryAsync(string path, string destinationToken)
        => RequestFileOperationAsync(new FileOperationRequestData { Path = path, Operation = "copy", DestinationPath = destinationToken });

    public Task<FileOperationResponseData> RenameRemoteEntryAsync(string path, string newName)
        => RequestFileOperationAsync(new FileOperationRequestData { Path = path, Operation = "rename", NewName = newName });

    public Task<FileOperationResponseData> DeleteRemoteEntryAsync(string path)
        => RequestFileOperationAsync(new FileOperationRequestData { Path = path, Operation = "delete" });

    /// <summary>
    /// Sets RequestId on the caller's object itself, so copy, rename and delete share one pending
    /// dictionary and one message type, differing only in Operation.
    /// </summary>
    private Task<FileOperationResponseData> RequestFileOperationAsync(FileOperationRequestData request)
    {
        request.RequestId = NewRequestId();
        return RequestAsync(_pendingFileOperations, request.RequestId, MessageType.FileOperationRequest, request);
    }

    public Task<RemotePrinterListData> GetRemotePrintersAsync()
    {
        string id = NewRequestId();
        return RequestAsync(_pendingPrinterQueries, id, MessageType.RemotePrinterQueryRequest,
            new RemotePrinterQueryData { RequestId = id });
    }

    /// <summary>
    /// The whole document goes in one request message rather than being chunked like file
    /// transfers; copies, color and duplex are forwarded as given.
    /// </summary>
    public Task<RemotePrintJobResponseData> PrintRemoteDocumentAsync(
        byte[] document, string documentName, string printerName, int copies, bool color, bool duplex)
    {
        string id = NewRequestId();
        return RequestAsync(_pendingPrintJobs, id, MessageType.RemotePrintJobRequest, new RemotePrintJobRequestData
        {
            RequestId = id,
            Document = document,
            DocumentName = documentName,
            PrinterName = printerName,
            Copies = copies,
            Color = color,
            Duplex = duplex
        });
    }

    /// <summary>
    /// Registers the waiter before sending, so a fast reply always finds it. The reply handlers in
    /// HandleMessageAsync complete it by RequestId; DisposeAsync or the session token ends it
    /// otherwise.
    /// </summary>
    private async Task<TResponse> RequestAsync<TRequest, TResponse>(
        ConcurrentDictionary<string, TaskCompletionSource<TResponse>> pending,
        string requestId,
        MessageType type,
        TRequest request)
    {
        // RunContinuationsAsynchronously keeps the awaiting code from running inline on whichever
        // thread completes the source, such as the handler that sets the reply.
        var completion = new TaskCompletionSource<TResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
        pending[requestId] = completion;
        try
        {
            await SendAsync(type, Protocol.Json(request));
            // WaitAsync makes session cancellation throw OperationCanceledException here even when
            // the source itself is never completed.
            return await completion.Task.WaitAsync(_sessionToken);
        }
        finally
        {
            // Runs on success, failure and cancellation alike; if the reply handler already
            // removed the entry, TryRemove just returns false, so no waiter stays registered after
            // this call ends.
            pending.TryRemove(requestId, out _);
        }
    }

    public Task<FileTransferOutcome> UploadFileAsync(string localPath, string remoteDirectory, string conflictBehavior)
        => UploadAsync(localPath, remoteDirectory, conflictBehavior, isDirectory: false);

    public Task<FileTransferOutcome> UploadDirectoryAsync(string localPath, string remoteDirectory, string conflictBehavior)
        => UploadAsync(localPath, remoteDirectory, conflictBehavior, isDirectory: true);

    private async Task<FileTransferOutcome> UploadAsync(string localPath, string remoteDirectory, string conflictBehavior, bool isDirectory)
    {
        // Resolved once so the archive, the announced name and the length all derive from the same
        // absolute path; a relative "docs" becomes a full path whose last segment "docs" is the
        // name sent.
        string fullPath = Path.GetFullPath(localPath);
        // A folder travels as a zip that the receiving side unpacks.
        string? archive = isDirectory
            ? await FileTransferPackageService.CreateDirectoryArchiveAsync(fullPath, _sessionToken)
            : null;
        try
        {
            // The announced Length is the size of what is actually streamed, the zip for a folder
            // and the file itself otherwise, so the receiver's byte count check matches the chunks
            // sent.
            return await SendFileContentAsync(archive ?? fullPath, new FileTransferStartData
            {
                TransferId = NewRequestId(),
                FileName = isDirectory ? new DirectoryInfo(fullPath).Name : Path.GetFileName(fullPath),
                Length = new FileInfo(archive ?? fullPath).Length,
                IsDirectory = isDirectory,
                Direction = "upload",
                TargetDirectory = remoteDirectory,
                ConflictBehavior = conflictBehavior
            });
        }
        finally
        {
            // The temporary archive is removed whether the transfer completed, was skipped or
            // threw.
            FileTransferPackageService.TryDelete(archive);
        }
    }

    public Task<FileTransferOutcome> DownloadRemoteFileAsync(string remotePath, string localDirectory, string conflictBehavior)
        => DownloadAsync(remotePath, localDirectory, conflictBehavior, isDirectory: false);

    public Task<FileTransferOutcome> DownloadRemoteDirectoryAsync(string remotePath, string localDirectory, string conflictBehavior)
        => DownloadAsync(remotePath, localDirectory, conflictBehavior, isDirectory: true);

    /// <summary>
    /// The other side answers with a FileTransferStart carrying this RequestId.
    /// StartIncomingDownloadAsync, FinishIncomingTransferAsync or HandleFileTransferError then
    /// complete the pending download.
    /// </summary>
    private async Task<FileTransferOutcome> DownloadAsync(string remotePath, string localDirectory, string conflictBehavior, bool isDirectory)
    {
        // This request id comes back in the peer's FileTransferStart and links it to the
        // PendingDownload registered next, which holds where and how the arriving file is stored.
        string requestId = NewRequestId();
        var completion = new TaskCompletionSource<FileTransferOutcome>(TaskCreationOptions.RunContinuationsAsynchronously);
        _pendingDownloads[requestId] = new PendingDownload
        {
            TargetDirectory = localDirectory,
            ConflictBehavior = conflictBehavior,
            Completion = completion
        };
        try
        {
            await SendAsync(MessageType.FileDownloadRequest, Protocol.Json(new FileDownloadRequestData
            {
                RequestId = requestId,
                Path = remotePath,
                IsDirectory = isDirectory
            }));
            // Ends, for example, with Completed, with the IOException set by the failure path, or
            // with cancellation from CleanupIncomingTransfers or the session token.
            return await completion.Task.WaitAsync(_sessionToken);
        }
        finally
        {
            // Removes the entry even when the completing side already took it out; without this a
            // send failure would leave the download registered.
            _pendingDownloads.TryRemove(requestId, out _);
        }
    }

    /// <summary>
    /// Announces a file, waits for the receiver's proceed or skip, then streams it in chunks. Used
    /// for uploads and for answering download requests.
    /// </summary>
    private async Task<FileTransferOutcome> SendFileContentAsync(string sourcePath, FileTransferStartData start)
    {
        var decision = new TaskCompletionSource<FileTransferDecisionData>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Keyed by the transfer id, the only link between this wait and the decision that
        // completes it.
        _outgoingTransferDecisions[start.TransferId] = decision;
        try
        {
            await SendAsync(MessageType.FileTransferStart, Protocol.Json(start));
            FileTransferDecisionData answer = await decision.Task.WaitAsync(_sessionToken);
            // Only "skip", in any letter case, stops the transfer; every other action value
            // streams the file.
            if (string.Equals(answer.Action, "skip", StringComparison.OrdinalIgnoreCase))
                return FileTransferOutcome.Skipped;

            // Opened only after the receiver agrees, so a skipped file is never read;
            // FileShare.Read lets other readers keep the file open meanwhile.
            await using var source = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.Read,
                                                    128 * 1024, useAsync: true);
            byte[] buffer = new byte[TransferChunkBytes];
            long sent = 0;
            int read;
            // A zero-length file skips the loop and sends only the complete message; if the
            // session token cancels a read, no complete message is sent.
            while ((read = await source.ReadAsync(buffer, _sessionToken)) > 0)
            {
                // The range slice copies the read bytes into a new array, so reusing buffer on the
                // next read cannot alter a chunk already handed to SendAsync.
                await SendAsync(MessageType.FileTransferChunk, Protocol.Json(new FileTransferChunkData
                {
                    TransferId = start.TransferId,
                    Data = buffer[..read]
                }));
                sent += read;
                // Progress reports the running total against the announced length, e.g. 262144 of
                // 600000 after the first full chunk.
                FileTransferProgress?.Invoke(new FileTransferProgressData
                {
                    FileName = start.FileName,
                    Transferred = sent,
                    Total = start.Length
                });
            }
            // Sent after the last chunk so the receiver can compare its byte count with the
            // announced Length.
            await SendAsync(MessageType.FileTransferComplete,
                            Protocol.Json(new FileTransferCompleteData { TransferId = start.TransferId }));
            return FileTransferOutcome.Completed;
        }
        finally
        {
            _outgoingTransferDecisions.TryRemove(start.TransferId, out _);
        }
    }

    public Task SendClipboardTextAsync(string text)
        => SendAsync(MessageType.ClipboardText, Protocol.Json(new ClipboardTextData { Text = text }));

    public async Task SendClipboardImageAsync(byte[] png)
    {
        // Wraps the PNG bytes without copying so images can share the stream-based sender; they
        // carry no top-level names.
        using var content = new MemoryStream(png, writable: false);
        await SendClipboardBinaryAsync("image", content, new List<string>());
    }

    public async Task SendClipboardFilesAsync(List<string> paths)
    {
        // The paths are packed into one archive first, and its TopLevelNames go with the start
        // message.
        ClipboardArchivePackage package = await ClipboardPackageService.CreateArchiveAsync(paths, _sessionToken);
        try
        {
            // Declared inside try, so the stream is disposed before the finally deletes the
            // archive it holds open.
            await using var content = new FileStream(package.ArchivePath, FileMode.Open, FileAccess.Read,
                                                     FileShare.Read, 128 * 1024, useAsync: true);
            await SendClipboardBinaryAsync("files", content, package.TopLevelNames);
        }
        finally
        {
            ClipboardPackageService.TryDelete(package.ArchivePath);
        }
    }

    /// <summary>
    /// Unlike SendFileContentAsync there is no receiver decision to wait for: start, chunks and
    /// complete go out back to back. content must report Length, so it has to be seekable.
    /// </summary>
    private async Task SendClipboardBinaryAsync(string kind, Stream content, List<string> topLevelNames)
    {
        string transferId = NewRequestId();
        await SendAsync(MessageType.ClipboardBinaryStart, Protocol.Json(new ClipboardBinaryStartData
        {
            TransferId = transferId,
            Kind = kind,
            Length = content.Length,
            TopLevelNames = topLevelNames
        }));
        byte[] buffer = new byte[TransferChunkBytes];
        int read;
        while ((read = await content.ReadAsync(buffer, _sessionToken)) > 0)
        {
            // Clipboard chunks reuse the file chunk payload type under their own message type, and
            // the slice copy keeps each chunk independent of buffer.
            await SendAsync(MessageType.ClipboardBinaryChunk, Protocol.Json(new FileTransferChunkData
            {
                TransferId = transferId,
                Data = buffer[..read]
            }));
        }
        await SendAsync(MessageType.ClipboardBinaryComplete,
                        Protocol.Json(new FileTransferCompleteData { TransferId = transferId }));
    }

    public Task SendChatAsync(string text)
        => SendAsync(MessageType.ChatText, Protocol.Json(new ChatTextData { Text = text }));

    /// <summary>
    /// Turns the viewer's combo choices into the settings the controlled side applies. The motion
    /// combo's "3" and "30" (frames per second) are the LowData and Smooth modes there.
    /// </summary>
    public Task SendDisplaySettingsAsync(string profile, string motionTransfer, string resolutionMode, string colorMode)
    {
        (int quality, int maxWidth, int fps) = profile switch
        {
            "Performance" => (40, 1280, 30),
            "Balanced" => (60, 1920, 20),
            "Quality" => (85, 3840, 15),
            _ => (55, 1800, 10)
        };
        // The profile sets quality, width cap and frame rate together, e.g. "Balanced" gives JPEG
        // quality 60, at most 1920 pixels wide and 20 fps, while any unknown profile falls back to
        // 55, 1800 and 10. A motion value other than "3" or "30" passes through unchanged, and
        // PreferLosslessLan is read from the saved settings on every call.
        return SendAsync(MessageType.DisplaySettings, Protocol.Json(new DisplaySettingsData
        {
            JpegQuality = quality,
            MaxCaptureWidth = maxWidth,
            TargetFps = fps,
            Profile = profile,
            MotionTransferMode = motionTransfer switch { "3" => "LowData", "30" => "Smooth", _ => motionTransfer },
            ResolutionMode = resolutionMode,
            ColorMode = colorMode,
            PreferLosslessLan = SettingsService.Load().PreferLosslessLan
        }));
    }

    public Task SelectMonitorAsync(int monitorIndex)
        => SendAsync(MessageType.SelectMonitor, Protocol.Json(new SelectMonitorData { MonitorIndex = monitorIndex }));

    /// <summary>
    /// Keyframe requests carry no reason; the restart and decode failure reports pass theirs
    /// through.
    /// </summary>
    public Task RequestHybridKeyFrameAsync() => SendFrameFeedbackAsync("hybrid-keyframe", null);

    public Task RequestUzscKeyFrameAsync() => SendFrameFeedbackAsync("uzsc-keyframe", null);

    public Task RequestH264RestartAsync(string reason) => SendFrameFeedbackAsync("h264-restart", reason);

    public Task ReportH264DecodeFailureAsync(string reason) => SendFrameFeedbackAsync("h264-decode-failure", reason);

    /// <summary>
    /// All four feedback kinds share one message type and are told apart only by the Kind string.
    /// </summary>
    private Task SendFrameFeedbackAsync(string kind, string? reason)
        => SendAsync(MessageType.FrameTransportFeedback,
                     Protocol.Json(new FrameTransportFeedbackData { Kind = kind, Reason = reason }));
}
