/*
 * Routes an incoming protocol message from the peer to whatever handles its type. Screen frames
 * are decoded and raised as events, and a frame that fails to decode can trigger a keyframe
 * request. Replies to earlier requests complete the waiting task with the same request ID. Audio
 * goes to the system audio component, and file-transfer messages drive the incoming download
 * steps. A separate watchdog loop shares a small state object with the session and aborts the
 * transport once ProbeSeen is set and no activity has been noted for twelve seconds.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net.Sockets;
using System.Text.Json;
using System.Windows;
using Microsoft.Win32;
using IXVEZA.Networking;

namespace IXVEZA.Remote;

public sealed partial class RemoteSession : IAsyncDisposable
{
    /// <summary>
    /// Telemetry and clipboard messages are filtered out first, frame bytes are counted, and then
    /// the switch dispatches by type; types with no case are ignored without error.
    /// </summary>
    private async Task HandleMessageAsync(ProtocolMessage message)
    {
        // DirectTelemetrySession messages are dropped here, before the clipboard handler or any
        // statistics see them.
        if (message.Type == MessageType.DirectTelemetrySession)
            return;

        // When the clipboard handler reports that it consumed the message, nothing below runs for
        // it.
        if (await TryHandleClipboardMessageAsync(message))
            return;

        if (message.Type is MessageType.ScreenFrame or MessageType.ScreenFrameHybrid
            or MessageType.ScreenFrameH264 or MessageType.ScreenFrameUzsc)
        {
            // This runs before the switch, so frames that later fail to decode are still counted.
            // Each message adds 5 bytes to its payload length, so a 1000-byte payload is recorded
            // as 1005 bytes; drag previews use the same figure below.
            Performance.ReceiveImage(message.Payload.Length + 5L);
        }

        switch (message.Type)
        {
            case MessageType.SystemAudioState:
                _systemAudio.ReceiveState(message.Payload);
                break;
            case MessageType.SystemAudioPcm:
                _systemAudio.ReceivePcm(message.Payload);
                break;
            case MessageType.RemoteCommandResponse:
                // Request/reply pattern used by several cases: the reply's RequestId selects the
                // waiting entry, which is removed and then completed. Because TryRemove takes the
                // entry out, a duplicate or late reply with the same ID finds nothing and is
                // dropped.
                var response = Protocol.FromJson<RemoteCommandResponseData>(message.Payload);
                if (response is not null &&
                    _pendingRemoteCommands.TryRemove(response.RequestId, out var pending))
                {
                    pending.TrySetResult(response);
                }
                break;
            case MessageType.RemotePrinterQueryResponse:
                var printerList = Protocol.FromJson<RemotePrinterListData>(message.Payload);
                if (printerList is not null &&
                    _pendingPrinterQueries.TryRemove(printerList.RequestId, out var pendingPrinters))
                {
                    pendingPrinters.TrySetResult(printerList);
                }
                break;
            case MessageType.RemotePrintJobResponse:
                var printResponse = Protocol.FromJson<RemotePrintJobResponseData>(message.Payload);
                if (printResponse is not null &&
                    _pendingPrintJobs.TryRemove(printResponse.RequestId, out var pendingPrint))
                {
                    pendingPrint.TrySetResult(printResponse);
                }
                break;
            case MessageType.MonitoringSnapshotResponse:
                var snapshot = Protocol.FromJson<MonitoringSnapshotResponseData>(message.Payload);
                if (snapshot is not null &&
                    _pendingMonitoringSnapshots.TryRemove(snapshot.RequestId, out var pendingSnapshot))
                {
                    pendingSnapshot.TrySetResult(snapshot);
                }
                break;
            case MessageType.WindowDragPreview:
                // Previews over 1024 bytes are discarded unparsed. Unlike most cases here, a
                // JsonException is caught, so a malformed preview leaves the handler quietly
                // instead of throwing.
                if (message.Payload.Length > 1024) break;
                WindowDragPreviewData? preview;
                try { preview = Protocol.FromJson<WindowDragPreviewData>(message.Payload); }
                catch (JsonException) { break; }
                // An inactive preview passes without the IsValid check, while an active one must
                // pass it before it is counted and raised.
                if (preview is not null && (!preview.Active || preview.IsValid))
                {
                    Performance.ReceivePreview(preview.Active, message.Payload.Length + 5L);
                    WindowDragPreviewReceived?.Invoke(preview);
                }
                break;
            case MessageType.ScreenFrame:
                FrameReceived?.Invoke(message.Payload);
                break;
            case MessageType.ScreenFrameHybrid:
                // When a hybrid packet cannot be decoded, nothing is raised and the peer is asked
                // for a keyframe instead.
                if (HybridFramePacketCodec.TryDecode(message.Payload, out var hybridFrame))
                {
                    HybridFrameReceived?.Invoke(hybridFrame);
                }
                else
                {
                    await RequestHybridKeyFrameAsync();
                }
                break;
            case MessageType.ScreenFrameH264:
                // H264 packets that fail to decode are simply dropped, with no keyframe request.
                if (!H264FramePacketCodec.TryDecode(message.Payload, out var h264Frame)) break;
                H264FrameReceived?.Invoke(h264Frame);
                break;
            case MessageType.ScreenFrameUzsc:
                try
                {
                    // The decoder is created on the first UZSC frame and reused for later frames.
                    // Only successful decodes have their time recorded. Any exception resets the
                    // decoder and requests a keyframe, so decoding restarts from a fresh state.
                    _uzscDecoder ??= new IXVEZA.ScreenCodec.UzscDecoder();
                    var decodeStarted = Stopwatch.GetTimestamp();
                    var uzscFrame = _uzscDecoder.DecodeFrame(message.Payload);
                    Performance.RecordUzscDecode(Stopwatch.GetElapsedTime(decodeStarted).TotalMilliseconds);
                    UzscFrameReceived?.Invoke(uzscFrame);
                }
                catch (Exception ex)
                {
                    ScreenCaptureService.WriteLog("UZSC decode failed; requesting a keyframe: " + ex.Message);
                    _uzscDecoder?.Reset();
                    await RequestUzscKeyFrameAsync();
                }
                break;
            case MessageType.FrameTransportProbe:
                var probe = Protocol.FromJson<FrameTransportProbeData>(message.Payload);
                // The peer's performance sample, if present, is fed into the local statistics.
                if (probe?.Performance is { } peerSample)
                {
                    Performance.ReceivePeer(peerSample);
                }

                // When the probe reports applied frame bytes and a barrier delegate is set, the
                // acknowledgement waits for the barrier's task. If the session token is cancelled
                // during that wait, WaitAsync throws and no ack is sent.
                if (probe?.AppliedFrameBytes > 0 &&
                    AppliedFrameBarrier is { } barrier)
                {
                    await barrier().WaitAsync(_sessionToken);
                }
                // The probe payload is echoed back unchanged as the acknowledgement.
                await SendAsync(MessageType.FrameTransportProbeAck, message.Payload);
                break;
            case MessageType.CursorShape:
                var cursor = Protocol.FromJson<CursorShapeData>(message.Payload);
                if (cursor is not null) CursorShapeReceived?.Invoke(cursor);
                break;
            case MessageType.MonitorLayout:
                var monitorLayout = Protocol.FromJson<MonitorLayoutData>(message.Payload);
                if (monitorLayout is not null) MonitorLayoutReceived?.Invoke(monitorLayout);
                break;
            case MessageType.FileListResponse:
                var fileList = Protocol.FromJson<FileListResponseData>(message.Payload);
                if (fileList is not null) FileListReceived?.Invoke(fileList);
                break;
            case MessageType.FileThumbnailResponse:
                var thumbnail = Protocol.FromJson<FileThumbnailResponseData>(message.Payload);
                if (thumbnail is not null) FileThumbnailReceived?.Invoke(thumbnail);
                break;
            case MessageType.FilePropertiesResponse:
                var properties = Protocol.FromJson<FilePropertiesData>(message.Payload);
                // File-related replies also reject a blank RequestId before looking up the waiting
                // entry.
                if (properties is not null && !string.IsNullOrWhiteSpace(properties.RequestId) &&
                    _pendingFileProperties.TryRemove(properties.RequestId, out var pendingProperties))
                {
                    pendingProperties.TrySetResult(properties);
                }
                break;
            case MessageType.FileCreateResponse:
                var created = Protocol.FromJson<FileCreateResponseData>(message.Payload);
                if (created is not null && !string.IsNullOrWhiteSpace(created.RequestId) &&
                    _pendingFileCreates.TryRemove(created.RequestId, out var pendingCreate))
                {
                    pendingCreate.TrySetResult(created);
                }
                break;
            case MessageType.FileOperationResponse:
                var operation = Protocol.FromJson<FileOperationResponseData>(message.Payload);
                if (operation is not null && !string.IsNullOrWhiteSpace(operation.RequestId) &&
                    _pendingFileOperations.TryRemove(operation.RequestId, out var pendingOperation))
                {
                    pendingOperation.TrySetResult(operation);
                }
                break;
            case MessageType.FileSendTargetsResponse:
                var sendTargets = Protocol.FromJson<FileSendTargetsResponseData>(message.Payload);
                if (sendTargets is not null && !string.IsNullOrWhiteSpace(sendTargets.RequestId) &&
                    _pendingFileSendTargets.TryRemove(sendTargets.RequestId, out var pendingSendTargets))
                {
                    pendingSendTargets.TrySetResult(sendTargets);
                }
                break;
            case MessageType.FileTransferStart:
                var startedTransfer = Protocol.FromJson<FileTransferStartData>(message.Payload);
                // Only a Direction of "download", compared case-insensitively, starts an incoming
                // download; other directions are ignored here.
                if (startedTransfer is not null && string.Equals(startedTransfer.Direction, "download", StringComparison.OrdinalIgnoreCase))
                {
                    await StartIncomingDownloadAsync(startedTransfer);
                }
                break;
            case MessageType.FileTransferChunk:
                var chunk = Protocol.FromJson<FileTransferChunkData>(message.Payload);
                // Chunk, completion, error and decision messages are handed to the transfer
                // handlers, which work from the transfer data or its TransferId.
                if (chunk is not null) await HandleIncomingChunkAsync(chunk);
                break;
            case MessageType.FileTransferComplete:
                var complete = Protocol.FromJson<FileTransferCompleteData>(message.Payload);
                if (complete is not null) await FinishIncomingTransferAsync(complete.TransferId);
                break;
            case MessageType.FileTransferError:
                var errorData = Protocol.FromJson<FileTransferErrorData>(message.Payload);
                if (errorData is not null) HandleFileTransferError(errorData);
                break;
            case MessageType.FileTransferDecision:
                var decision = Protocol.FromJson<FileTransferDecisionData>(message.Payload);
                if (decision is not null) HandleFileTransferDecision(decision);
                break;
            case MessageType.ChatText:
                var chat = Protocol.FromJson<ChatTextData>(message.Payload);
                // Chat messages with empty or whitespace-only text are not raised.
                if (chat is not null && !string.IsNullOrWhiteSpace(chat.Text))
                {
                    ChatMessageReceived?.Invoke(chat);
                }
                break;
            case MessageType.ManagementTerminateProcessResponse:
                var processResult = Protocol.FromJson<ManagementTerminateProcessResponseData>(message.Payload);
                if (processResult is not null &&
                    _pendingProcessActions.TryRemove(processResult.RequestId, out var pendingProcessAction))
                {
                    pendingProcessAction.TrySetResult(processResult);
                }
                break;
            case MessageType.DeviceRegistrationResponse:
                var registrationResult = Protocol.FromJson<DeviceRegistrationResponseData>(message.Payload);
                if (registrationResult is not null && !string.IsNullOrWhiteSpace(registrationResult.RequestId) &&
                    _pendingDeviceRegistrations.TryRemove(registrationResult.RequestId, out var pendingRegistration))
                {
                    pendingRegistration.TrySetResult(registrationResult);
                }
                break;
        }
    }

    /// <summary>
    /// Shared between the session and RunPeerWatchdogAsync, so the fields are public and are read
    /// and written with Interlocked and Volatile. LastActivity holds a Stopwatch timestamp, and
    /// NoteActivity swaps it atomically so the watchdog never sees a torn 64-bit value. Stop must
    /// be assigned before the watchdog starts, because the loop dereferences it directly.
    /// </summary>
    private sealed class WatchdogState(RemoteSession session, Action abortTransport)
    {
        public RemoteSession Session = session;
        public CancellationTokenSource? Stop;
        public int ProbeSeen;
        public long LastActivity;
        public Action AbortTransport = abortTransport;
        public void NoteActivity() { Interlocked.Exchange(ref LastActivity, Stopwatch.GetTimestamp()); }
    }

    /// <summary>
    /// Wakes every 500 ms until Stop is cancelled. Cancellation during the delay ends the loop
    /// without aborting anything.
    /// </summary>
    private static async Task RunPeerWatchdogAsync(WatchdogState s)
    {
        while (!s.Stop!.IsCancellationRequested)
        {
            try { await Task.Delay(500, s.Stop.Token); }
            catch (OperationCanceledException) { break; }
            // Until ProbeSeen is set to a nonzero value, silence is never treated as a failure.
            if (Volatile.Read(ref s.ProbeSeen) == 0) continue;
            // The abort triggers at 12 seconds after the last noted activity. For example, with
            // activity at t=0, a check at 11.5 s continues and one at 12.0 s aborts. Because
            // checks come every 500 ms, detection can lag by up to half a second.
            if (Stopwatch.GetElapsedTime(Interlocked.Read(ref s.LastActivity)).TotalSeconds < 12) continue;

            ScreenCaptureService.WriteLog(
                "Controller peer silent for 12 seconds; aborting stale transport.");
            // After aborting the transport for the network-path change, the loop exits, so each
            // WatchdogState aborts at most once.
            s.Session.AbortForNetworkPathChange("controller-peer-silent");
            break;
        }
    }
}
