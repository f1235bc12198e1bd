/*
 * Runs the controller side of a remote session: it announces the controller's frame transport
 * capabilities, then reads protocol messages from the stream and passes each one to
 * HandleMessageAsync until the stream closes, the peer disconnects, the session is cancelled or an
 * error occurs. A background watchdog shares the last-activity timestamp with the reader and sends
 * one transport probe if the link goes quiet. On exit, the loop stops the watchdog, clears pending
 * incoming transfers, raises Disconnected and disposes the session.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Interop;
using IXVEZA.Networking;
using IXVEZA.ScreenCodec;

namespace IXVEZA.Remote;

public sealed partial class RemoteSession : IAsyncDisposable
{
    public async Task RunControllerReceiveLoopAsync()
    {
        // Activity is tracked with the monotonic Stopwatch timestamp so that
        // system clock adjustments do not affect it.
        long lastActivity = Stopwatch.GetTimestamp();
        // This is set to 1 once a probe is sent or one arrives from the peer, so the watchdog
        // sends at most one probe per loop run.
        int peerProbeSeen = 0;
        // Linked to the session token so the watchdog ends on session cancellation, and also when
        // the finally block cancels it.
        using var watchdogStop = CancellationTokenSource.CreateLinkedTokenSource(_sessionToken);
        var watchdog = Task.Run(async () =>
        {
            try
            {
                while (!watchdogStop.IsCancellationRequested)
                {
                    if (peerProbeSeen == 0)
                    {
                        long now = Stopwatch.GetTimestamp();
                        // Stopwatch.Frequency is ticks per second, so the threshold is two
                        // seconds. For example, at 10,000,000 ticks per second, more than
                        // 20,000,000 ticks without activity triggers the probe.
                        if (now - Interlocked.Read(ref lastActivity) > Stopwatch.Frequency * 2)
                        {
                            Volatile.Write(ref peerProbeSeen, 1);
                            // The send is not awaited, so a failed probe does not stop the
                            // watchdog.
                            _ = SendAsync(MessageType.FrameTransportProbe,
                                Protocol.Json(new FrameTransportProbeData { ProtocolVersion = 1 }));
                        }
                    }
                    await Task.Delay(TimeSpan.FromSeconds(1), watchdogStop.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException) { }
            catch { }
        });

        try
        {
            // The frame transport hello is sent from the receive loop.
            try
            {
                // Completing _controllerHelloSent with false on failure keeps anything waiting on
                // the hello from waiting forever.
                await SendAsync(MessageType.FrameTransportHello, Protocol.Json(new FrameTransportHelloData
                {
                    ProtocolVersion = 2,
                    SupportsAppliedFrameAck = AppliedFrameBarrier is not null,
                    SupportsWindowDragPreview = WindowDragPreviewReceived is not null,
                    SupportsPerformanceDiagnostics = true,
                    SupportsLegacyJpeg = true,
                    SupportsAdaptiveHybrid = true,
                    SupportsDxgiH264 = DxgiH264Decoder.IsRuntimeAvailable(),
                    SupportsUzsc = true,
                    SupportsSystemAudio = true,
                    PreferredMode = "Auto"
                }));
                _controllerHelloSent.TrySetResult(true);
            }
            catch
            {
                _controllerHelloSent.TrySetResult(false);
            }

            while (!_sessionToken.IsCancellationRequested)
            {
                var message = await Protocol.ReadAsync(_stream, _sessionToken,
                    onActivity: () =>
                    {
                        // Activity is refreshed while a message is still being read, so a slow
                        // large message does not look like silence to the watchdog.
                        Interlocked.Exchange(ref lastActivity, Stopwatch.GetTimestamp());
                    });
                if (message is null)
                {
                    NoteDisconnectReason("remote-stream-closed");
                    ScreenCaptureService.WriteLog("Controller receive loop: remote end closed the stream.");
                    break;
                }

                Interlocked.Exchange(ref lastActivity, Stopwatch.GetTimestamp());
                if (message.Type == MessageType.FrameTransportProbe)
                {
                    Volatile.Write(ref peerProbeSeen, 1);
                }
                // Disconnect ends the loop before HandleMessageAsync and marks the disconnect as
                // remote-requested.
                if (message.Type == MessageType.Disconnect)
                {
                    RemoteRequestedDisconnect = true;
                    NoteDisconnectReason("remote-requested");
                    break;
                }

                await HandleMessageAsync(message);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            NoteDisconnectReason("receive-" + ex.GetType().Name);
            ScreenCaptureService.WriteLog("Controller receive loop ended: " + ex.GetType().Name + ": " + ex.Message);
        }
        finally
        {
            // The watchdog is stopped and awaited first, so no probe is sent while the session is
            // being torn down.
            watchdogStop.Cancel();
            try { await watchdog; } catch { }
            // An abnormal disconnect skips the Disconnect handler that normally
            // cleans up transfers, so pending transfers are cleaned up here.
            CleanupIncomingTransfers();
            CleanupIncomingClipboardTransfers();
            Disconnected?.Invoke();
            try { await DisposeAsync(); } catch { }
        }
    }
}
