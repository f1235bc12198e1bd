/*
 * Runs the controlled end of a session. The receive loop handles one message at a time while three
 * background tasks run beside it: the peer watchdog, a once-a-second probe loop and the frame
 * loop. Dispatch sends input to InputInjector, feeds probe echoes and viewer feedback into the
 * adaptive frame transport, and answers file, printing and registration requests. Thumbnails,
 * downloads, registration and printing run without being awaited, so slow work does not hold up
 * input. Fields that those tasks share, such as the selected monitor, the probe flag and the
 * pending cursor shape, are read and written through Volatile, Interlocked or a lock.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using IXVEZA.Input;
using IXVEZA.Networking;

namespace IXVEZA.Remote;

/// <summary>
/// The controlled side of a session: the host whose screen is shared reads the viewer's messages,
/// sends frames and serves files.
/// </summary>
public sealed partial class RemoteSession : IAsyncDisposable
{
    /// <summary>
    /// These texts reach the viewer as the Error of the matching response, so they are what its
    /// user reads when a request is refused.
    /// </summary>
    private const string FileOperationsRefused = "Bu bilgisayarda uzaktan dosya işlemlerine izin verilmiyor.";
    private const string PrintingRefused = "Bu bilgisayarda uzaktan yazdırmaya izin verilmiyor.";

    /// <summary>
    /// Runs the whole controlled session: frames go out from FrameLoopAsync while this loop reads
    /// the viewer's messages. It ends when the viewer disconnects, the stream closes or the session
    /// is aborted, then raises Disconnected and disposes the session.
    /// </summary>
    public async Task RunControlledLoopAsync()
    {
        // Each run gets a fresh transport estimator, built with whether the session goes through a
        // relay.
        _adaptiveFrameTransport = new AdaptiveFrameTransport(UsesRelay);
        // The stop source is linked to the session token, so the watchdog also stops when the
        // session is cancelled. When it fires, it aborts the session as a network-path change with
        // the reason controller-peer-silent.
        var watchdog = new WatchdogState(this, () => AbortForNetworkPathChange("controller-peer-silent"))
        {
            Stop = CancellationTokenSource.CreateLinkedTokenSource(_sessionToken)
        };
        // Counting the start as activity gives the viewer time to send its first message before
        // the watchdog can fire.
        watchdog.NoteActivity();
        Task watchdogTask = RunPeerWatchdogAsync(watchdog);
        // The probe loop uses the watchdog's stop token, so cancelling that source in finally
        // stops both.
        Task probeTask = RunControlledProbeLoopAsync(watchdog.Stop.Token);
        Task frameTask = Task.CompletedTask;
        try
        {
            // The frame loop starts only after this await, so the viewer has the monitor layout
            // before the first frame.
            await SendMonitorLayoutAsync();
            frameTask = Task.Run(FrameLoopAsync);

            while (!_sessionToken.IsCancellationRequested)
            {
                // A null result means the stream ended without an error. A read exception leaves
                // the loop through the outer catch with a receive- reason instead.
                var message = await Protocol.ReadAsync(_stream, _sessionToken, onActivity: watchdog.NoteActivity);
                if (message is null)
                {
                    NoteDisconnectReason("remote-stream-closed");
                    ScreenCaptureService.WriteLog("Controlled receive loop: remote end closed the stream.");
                    break;
                }
                if (message.Type == MessageType.Disconnect)
                {
                    RemoteRequestedDisconnect = true;
                    NoteDisconnectReason("remote-requested");
                    break;
                }
                // Marks that probes are flowing in either direction; Volatile.Write makes the flag
                // visible to the watchdog, which runs on another task.
                if (message.Type is MessageType.FrameTransportProbe or MessageType.FrameTransportProbeAck)
                    Volatile.Write(ref watchdog.ProbeSeen, 1);

                // One message that cannot be carried out (an input the desktop refused, a display
                // change that failed) is logged and does not end the session.
                try { await HandleControlledMessageAsync(message); }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    // Cancellation is excluded from this catch, so it still reaches the outer
                    // handler and ends the loop.
                    ScreenCaptureService.WriteLog($"Controlled message {message.Type} failed: {ex.GetType().Name}: {ex.Message}");
                }
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            // The exception type becomes the disconnect reason; an IOException, for example, gives
            // "receive-IOException".
            NoteDisconnectReason("receive-" + ex.GetType().Name);
            ScreenCaptureService.WriteLog("Controlled receive loop ended: " + ex.GetType().Name + ": " + ex.Message);
        }
        finally
        {
            // Cleanup runs in this order: stop the watchdog and the probe loop, cancel the session
            // so the frame loop ends, and wait for all three. Only then are the stop source
            // disposed, unfinished transfers cleaned up, Disconnected raised and the session
            // disposed.
            watchdog.Stop.Cancel();
            TryCancel();
            // Failures of the three tasks are swallowed, so a faulted watchdog or frame task
            // cannot keep Disconnected from being raised.
            try { await Task.WhenAll(watchdogTask, probeTask, frameTask); } catch { }
            watchdog.Stop.Dispose();
            CleanupIncomingTransfers();
            CleanupIncomingClipboardTransfers();
            Disconnected?.Invoke();
            // The session disposes itself here, so it must not be used once this method returns.
            try { await DisposeAsync(); } catch { }
        }
    }

    /// <summary>
    /// Once a second a probe carries this side's timings to the viewer. Its echo gives the round
    /// trip, and it keeps the viewer answering while an unchanged screen sends no frames, so the
    /// peer watchdog only fires on a viewer that is really gone.
    /// </summary>
    private async Task RunControlledProbeLoopAsync(CancellationToken stop)
    {
        try
        {
            while (!stop.IsCancellationRequested)
            {
                // The delay comes first, so the first probe leaves one second after start.
                // Cancellation during the delay ends the loop through the empty catch.
                await Task.Delay(1000, stop);
                long now = Stopwatch.GetTimestamp();
                Interlocked.Exchange(ref _lastFrameTransportProbeTicks, now);
                // The Stopwatch timestamp comes back unchanged in the viewer's echo, where
                // HandleProbeAck turns it into a round trip. Performance data is attached only
                // when the viewer's hello announced that it supports it.
                await SendAsync(MessageType.FrameTransportProbe, Protocol.Json(new FrameTransportProbeData
                {
                    ProtocolVersion = 2,
                    SenderTimestamp = now,
                    Performance = _remoteSupportsPerformanceDiagnostics ? CreatePerformanceSample() : null
                }));
            }
        }
        catch { }
    }

    private PerformancePeerSample CreatePerformanceSample()
    {
        // The first failing check names the state, tested in the order peer support, runtime,
        // earlier encoder failure, current selection. A viewer with H.264 support on a machine
        // without the runtime therefore reports runtime-unavailable, whatever monitor is selected.
        string h264State = !_remoteSupportsDxgiH264 ? "peer-unavailable"
            : !DxgiH264CaptureEncoder.IsRuntimeAvailable() ? "runtime-unavailable"
            : _dxgiH264Failed ? "encoder-failed"
            : !CanUseDxgiH264ForSelection(Volatile.Read(ref _selectedMonitor)) ? "selection-unavailable"
            : "ready";
#pragma warning disable CS0618
        // Each timing comes from FreshValue(7). A timing that was never measured stays null
        // through the ?. operator.
        return new PerformancePeerSample
        {
            RttMs = _performanceRtt?.FreshValue(7),
            DeliveryAckMs = _performanceDelivery?.FreshValue(7),
#pragma warning restore CS0618
            UzscCaptureEncodeMs = _performanceUzscEncode?.FreshValue(7),
            H264CaptureEncodeMs = _performanceH264Encode?.FreshValue(7),
            H264CaptureMs = _performanceH264Capture?.FreshValue(7),
            H264ConvertMs = _performanceH264Convert?.FreshValue(7),
            H264TransformMs = _performanceH264Transform?.FreshValue(7),
            H264CaptureFallback = _performanceH264CaptureFallback,
            ImageWriteMs = _performanceSend?.FreshValue(7),
            AckWaitMs = _performanceAckWait?.FreshValue(7),
            H264Negotiated = _remoteSupportsDxgiH264,
            H264LastError = _dxgiH264LastError,
            H264Path = _dxgiH264ActivePath,
            H264State = h264State
        };
    }

    private async Task HandleControlledMessageAsync(ProtocolMessage message)
    {
        // With file operations off, every listed request is answered with a refusal and never
        // reaches its handler below.
        if (!AllowRemoteFileOperations && message.Type is MessageType.FileListRequest or MessageType.FileThumbnailRequest
                or MessageType.FilePropertiesRequest or MessageType.FileCreateRequest or MessageType.FileOperationRequest
                or MessageType.FileSendTargetsRequest or MessageType.FileDownloadRequest or MessageType.FileTransferStart)
        {
            await RefuseFileRequestAsync(message);
            return;
        }

        switch (message.Type)
        {
            case MessageType.FrameTransportHello:
                // A hello that does not parse leaves every capability flag as it was.
                var hello = Protocol.FromJson<FrameTransportHelloData>(message.Payload);
                if (hello is null) break;
                _remoteFrameTransportProtocolVersion = hello.ProtocolVersion;
                _remoteSupportsAppliedFrameAck = hello.SupportsAppliedFrameAck;
                _remoteSupportsWindowDragPreview = hello.SupportsWindowDragPreview;
                _remoteSupportsPerformanceDiagnostics = hello.SupportsPerformanceDiagnostics;
                _remoteSupportsAdaptiveHybrid = hello.SupportsAdaptiveHybrid;
                _remoteSupportsDxgiH264 = hello.SupportsDxgiH264;
                _remoteSupportsUzsc = hello.SupportsUzsc;
                _peerSupportsSystemAudio = hello.SupportsSystemAudio;
                ScreenCaptureService.WriteLog(
                    $"Viewer hello: version={hello.ProtocolVersion}, appliedAck={hello.SupportsAppliedFrameAck}, " +
                    $"hybrid={hello.SupportsAdaptiveHybrid}, h264={hello.SupportsDxgiH264}, uzsc={hello.SupportsUzsc}.");
                break;
            case MessageType.FrameTransportProbe:
                // The viewer's probe is echoed byte for byte, so the viewer measures the round
                // trip against its own timestamp.
                await SendAsync(MessageType.FrameTransportProbeAck, message.Payload);
                break;
            case MessageType.FrameTransportProbeAck:
                HandleProbeAck(message.Payload);
                break;
            case MessageType.FrameTransportFeedback:
                HandleFrameFeedback(Protocol.FromJson<FrameTransportFeedbackData>(message.Payload));
                break;
            case MessageType.MouseMove:
                var move = Protocol.FromJson<MouseMoveData>(message.Payload);
                if (move is null) break;
                // Positions are applied to the monitor selected when the move arrives. The
                // selection is read with Volatile because other tasks read it as well.
                InputInjector.MouseMove(move.X, move.Y, Volatile.Read(ref _selectedMonitor));
                // After every injected event, NoteRemoteInput tells the transport about the
                // interaction and refreshes the cursor shape the viewer mirrors.
                NoteRemoteInput();
                break;
            case MessageType.MouseButton:
                var button = Protocol.FromJson<MouseButtonData>(message.Payload);
                if (button is null) break;
                if (string.Equals(button.Button, "Left", StringComparison.OrdinalIgnoreCase))
                {
                    // Each press of the left button starts a new gesture for the drag preview.
                    if (button.Down && !_remoteLeftDown) Interlocked.Increment(ref _remoteLeftGesture);
                    // Tracking the held state means that a repeated down without an up is not a
                    // new gesture; the sequence down, down, up, down counts two gestures.
                    _remoteLeftDown = button.Down;
                }
                // Button names other than Right and Middle press the left button in InputInjector.
                InputInjector.MouseButton(button.Button, button.Down);
                NoteRemoteInput();
                break;
            case MessageType.MouseWheel:
                var wheel = Protocol.FromJson<MouseWheelData>(message.Payload);
                if (wheel is null) break;
                InputInjector.MouseWheel(wheel.Delta);
                NoteRemoteInput();
                break;
            case MessageType.KeyEvent:
                var key = Protocol.FromJson<KeyEventData>(message.Payload);
                if (key is null) break;
                InputInjector.KeyEvent(key.VirtualKey, key.Down);
                NoteRemoteInput();
                break;
            case MessageType.DisplaySettings:
                var settings = Protocol.FromJson<DisplaySettingsData>(message.Payload);
                if (settings is not null) await ApplyDisplaySettingsAsync(settings);
                break;
            case MessageType.SelectMonitor:
                var selection = Protocol.FromJson<SelectMonitorData>(message.Payload);
                if (selection is null) break;
                // The new selection is published first, then the encoders and the adaptive
                // transport are reset, and the layout is sent again so the viewer learns which
                // monitor is now captured.
                Volatile.Write(ref _selectedMonitor, selection.MonitorIndex);
                RequestEncoderReset();
                _adaptiveFrameTransport?.Reset();
                await SendMonitorLayoutAsync();
                break;
            case MessageType.FileListRequest:
                await SendDirectoryListAsync(Protocol.FromJson<FileListRequestData>(message.Payload)?.Path);
                break;
            case MessageType.FileThumbnailRequest:
                var thumbnail = Protocol.FromJson<FileThumbnailRequestData>(message.Payload);
                // Not awaited: thumbnails take their own two-slot gate and must not hold up input.
                if (thumbnail is not null) _ = SendThumbnailResponseAsync(thumbnail);
                break;
            case MessageType.FilePropertiesRequest:
                var properties = Protocol.FromJson<FilePropertiesRequestData>(message.Payload);
                if (properties is not null) await SendFilePropertiesResponseAsync(properties);
                break;
            case MessageType.FileCreateRequest:
                var create = Protocol.FromJson<FileCreateRequestData>(message.Payload);
                if (create is not null) await SendFileCreateResponseAsync(create);
                break;
            case MessageType.FileOperationRequest:
                var operation = Protocol.FromJson<FileOperationRequestData>(message.Payload);
                if (operation is not null) await SendFileOperationResponseAsync(operation);
                break;
            case MessageType.FileSendTargetsRequest:
                var targets = Protocol.FromJson<FileSendTargetsRequestData>(message.Payload);
                if (targets is not null) await SendFileSendTargetsResponseAsync(targets);
                break;
            case MessageType.FileTransferStart:
                var upload = Protocol.FromJson<FileTransferStartData>(message.Payload);
                // Only uploads start here; a start marked with any other direction is ignored.
                if (upload is not null && string.Equals(upload.Direction, "upload", StringComparison.OrdinalIgnoreCase))
                    await StartIncomingUploadAsync(upload);
                break;
            case MessageType.FileDownloadRequest:
                var download = Protocol.FromJson<FileDownloadRequestData>(message.Payload);
                // Not awaited: the sender waits for the viewer's decision, which this loop reads.
                if (download is not null) _ = SendRequestedDownloadAsync(download);
                break;
            case MessageType.SystemAudioRequest:
                await _systemAudio.HandleRequestAsync(message.Payload);
                break;
            case MessageType.DeviceRegistrationRequest:
                var registration = Protocol.FromJson<DeviceRegistrationRequestData>(message.Payload);
                // Not awaited: the owner answers a dialog meanwhile.
                if (registration is not null) _ = AnswerDeviceRegistrationAsync(registration);
                break;
            case MessageType.DirectTelemetrySession:
                // The payload is handed on as UTF-8 text without being parsed.
                DirectTelemetrySessionReceived?.Invoke(Encoding.UTF8.GetString(message.Payload));
                break;
            case MessageType.RemotePrinterQueryRequest:
                var printerQuery = Protocol.FromJson<RemotePrinterQueryData>(message.Payload);
                // Printer queries and print jobs are not awaited either, so a slow printer does
                // not hold up input; each one reports its own errors in its response.
                if (printerQuery is not null) _ = AnswerPrinterQueryAsync(printerQuery);
                break;
            case MessageType.RemotePrintJobRequest:
                var printJob = Protocol.FromJson<RemotePrintJobRequestData>(message.Payload);
                if (printJob is not null) _ = AnswerPrintJobAsync(printJob);
                break;
            default:
                // Transfer chunks, decisions and errors, chat and clipboard are the same on both sides.
                await HandleMessageAsync(message);
                break;
        }
    }

    /// <summary>
    /// A frame's ack completes its waiter in FrameLoopAsync and measures delivery from the bytes
    /// sent. Any other echo is one of the periodic probes and
    /// measures the round trip.
    /// </summary>
    private void HandleProbeAck(byte[] payload)
    {
        var ack = Protocol.FromJson<FrameTransportProbeData>(payload);
        // A zero timestamp cannot identify a probe, so such echoes are ignored.
        if (ack is null || ack.SenderTimestamp == 0) return;
        // Valid because the echoed value came from this process's Stopwatch, so elapsed runs from
        // the original send until now.
        TimeSpan elapsed = Stopwatch.GetElapsedTime(ack.SenderTimestamp);
        // Removing the entry completes each frame's waiter only once. A second echo with the same
        // timestamp finds no entry and is counted as a round-trip sample instead.
        if (_frameAcks.TryRemove(ack.SenderTimestamp, out var frame))
        {
            frame.Source.TrySetResult(true);
            _adaptiveFrameTransport?.ObserveDelivery(frame.FrameBytes, elapsed, frame.RequiresDecode);
            _performanceDelivery = new TimedPerformanceValue(elapsed.TotalMilliseconds);
        }
        else
        {
            _adaptiveFrameTransport?.ObserveRtt(elapsed);
            _performanceRtt = new TimedPerformanceValue(elapsed.TotalMilliseconds);
        }
    }

    private void HandleFrameFeedback(FrameTransportFeedbackData? feedback)
    {
        // A null feedback or an unknown kind changes nothing, but it is still logged below.
        switch (feedback?.Kind)
        {
            case "hybrid-keyframe":
                _adaptiveFrameTransport?.ResetReference();
                break;
            case "uzsc-keyframe":
                RequestEncoderReset(h264: false, uzsc: true);
                break;
            case "h264-restart":
                // Only a flag is raised here; the code that reads _h264StreamRestartRequested
                // performs the restart.
                Interlocked.Exchange(ref _h264StreamRestartRequested, 1);
                break;
            case "h264-decode-failure":
                // The viewer cannot decode H.264, so it stays off for this session.
                _dxgiH264RemoteDisabled = true;
                _dxgiH264Failed = true;
                _dxgiH264FailureReason = feedback.Reason ?? "";
                _adaptiveFrameTransport?.ReportH264Failure();
                RequestEncoderReset(h264: true, uzsc: false);
                break;
        }
        ScreenCaptureService.WriteLog($"Viewer frame feedback: {feedback?.Kind} {feedback?.Reason}");
    }

    private void NoteRemoteInput()
    {
        _adaptiveFrameTransport?.NoteInteraction();
        string shape = InputInjector.GetCursorShape();
        lock (_cursorSendGate)
        {
            // If the shape equals the last one sent and none is pending, there is nothing to do.
            // Otherwise the newest shape replaces any pending one, and the running flag keeps the
            // sender tasks to one at a time.
            if (shape == _lastCursorShapeSent && _pendingCursorShape is null) return;
            _pendingCursorShape = shape;
            if (_cursorSenderRunning) return;
            _cursorSenderRunning = true;
        }
        // Not awaited, so input handling never waits for the cursor message to go out.
        _ = SendPendingCursorShapesAsync();
    }

    /// <summary>
    /// Sends the newest cursor shape while it differs from the last one sent; shapes that change
    /// again before they go out are skipped.
    /// </summary>
    private async Task SendPendingCursorShapesAsync()
    {
        while (true)
        {
            string shape;
            lock (_cursorSendGate)
            {
                // Example: with SizeWE being sent, SizeNS and then SizeWE arrive, so pending ends
                // as SizeWE, which equals the last sent; SizeNS is skipped and the sender stops.
                if (_pendingCursorShape is null || _pendingCursorShape == _lastCursorShapeSent)
                {
                    _pendingCursorShape = null;
                    _cursorSenderRunning = false;
                    return;
                }
                shape = _pendingCursorShape;
                _pendingCursorShape = null;
                // Updated inside the lock before the send, so NoteRemoteInput compares against the
                // shape in flight.
                _lastCursorShapeSent = shape;
            }
            try { await SendAsync(MessageType.CursorShape, Protocol.Json(new CursorShapeData { Shape = shape })); }
            catch
            {
                // A failed send stops the sender; the next input that brings a different shape
                // starts a new one.
                lock (_cursorSendGate) _cursorSenderRunning = false;
                return;
            }
        }
    }

    /// <summary>
    /// Every refusal reaches the waiter the request left on the viewer: the matching response with
    /// an error, or a transfer error.
    /// </summary>
    private Task RefuseFileRequestAsync(ProtocolMessage message)
    {
        // The payload is read with the transfer-error shape only to recover RequestId and
        // TransferId, whichever it carries. A payload that does not parse yields empty ids.
        var ids = Protocol.FromJson<FileTransferErrorData>(message.Payload) ?? new FileTransferErrorData();
        string requestId = ids.RequestId ?? "";
        // List requests, download requests and upload starts have no dedicated response here, so
        // they fall to the last arm and are refused as a transfer error.
        return message.Type switch
        {
            MessageType.FileThumbnailRequest => SendAsync(MessageType.FileThumbnailResponse,
                Protocol.Json(new FileThumbnailResponseData { RequestId = requestId, Error = FileOperationsRefused })),
            MessageType.FilePropertiesRequest => SendAsync(MessageType.FilePropertiesResponse,
                Protocol.Json(new FilePropertiesData { RequestId = requestId, Error = FileOperationsRefused })),
            MessageType.FileCreateRequest => SendAsync(MessageType.FileCreateResponse,
                Protocol.Json(new FileCreateResponseData { RequestId = requestId, Error = FileOperationsRefused })),
            MessageType.FileOperationRequest => SendAsync(MessageType.FileOperationResponse,
                Protocol.Json(new FileOperationResponseData { RequestId = requestId, Error = FileOperationsRefused })),
            MessageType.FileSendTargetsRequest => SendAsync(MessageType.FileSendTargetsResponse,
                Protocol.Json(new FileSendTargetsResponseData { RequestId = requestId, Error = FileOperationsRefused })),
            _ => TrySendFileErrorAsync(ids.TransferId, FileOperationsRefused, ids.RequestId)
        };
    }

    /// <summary>
    /// Answers a viewer's download request with the file, or a folder packed as a zip, under the
    /// request's id.
    /// </summary>
    private async Task SendRequestedDownloadAsync(FileDownloadRequestData request)
    {
        string? archive = null;
        try
        {
            string path = ResolveRemotePath(request.Path);
            // The folder case is tested first. The zip is a temporary file that the finally
            // deletes whether the send succeeds or fails.
            bool isDirectory = Directory.Exists(path);
            if (!isDirectory && !File.Exists(path))
                throw new FileNotFoundException("Dosya veya klasör bulunamadı.", path);
            if (isDirectory)
                archive = await FileTransferPackageService.CreateDirectoryArchiveAsync(path, _sessionToken);
            // Length comes from the file actually sent, which is the archive for a folder, while
            // FileName keeps the folder's own name. A new transfer id is paired with the request's
            // id.
            await SendFileContentAsync(archive ?? path, new FileTransferStartData
            {
                TransferId = NewRequestId(),
                RequestId = request.RequestId,
                FileName = isDirectory ? new DirectoryInfo(path).Name : Path.GetFileName(path),
                Length = new FileInfo(archive ?? path).Length,
                IsDirectory = isDirectory,
                Direction = "download"
            });
        }
        catch (Exception ex)
        {
            // No transfer id is sent, only the request id, so the viewer matches the error to the
            // request it made.
            await TrySendFileErrorAsync(null, ex.Message, request.RequestId);
        }
        finally
        {
            FileTransferPackageService.TryDelete(archive);
        }
    }

    /// <summary>
    /// One registration at a time; the owner's answer goes back under the request's id.
    /// </summary>
    private async Task AnswerDeviceRegistrationAsync(DeviceRegistrationRequestData request)
    {
        DeviceRegistrationResponseData response;
        // Interlocked.Exchange claims the single slot atomically. A second request that arrives
        // while the first is being answered gets busy at once and leaves the flag alone, since
        // only the request that set it clears it.
        if (Interlocked.Exchange(ref _ownerRegistrationInProgress, 1) != 0)
        {
            response = new DeviceRegistrationResponseData { Approved = false, Message = "busy" };
        }
        else
        {
            try
            {
                // With no handler subscribed, the answer is unavailable. A handler that throws has
                // its exception message sent as the refusal.
                response = DeviceRegistrationRequested is { } handler
                    ? await handler(request)
                    : new DeviceRegistrationResponseData { Approved = false, Message = "unavailable" };
            }
            catch (Exception ex)
            {
                response = new DeviceRegistrationResponseData { Approved = false, Message = ex.Message };
            }
            finally
            {
                Volatile.Write(ref _ownerRegistrationInProgress, 0);
            }
        }
        // Every path, busy included, sets the request id before sending. A failed send is
        // swallowed because nothing awaits this task.
        response.RequestId = request.RequestId;
        try { await SendAsync(MessageType.DeviceRegistrationResponse, Protocol.Json(response)); } catch { }
    }

    private async Task AnswerPrinterQueryAsync(RemotePrinterQueryData request)
    {
        var response = new RemotePrinterListData { RequestId = request.RequestId };
        try
        {
            // The refusal is thrown so it takes the same path as a printing failure, and its
            // message becomes the response's Error.
            if (!AllowRemotePrinting) throw new UnauthorizedAccessException(PrintingRefused);
            // Listing runs on the thread pool; the session token can only stop it before it
            // starts.
            response.Printers = await Task.Run(RemotePrintingService.ListPrinters, _sessionToken);
        }
        catch (Exception ex) { response.Error = ex.Message; }
        try { await SendAsync(MessageType.RemotePrinterQueryResponse, Protocol.Json(response)); } catch { }
    }

    private async Task AnswerPrintJobAsync(RemotePrintJobRequestData request)
    {
        var response = new RemotePrintJobResponseData { RequestId = request.RequestId };
        try
        {
            if (!AllowRemotePrinting) throw new UnauthorizedAccessException(PrintingRefused);
            response.JobId = await RemotePrintingService.PrintBytesAsync(request.Document, request.DocumentName,
                request.PrinterName, request.Copies, request.Color, request.Duplex, _sessionToken);
            // Success is set only after the job call returns, so an exception leaves it unset and
            // fills Error instead.
            response.Success = true;
        }
        catch (Exception ex) { response.Error = ex.Message; }
        try { await SendAsync(MessageType.RemotePrintJobResponse, Protocol.Json(response)); } catch { }
    }
}
