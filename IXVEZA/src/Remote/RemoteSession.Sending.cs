/*
 * Sends remote-session input and control messages over one shared stream, and tears the session
 * down. Pointer moves are coalesced: while a move is still queued, later moves overwrite its
 * coordinates instead of queuing another send. Every write goes through _writeLock, either in
 * SendAsync or in the paired move-and-button write. A failed write calls
 * AbortForNetworkPathChange, which shuts the client and cancels the session token. DisposeAsync
 * runs once: it cancels the session, cancels every pending request completion source, then
 * disposes the stream, client and other resources.
 */
using System.Diagnostics;
using System.IO;
using IXVEZA.Networking;
using System.IO.Compression;
using System.Buffers.Binary;
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace IXVEZA.Remote;

public sealed partial class RemoteSession : IAsyncDisposable
{
    /// <summary>
    /// Move waiting in the input queue, or null when none is waiting; read and written only under
    /// _inputQueueGate.
    /// </summary>
    private PendingPointerMove? _pendingPointerMove;

    /// <summary>
    /// If a move is already pending, only its X and Y are replaced and the current queue tail is
    /// returned. Moves to 10,10 then 20,20 then 30,30, all arriving before the first send runs,
    /// produce a single MouseMove carrying 30,30.
    /// </summary>
    public Task SendMouseMoveAsync(double x, double y)
    {
        PendingPointerMove move;
        lock (_inputQueueGate)
        {
            if (_pendingPointerMove is { } pending)
            {
                pending.X = x;
                pending.Y = y;
                return _inputQueueTail;
            }
            move = new PendingPointerMove { X = x, Y = y };
            _pendingPointerMove = move;
            return EnqueueInputLocked(() =>
            {
                byte[] payload;
                lock (_inputQueueGate)
                {
                    // The pending slot is cleared only if it still holds this move, and the
                    // coordinates are read under the same lock. A concurrent update therefore
                    // either lands in this payload or, once the slot is null, starts a new queued
                    // move.
                    if (ReferenceEquals(_pendingPointerMove, move)) _pendingPointerMove = null;
                    payload = Protocol.Json(new MouseMoveData { X = move.X, Y = move.Y });
                }
                return SendAsync(MessageType.MouseMove, payload);
            });
        }
    }

    /// <summary>
    /// Queued through the same input queue as the other input, so it keeps its order relative to
    /// them.
    /// </summary>
    public Task SendMouseButtonAtAsync(double x, double y, string button, bool down)
        => QueueInputAsync(() => SendMouseButtonAtCoreAsync(x, y, button, down));

    /// <summary>
    /// Move and button are written back to back under one hold of the write lock, so no other
    /// message can fall between them. A failure aborts the transport with "transport-write-failure"
    /// and rethrows.
    /// </summary>
    private async Task SendMouseButtonAtCoreAsync(double x, double y, string button, bool down)
    {
        byte[] movePayload = Protocol.Json(new MouseMoveData { X = x, Y = y });
        byte[] buttonPayload = Protocol.Json(new MouseButtonData { Button = button, Down = down });
        await _writeLock.WaitAsync(control: true, _sessionToken);
        try
        {
            await Protocol.WriteAsync(_stream, MessageType.MouseMove, movePayload, _sessionToken);
            await Protocol.WriteAsync(_stream, MessageType.MouseButton, buttonPayload, _sessionToken);
        }
        catch
        {
            AbortForNetworkPathChange("transport-write-failure");
            throw;
        }
        finally { _writeLock.Release(); }
    }

    public Task SendMouseButtonAsync(string button, bool down) => QueueInputAsync(() =>
        SendAsync(MessageType.MouseButton, Protocol.Json(new MouseButtonData { Button = button, Down = down })));

    public Task SendWheelAsync(int delta) => QueueInputAsync(() =>
        SendAsync(MessageType.MouseWheel, Protocol.Json(new MouseWheelData { Delta = delta })));

    public Task SendKeyAsync(int virtualKey, bool down) => QueueInputAsync(() =>
        SendAsync(MessageType.KeyEvent, Protocol.Json(new KeyEventData { VirtualKey = virtualKey, Down = down })));

    /// <summary>
    /// True when a monitor index of 0 or more is given, or when at most one monitor exists. A
    /// negative index with several monitors gives false, and so does any exception from monitor
    /// enumeration.
    /// </summary>
    private static bool CanUseDxgiH264ForSelection(int monitorIndex)
    {
        try
        {
            var monitors = ScreenCaptureService.GetMonitors();
            return monitorIndex >= 0 || monitors.Count <= 1;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// The timing covers the whole SendAsync call, including any wait for the write lock. The
    /// adaptive transport sees payload length plus 5 only when the remote lacks applied-frame acks.
    /// </summary>
    private async Task SendFrameWithMetricsAsync(MessageType type, byte[] payload, AdaptiveFrameTransport adaptive)
    {
        var sw = Stopwatch.StartNew();
        await SendAsync(type, payload);
        sw.Stop();
        _performanceSend = new TimedPerformanceValue(sw.Elapsed.TotalMilliseconds);
        if (!_remoteSupportsAppliedFrameAck)
            adaptive.ObserveWrite(payload.Length + 5, sw.Elapsed);
    }

    /// <summary>
    /// The payload is the session id encoded as UTF-8 bytes.
    /// </summary>
    public Task SendDirectTelemetrySessionAsync(string sessionId) =>
        SendAsync(MessageType.DirectTelemetrySession, System.Text.Encoding.UTF8.GetBytes(sessionId));

    /// <summary>
    /// The listed input, cursor, probe, feedback, audio and disconnect types take the write lock
    /// with control set to true; all other types, such as frames, pass false. A write exception
    /// aborts the transport and is rethrown, so the caller still sees the failure.
    /// </summary>
    private async Task SendAsync(MessageType type, byte[] payload)
    {
        bool priority = type is
            MessageType.FrameTransportProbe or MessageType.FrameTransportProbeAck or
            MessageType.MouseMove or MessageType.MouseButton or MessageType.MouseWheel or MessageType.MouseButtonAt or
            MessageType.CursorShape or MessageType.KeyEvent or MessageType.Disconnect or MessageType.FrameTransportFeedback or
            MessageType.WindowDragPreview or MessageType.SystemAudioRequest or MessageType.SystemAudioState or
            MessageType.SystemAudioPcm;
        await _writeLock.WaitAsync(control: priority, _sessionToken);
        try { await Protocol.WriteAsync(_stream, type, payload, _sessionToken); }
        catch
        {
            AbortForNetworkPathChange(reason: "network-path-changed");
            throw;
        }
        finally { _writeLock.Release(); }
    }

    /// <summary>
    /// Returns early once the remote has asked to disconnect or the session is already cancelled,
    /// so only the first failure's reason is recorded. Shutdown and close errors are swallowed so
    /// that cancellation still runs.
    /// </summary>
    public void AbortForNetworkPathChange(string reason = "network-path-changed")
    {
        if (RemoteRequestedDisconnect || _sessionToken.IsCancellationRequested)
            return;

        NoteDisconnectReason(reason);
        ScreenCaptureService.WriteLog($"Aborting stale transport for session recovery: {reason}");
        try { _client.Client?.Shutdown(System.Net.Sockets.SocketShutdown.Both); } catch { }
        try { _client.Close(); } catch { }
        TryCancel();
    }

    /// <summary>
    /// Best effort: a failed Disconnect write is ignored, and the session is cancelled either way.
    /// </summary>
    public async Task DisconnectAsync()
    {
        try { await SendAsync(MessageType.Disconnect, Array.Empty<byte>()); } catch { }
        TryCancel();
    }

    /// <summary>
    /// ObjectDisposedException is ignored because _cts may already be disposed by DisposeAsync.
    /// </summary>
    private void TryCancel()
    {
        try
        {
            if (!_sessionToken.IsCancellationRequested)
                _cts.Cancel();
        }
        catch (ObjectDisposedException) { }
    }

    public ValueTask DisposeAsync()
    {
        // The exchange lets only the first caller run the teardown; concurrent or later calls
        // return at once.
        if (Interlocked.Exchange(ref _disposeState, 1) != 0) return ValueTask.CompletedTask;
        TryCancel();
        _systemAudio.Dispose();
        // Awaiters of pending acks and requests get cancellation instead of waiting forever on a
        // closed stream.
        foreach (var ack in _frameAcks.Values) ack.Source.TrySetCanceled();
        _frameAcks.Clear();
        ScreenCaptureService.RestoreAllResolutions();
        CleanupIncomingTransfers();
        CleanupIncomingClipboardTransfers();
        foreach (var pending in _pendingFileProperties.Values) pending.TrySetCanceled();
        _pendingFileProperties.Clear();
        foreach (var pending in _pendingFileCreates.Values) pending.TrySetCanceled();
        _pendingFileCreates.Clear();
        foreach (var pending in _pendingFileOperations.Values) pending.TrySetCanceled();
        _pendingFileOperations.Clear();
        foreach (var pending in _pendingFileSendTargets.Values) pending.TrySetCanceled();
        _pendingFileSendTargets.Clear();
        foreach (var pending in _pendingMonitoringSnapshots.Values) pending.TrySetCanceled();
        _pendingMonitoringSnapshots.Clear();
        foreach (var pending in _pendingDeviceRegistrations.Values) pending.TrySetCanceled();
        _pendingDeviceRegistrations.Clear();
        foreach (var pending in _pendingProcessActions.Values) pending.TrySetCanceled();
        _pendingProcessActions.Clear();

        // Each dispose has its own try, so one failure does not skip the rest.
        try { _adaptiveFrameTransport?.Dispose(); } catch { }
        try { _stream.Dispose(); } catch { }
        try { _client.Dispose(); } catch { }
        try { _cts.Dispose(); } catch { }
        try { _thumbnailGenerationGate.Dispose(); } catch { }
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// State for one inbound file or directory transfer; Received is the only property that can
    /// change after creation.
    /// </summary>
    private sealed class IncomingTransfer
    {
        public required FileStream Stream { get; init; }
        public required string FileName { get; init; }
        public required long Total { get; init; }
        public long Received { get; set; }
        public required string Direction { get; init; }
        public bool IsDirectory { get; init; }
        public string? RequestId { get; init; }
        public string? FinalDirectory { get; init; }
        public string? FinalFilePath { get; init; }
        public string? TempArchivePath { get; init; }
        public bool OverwriteExisting { get; init; }
    }

    private sealed class PendingDownload
    {
        public required string TargetDirectory { get; init; }
        public required string ConflictBehavior { get; init; }
        public required TaskCompletionSource<FileTransferOutcome> Completion { get; init; }
    }

    private sealed class IncomingClipboardTransfer
    {
        public required FileStream Stream { get; init; }
        public required string TempPath { get; init; }
        public required string Kind { get; init; }
        public required long Total { get; init; }
        public long Received { get; set; }
        public List<string> TopLevelNames { get; init; } = [];
    }

    /// <summary>
    /// Mutable holder so the queued send reads the latest coordinates written by
    /// SendMouseMoveAsync.
    /// </summary>
    private sealed class PendingPointerMove
    {
        public double X;
        public double Y;
    }
}
