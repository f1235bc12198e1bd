/*
 * Handles four jobs for the main window: reacting to network-path changes, custom resize and
 * caption hit testing, two-way clipboard sharing, and the controller's connection sequence.
 * Network events are debounced into a signature comparison that may reset the signaling transport
 * or abort a relay session. Clipboard updates from the window hook push files, an image or text to
 * the active session. Remote clipboard data is written back inside a 1.5-second suppression window
 * so it is not echoed. Connection attempts go direct, then IPv6, then relay, and every outcome
 * ends in FinishControllerConnectionAsync or a dialog; its Disconnected handler later chooses
 * between recovery and ending the session UI.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using IXVEZA.Models;
using IXVEZA.Networking;
using IXVEZA.Remote;
using IXVEZA.Services;
namespace IXVEZA;

public partial class MainWindow
{
    /// <summary>
    /// Records which files a remote clipboard copy placed on this computer. Logging never throws.
    /// </summary>
    private static void AppendClipboardReceiveLog(IReadOnlyList<string> paths)
    {
        // One line is appended per call: a local timestamp with offset, the file count, then each
        // path passed through SafeTrace and joined with " ; ".
        var logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "diagnostics", "clipboard-receive.log");
        LogFileService.AppendLine(logPath, $"{DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss.fff zzz} | files={paths.Count} | {string.Join(" ; ", paths.Select(SafeTrace))}");
    }

    /// <summary>
    /// Debounces network-path events: each call cancels the previous pending evaluation, waits
    /// NetworkPathDebounceMilliseconds, then compares a freshly built path signature on the
    /// dispatcher.
    /// </summary>
    private void QueueNetworkPathReevaluation()
    {
        // The session and signature are captured when the event fires, so later checks can tell
        // whether the session was replaced during the wait.
        var sessionAtEvent = _session;
        var previousSignature = _networkPathSignature;
        var newCts = new CancellationTokenSource();
        // The atomic swap means only the newest evaluation survives; the displaced source is
        // cancelled and disposed, which ends its pending delay.
        var previousCts = Interlocked.Exchange(ref _networkPathChangeCts, newCts);
        try { previousCts?.Cancel(); } catch { }
        try { previousCts?.Dispose(); } catch { }

        _ = Task.Run(async () =>
        {
            try
            {
                // A superseding call cancels this delay, and the resulting
                // OperationCanceledException is swallowed below.
                await Task.Delay(NetworkPathDebounceMilliseconds, newCts.Token);
                var currentSignature = BuildActiveNetworkPathSignature();
                await Dispatcher.InvokeAsync(() =>
                {
                    // Cancellation is checked again because a newer call may arrive while this
                    // callback waits for the dispatcher.
                    if (newCts.IsCancellationRequested) return;
                    var oldSignature = _networkPathSignature;
                    _networkPathSignature = currentSignature;
                    // A blank stored signature falls back to the one captured at event time.
                    // Example: stored "", captured "A", current "A" gives no change; stored "A",
                    // current "B" gives a change.
                    var changed = !string.Equals(string.IsNullOrWhiteSpace(oldSignature) ? previousSignature : oldSignature, currentSignature, StringComparison.Ordinal);
                    // With no session but a controller recovery running, the transport is reset,
                    // and a non-direct recovery attempt is cancelled so it can retry over the new
                    // path; a direct attempt is left running.
                    if (changed && sessionAtEvent == null && Volatile.Read(ref _controllerRecoveryBusy) != 0)
                    {
                        try { _signaling?.ResetNetworkTransport(); } catch { }
                        if (!_controllerRecoveryAttemptIsDirect)
                        {
                            try { _controllerRecoveryAttemptCts?.Cancel(); } catch { }
                        }
                        return;
                    }
                    // Nothing happens if the path is unchanged, there was no session, the session
                    // was replaced, recovery is suppressed or the remote side asked to disconnect.
                    if (!changed || sessionAtEvent == null || !ReferenceEquals(_session, sessionAtEvent) || _suppressAutomaticRecovery || sessionAtEvent.RemoteRequestedDisconnect) return;
                    // Direct sessions are not aborted on a path change; only the signaling
                    // transport is reset.
                    if (!sessionAtEvent.UsesRelay)
                    {
                        try { _signaling?.ResetNetworkTransport(); } catch { }
                        ScreenCaptureService.WriteLog("Network signature changed; keeping Direct session until transport failure.");
                        return;
                    }
                    // At most one relay abort per NetworkPathRecoveryCooldownSeconds; the
                    // timestamp is stored before the abort so a burst of events triggers it once.
                    if ((DateTime.UtcNow - _lastNetworkPathRecoveryUtc).TotalSeconds < NetworkPathRecoveryCooldownSeconds) return;
                    _lastNetworkPathRecoveryUtc = DateTime.UtcNow;
                    try { _signaling?.ResetNetworkTransport(); } catch { }
                    // Reconnecting state is shown in all three places before the session is
                    // aborted with the "network-path-changed" reason.
                    SetRecoveringRouteState();
                    _remoteSessionWindow?.ShowReconnecting(1);
                    _activeSessionIndicatorWindow?.SetReconnecting(true);
                    sessionAtEvent.AbortForNetworkPathChange("network-path-changed");
                });
            }
            catch (OperationCanceledException) { }
            finally { if (ReferenceEquals(_networkPathChangeCts, newCts)) _networkPathChangeCts = null; newCts.Dispose(); }
        });
    }
    /// <summary>
    /// Each cleanup block has its own try, so a failure while detaching network events cannot keep
    /// the clipboard listener and both window hooks from being removed.
    /// </summary>
    private void MainWindow_Closed(object? sender, EventArgs e)
    {
        try
        {
            NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
            NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
            // Cancelling stops a pending debounced evaluation from running against a closed
            // window.
            try { _networkPathChangeCts?.Cancel(); } catch { }
            try { _networkPathChangeCts?.Dispose(); } catch { }
            _networkPathChangeCts = null;
        }
        catch { }
        try
        {
            if (_clipboardHwndSource != null)
            {
                RemoveClipboardFormatListener(_clipboardHwndSource.Handle);
                _clipboardHwndSource.RemoveHook(ClipboardWindowProc);
                _clipboardHwndSource.RemoveHook(MainWindowHitTestProc);
            }
        }
        catch { }
        _clipboardHwndSource = null;
    }
    /// <summary>
    /// Handles WM_NCHITTEST only; returning zero with handled left false lets default processing
    /// run when the window is maximized or work-area maximized.
    /// </summary>
    private IntPtr MainWindowHitTestProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg != WmNcHitTest || WindowState == WindowState.Maximized || _workspaceWorkAreaMaximized) return IntPtr.Zero;
        // lParam packs screen coordinates as signed 16-bit values, x in the low word and y in the
        // high word.
        var raw = lParam.ToInt64();
        // The short cast keeps negative coordinates on monitors left of or above the primary one;
        // a low word of 0xFFF6 becomes -10.
        var screenX = unchecked((short)(raw & 0xffff));
        var screenY = unchecked((short)((raw >> 16) & 0xffff));
        Point point;
        // PointFromScreen can throw when the window has no presentation source; default handling
        // is used then.
        try { point = PointFromScreen(new Point(screenX, screenY)); }
        catch { return IntPtr.Zero; }
        // Points outside the window's bounds are left to default processing.
        if (point.X < 0 || point.X > ActualWidth || point.Y < 0 || point.Y > ActualHeight) return IntPtr.Zero;

        if (_customWorkspaceResizeEnabled)
        {
            // Each edge flag is true within NativeResizeBorder of that side; corners are tested
            // first, so a point near two edges resizes diagonally.
            bool left = point.X <= NativeResizeBorder, right = point.X >= ActualWidth - NativeResizeBorder, top = point.Y <= NativeResizeBorder, bottom = point.Y >= ActualHeight - NativeResizeBorder;
            int hit =
                top && left ? HtTopLeft :
                top && right ? HtTopRight :
                bottom && left ? HtBottomLeft :
                bottom && right ? HtBottomRight :
                left ? HtLeft : right ? HtRight : top ? HtTop : bottom ? HtBottom : 0;
            // A zero hit means no edge matched, and the caption check below runs.
            if (hit != 0) { handled = true; return new IntPtr(hit); }
        }

        // Below the caption band the window behaves as a normal client area.
        if (point.Y > NativeCaptionHeight) return IntPtr.Zero;
        DependencyObject? visual = null;
        try { visual = InputHitTest(point) as DependencyObject; }
        catch { }
        // Interactive controls in the caption band stay clickable as client area; any other point
        // there returns HtCaption, so dragging moves the window.
        if (IsInteractiveMainWindowHitTarget(visual)) { handled = true; return new IntPtr(HtClient); }
        handled = true;
        return new IntPtr(HtCaption);
    }
    /// <summary>
    /// Walks upward from the hit element through visual parents, falling back to logical parents
    /// when there is no visual one. Returns true if the element or any ancestor is a button,
    /// selector, text box, password box, scroll bar or slider.
    /// </summary>
    private static bool IsInteractiveMainWindowHitTarget(DependencyObject? target)
    {
        var cursor = target;
        while (cursor != null)
        {
            if (cursor is System.Windows.Controls.Primitives.ButtonBase || cursor is System.Windows.Controls.Primitives.Selector || cursor is System.Windows.Controls.Primitives.TextBoxBase || cursor is System.Windows.Controls.PasswordBox || cursor is System.Windows.Controls.Primitives.ScrollBar || cursor is System.Windows.Controls.Slider) return true;
            DependencyObject? parent = null;
            try { parent = System.Windows.Media.VisualTreeHelper.GetParent(cursor); }
            catch { }
            if (parent == null)
            {
                try { parent = System.Windows.LogicalTreeHelper.GetParent(cursor); }
                catch { }
            }
            cursor = parent;
        }
        return false;
    }
    /// <summary>
    /// WM_CLIPBOARDUPDATE starts a fire-and-forget sync only with an active session and after any
    /// suppression window; the message is never marked handled.
    /// </summary>
    private IntPtr ClipboardWindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
{
    if (msg == WmClipboardUpdate && _session != null && DateTime.UtcNow >= _suppressClipboardUntilUtc)
    {
        _ = SyncLocalClipboardToRemoteAsync();
    }
    return IntPtr.Zero;
}

/// <summary>
/// Sends the local clipboard to the remote side in priority order: existing files or folders, then
/// an image, then Unicode text; only the first kind found is sent.
/// </summary>
private async Task SyncLocalClipboardToRemoteAsync()
{
    if (_session == null)
    {
        return;
    }
    // Updates that arrive while a sync is running are dropped, not queued.
    if (Interlocked.Exchange(ref _clipboardSyncBusy, 1) != 0)
    {
        return;
    }
    try
    {
        // After the pause the session and suppression window are checked again, since either may
        // have changed meanwhile.
        await Task.Delay(90);
        if (_session == null)
        {
            return;
        }
        if (DateTime.UtcNow < _suppressClipboardUntilUtc)
        {
            return;
        }
        if (Clipboard.ContainsFileDropList())
        {
            // Only paths that still exist are sent; if none remain, the image and text checks
            // still run.
            var files = Clipboard.GetFileDropList().Cast<string>().Where((string x) => File.Exists(x) || Directory.Exists(x)).ToList();
            if (files.Count > 0)
            {
                await _session.SendClipboardFilesAsync(files);
                return;
            }
        }
        if (Clipboard.ContainsImage())
        {
            var image = Clipboard.GetImage();
            if (image != null)
            {
                // The image is re-encoded as PNG, the format the receiving side decodes in
                // ApplyRemoteClipboardBinaryAsync.
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(image));
                using var stream = new MemoryStream();
                encoder.Save(stream);
                await _session.SendClipboardImageAsync(stream.ToArray());
                return;
            }
        }
        if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
        {
            var text = Clipboard.GetText(TextDataFormat.UnicodeText);
            await _session.SendClipboardTextAsync(text);
        }
    }
    catch
    {
    }
    finally
    {
        // The busy flag is cleared even after a swallowed failure, so the next clipboard update
        // can sync.
        Interlocked.Exchange(ref _clipboardSyncBusy, 0);
    }
}

/// <summary>
/// The suppression window is set before writing, so the WM_CLIPBOARDUPDATE caused by this write is
/// not sent back; null text is written as an empty string.
/// </summary>
private async Task ApplyRemoteClipboardTextAsync(string? text)
{
    _suppressClipboardUntilUtc = DateTime.UtcNow.AddSeconds(1.5);
    await SetClipboardWithRetryAsync(delegate
    {
        Clipboard.SetText(text ?? string.Empty, TextDataFormat.UnicodeText);
    });
}

/// <summary>
/// Applies an "image" or "files" payload from a temporary file; the temporary file is deleted after
/// use in both branches and in the catch.
/// </summary>
private async Task ApplyRemoteClipboardBinaryAsync(ClipboardBinaryReceivedData data)
{
    try
    {
        if (string.Equals(data.Kind, "image", StringComparison.OrdinalIgnoreCase))
        {
            // The file is read off the UI thread; decoding and the clipboard write happen on the
            // dispatcher.
            byte[] bytes = await File.ReadAllBytesAsync(data.TempPath);
            await Dispatcher.InvokeAsync(async () =>
            {
                _suppressClipboardUntilUtc = DateTime.UtcNow.AddSeconds(1.5);
                using var stream = new MemoryStream(bytes, writable: false);
                // OnLoad decodes the whole stream before the using block disposes it; only the
                // first frame is used, and freezing makes it immutable.
                var decoder = new PngBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                var bitmap = decoder.Frames[0];
                if (bitmap.CanFreeze)
                {
                    bitmap.Freeze();
                }
                await SetClipboardWithRetryAsync(delegate
                {
                    Clipboard.SetImage(bitmap);
                });
            });
            ClipboardPackageService.TryDelete(data.TempPath);
            return;
        }
        if (string.Equals(data.Kind, "files", StringComparison.OrdinalIgnoreCase))
        {
            // The archive is deleted right after extraction; an empty extraction leaves the
            // clipboard untouched.
            var extracted = await ClipboardPackageService.ExtractArchiveAsync(data.TempPath, data.TopLevelNames, CancellationToken.None);
            ClipboardPackageService.TryDelete(data.TempPath);
            if (extracted.Count == 0)
            {
                return;
            }
            await Dispatcher.InvokeAsync(async () =>
            {
                _suppressClipboardUntilUtc = DateTime.UtcNow.AddSeconds(1.5);
                AppendClipboardReceiveLog(extracted);
                await SetClipboardWithRetryAsync(delegate
                {
                    // SetFileDropList takes a StringCollection, so the extracted paths are copied
                    // into one.
                    var files = new System.Collections.Specialized.StringCollection();
                    foreach (var path in extracted)
                    {
                        files.Add(path);
                    }
                    Clipboard.SetFileDropList(files);
                });
            });
        }
    }
    catch
    {
        ClipboardPackageService.TryDelete(data.TempPath);
    }
}

/// <summary>
/// Retries a clipboard write up to six times, 50 ms apart, when COMException reports the clipboard
/// busy. After the sixth failure it returns silently, so the worst case adds five delays of about
/// 250 ms; other exception types propagate to the caller.
/// </summary>
private static async Task SetClipboardWithRetryAsync(Action setClipboard)
{
    const int maxAttempts = 6;
    var attempt = 0;
    while (attempt < maxAttempts)
    {
        try
        {
            setClipboard();
            return;
        }
        catch (COMException)
        {
            if (attempt == maxAttempts - 1)
            {
                return;
            }
            await Task.Delay(50);
        }
        attempt++;
    }
}

    /// <summary>
    /// Controller connection sequence: a direct TCP attempt for explicit addresses or LAN-resolved
    /// IDs, then IPv6 peer-to-peer, then a signaling relay. It refuses to start while a session
    /// exists.
    /// </summary>
    private async Task ConnectWithModeAsync(PeerDevice peer, string mode, string password)
    {
        if (_host == null) return;
        if (_session != null)
        {
            ShowInfoDialog(L("EndCurrentFirst"), "IXVEZA", "!");
            return;
        }

        BeginConnectionAnimation(peer, mode);
        try
        {
            ConnectResult? result = null;
            Exception? directFailure = null;
            // ID mode requires explicit-address mode to be off and exactly nine characters from
            // DigitsOnly of the device ID.
            var idMode = !_useDirectIpConnection && DigitsOnly(peer.DeviceId).Length == 9;
            // Recovery fields are reset and then filled, so a later recovery reconnects to the
            // same target with the same auth mode and password; a blank mode becomes "approval".
            _recoveryDirectIp = "";
            _recoveryDirectPort = 0;
            _recoveryExplicitIp = _useDirectIpConnection;
            if (idMode || _useDirectIpConnection)
            {
                _recoveryTargetId = DigitsOnly(peer.DeviceId);
                _recoveryTargetName = peer.DeviceName ?? "";
                _recoveryAuthMode = string.IsNullOrWhiteSpace(mode) ? "approval" : mode;
                _recoveryPassword = password;
            }

            if (idMode && _settings.Relay.PreferDirectConnection && _settings.Relay.EnableLanDiscovery)
            {
                // LAN discovery may return a peer that carries an address and port for the direct
                // attempt.
                peer = await ResolveLanPeerForConnectionAsync(peer);
            }

            // A direct endpoint needs a non-blank address and a positive port.
            var hasDirectEndpoint = !string.IsNullOrWhiteSpace(peer.IpAddress) && peer.TcpPort > 0;
            if (_useDirectIpConnection || (idMode && _settings.Relay.PreferDirectConnection && hasDirectEndpoint))
            {
                _recoveryDirectIp = peer.IpAddress;
                _recoveryDirectPort = peer.TcpPort;
                try
                {
                    // Direct-failure classification is requested only in ID mode; explicit-address
                    // attempts get a 5-second TCP timeout and no signaling fallback.
                    var allowSignaling = !_useDirectIpConnection;
                    result = await _host.ConnectAsync(peer.IpAddress, peer.TcpPort, peer.DeviceId, mode, password, cancellationToken: CancellationToken.None, classifyDirectFailure: allowSignaling, recoveryToken: "", tcpTimeoutMilliseconds: 5000);
                }
                catch (Exception ex)
                {
                    directFailure = ex;
                }

                // In explicit-address mode an exception goes to the catch blocks and any returned
                // result is final, successful or not.
                if (_useDirectIpConnection)
                {
                    if (directFailure != null) throw directFailure;
                    if (result != null)
                    {
                        await FinishControllerConnectionAsync(peer, result);
                        return;
                    }
                }

                if (result?.Session != null)
                {
                    await FinishControllerConnectionAsync(peer, result);
                    return;
                }

                // Authentication and trust failures are final, so a wrong password or changed
                // certificate never falls back to relay.
                if (result != null && result.Status is "bad_password" or "rejected" or "certificate_changed" or "identity_mismatch" or "password_required" or "tls_error" or "auth_error")
                {
                    await FinishControllerConnectionAsync(peer, result);
                    return;
                }
            }

            // A direct exception in ID mode falls through to the IPv6 and relay attempts below;
            // explicit-address failures were already thrown above.
            // Any result other than "direct_unreachable" is final.
            if (result != null && result.Status != "direct_unreachable")
            {
                await FinishControllerConnectionAsync(peer, result);
                return;
            }

            // IPv6 peer-to-peer is tried only once a signaling identity exists; a null or
            // "direct_unreachable" result continues to relay.
            if (idMode && _settings.Relay.PreferDirectConnection && _signaling?.Identity != null)
            {
                var p2p = await _signaling.TryIpv6P2pAsync(_host, DigitsOnly(peer.DeviceId), mode, password, cancellationToken: default, relaySessionToken: "");
                if (p2p != null && p2p.Status != "direct_unreachable")
                {
                    await FinishControllerConnectionAsync(peer, p2p);
                    return;
                }
            }

            if (idMode && _settings.Relay.AllowRelayFallback)
            {
                if (_signaling == null)
                {
                    throw new SignalingApiException("Signaling service is not initialized.", "signaling_not_initialized");
                }
                // Registers lazily; the returned ID is persisted, shown and bound to the listener
                // before the background loops start.
                if (_signaling.Identity == null)
                {
                    var identity = await _signaling.InitializeAsync();
                    if (identity != null)
                    {
                        await ApplyRecoveredSignalingIdentityAsync(identity);
                        _signaling.StartBackgroundLoops();
                    }
                }
                // LastError, when present, becomes the message shown to the user.
                if (_signaling.Identity == null)
                {
                    throw new SignalingApiException(string.IsNullOrWhiteSpace(_signaling.LastError) ? "Device registration did not return an identity." : _signaling.LastError, "identity_not_ready");
                }
                // The relay result is final even when it carries no session.
                result = await ConnectViaSignalingRelayAsync(peer: peer, mode: mode, password: password);
                await FinishControllerConnectionAsync(peer, result);
                return;
            }

            // Without a relay fallback, the original direct exception reaches the catch blocks;
            // otherwise a generic failure dialog is shown.
            if (directFailure != null)
            {
                throw directFailure;
            }

            EndConnectionAnimation();
            ShowInfoDialog(L("ConnectionFailed"), "IXVEZA", "!");
        }
        catch (SignalingApiException ex)
        {
            // Every failure path ends the connection animation before showing a dialog.
            EndConnectionAnimation();
            ShowInfoDialog(GetSignalingUserMessage(ex), "IXVEZA", "!");
        }
        catch (TimeoutException)
        {
            EndConnectionAnimation();
            ShowInfoDialog(L("ConnectionFailed"), "IXVEZA", "!");
        }
        catch (Exception)
        {
            EndConnectionAnimation();
            ShowInfoDialog(L("ConnectionFailed"), "IXVEZA", "!");
        }
    }

    /// <summary>
    /// Codes are trimmed and lower-cased first, so " Request_Expired " matches.
    /// </summary>
    private static bool IsBenignClosedRequest(SignalingApiException ex)
    {
        var code = (ex.Code ?? string.Empty).Trim().ToLowerInvariant();
        return code is "request_expired" or "request_not_found" or "request_already_resolved" or "request_already_handled";
    }

    /// <summary>
    /// Only "request_expired" and "rejected" get their own text; every other code, including null
    /// and unknown ones, maps to ConnectionFailed.
    /// </summary>
    private string GetSignalingUserMessage(SignalingApiException ex)
    {
        var code = (ex.Code ?? string.Empty).Trim().ToLowerInvariant();
        return code switch
        {
            "request_expired" => L("ConnectionRequestExpired"),
            "rejected" => L("Rejected"),
            "request_not_found" or "request_already_resolved" or "request_already_handled" => L("ConnectionFailed"),
            "api_unreachable" or "signaling_not_initialized" or "identity_not_ready" => L("ConnectionFailed"),
            "target_offline" or "device_offline" or "target_not_found" or "device_not_found" => L("ConnectionFailed"),
            _ => L("ConnectionFailed")
        };
    }

    /// <summary>
    /// Requests a relayed connection through signaling and waits for the target's decision: 30
    /// seconds normally, 8 during recovery. "expired" becomes "rejected" on a first connect and
    /// "request_expired" during recovery; any other non-accepted status becomes
    /// "relay_unavailable".
    /// </summary>
    private async Task<ConnectResult> ConnectViaSignalingRelayAsync(PeerDevice peer, string mode, string password, CancellationToken cancellationToken = default, bool recovery = false, string recoveryToken = "")
    {
        if (_host == null || _signaling == null) return new ConnectResult { Status = "relay_unavailable" };
        ClearActiveRelayAssignment();
        var targetId = DigitsOnly(peer.DeviceId);
        var request = await _signaling.RequestConnectionAsync(targetId, cancellationToken);
        if (string.IsNullOrWhiteSpace(request.RequestId)) return new ConnectResult { Status = "relay_unavailable" };
        // The display name reported by signaling replaces the local one.
        if (!string.IsNullOrWhiteSpace(request.TargetDeviceName)) peer.DeviceName = request.TargetDeviceName;
        var decision = await _signaling.WaitForDecisionAsync(request.RequestId, recovery ? TimeSpan.FromSeconds(8) : TimeSpan.FromSeconds(30), cancellationToken);
        if (string.Equals(decision.Status, "rejected", StringComparison.OrdinalIgnoreCase)) return new ConnectResult { Status = "rejected" };
        if (string.Equals(decision.Status, "expired", StringComparison.OrdinalIgnoreCase)) return new ConnectResult { Status = recovery ? "request_expired" : "rejected" };
        if (!string.Equals(decision.Status, "accepted", StringComparison.OrdinalIgnoreCase)) return new ConnectResult { Status = "relay_unavailable" };

        var relay = decision.Relay;
        if (relay?.IsValid != true)
        {
            // An accepted decision without a valid relay waits again for an assignment: 12 seconds
            // normally, 5 during recovery.
            decision = await _signaling.WaitForRelayAssignmentAsync(request.RequestId, recovery ? TimeSpan.FromSeconds(5) : TimeSpan.FromSeconds(12), cancellationToken);
            relay = decision.Relay;
        }
        if (relay?.IsValid != true) return new ConnectResult { Status = "relay_unavailable" };
        // The assignment is set before connecting and cleared when no session results or the
        // connect throws, so it stays set only for a live relay session.
        SetActiveRelayAssignment(relay);
        try
        {
            var result = await _host.ConnectViaRelayAsync(relay.Host, relay.Port, relay.Token, relay.Protocol, ResolveRelayId(relay), targetId, mode, password, cancellationToken, recovery, recoveryToken);
            if (result.Session == null) ClearActiveRelayAssignment();
            else
            {
                StampSessionRelayRoute(result.Session, relay);
                SetActiveRelayAssignment(relay);
            }
            return result;
        }
        catch
        {
            ClearActiveRelayAssignment();
            throw;
        }
    }

    /// <summary>
    /// Without a session, the status becomes a localized message; unmapped statuses such as
    /// "password_required" get the raw status after a blank line.
    /// </summary>
    private async Task FinishControllerConnectionAsync(PeerDevice peer, ConnectResult result)
    {
        if (result.Session == null)
        {
            EndConnectionAnimation();
            var message = result.Status switch
            {
                "bad_password" => L("BadPassword"),
                "rejected" => L("Rejected"),
                "certificate_changed" => L("CertificateChanged"),
                "identity_mismatch" => L("IdentityMismatch"),
                "tls_error" => L("TlsError"),
                _ => string.IsNullOrWhiteSpace(result.Status) ? L("ConnectionFailed") : L("ConnectionFailed") + "\n\n" + result.Status
            };
            ShowInfoDialog(message, "IXVEZA", "!");
            return;
        }

        // IDs and names reported by the remote side replace the local ones; the display name falls
        // back to the IP address, then the formatted device ID.
        if (!string.IsNullOrWhiteSpace(result.RemoteDeviceId)) peer.DeviceId = result.RemoteDeviceId;
        if (!string.IsNullOrWhiteSpace(result.RemoteDeviceName)) peer.DeviceName = result.RemoteDeviceName;
        _recoveryTargetId = DigitsOnly(result.Session.RemoteDeviceId);
        _activeRemoteDeviceId = DigitsOnly(peer.DeviceId);
        _activeRemoteDeviceName = string.IsNullOrWhiteSpace(peer.DeviceName) ? (!string.IsNullOrWhiteSpace(peer.IpAddress) ? peer.IpAddress : DeviceIdentity.Pretty(peer.DeviceId)) : peer.DeviceName;
        _isController = true;
        AttachSession(result.Session);
        // The ended session is passed along, so a late event from a replaced session is ignored.
        result.Session.Disconnected += () => Dispatcher.BeginInvoke(() => HandleControllerSessionDisconnected(result.Session));
        ConnectingStatusText.Text = L("ConnectionEstablished");
        // The established status stays visible briefly before the animation ends.
        await Task.Delay(300);
        EndConnectionAnimation();
        ShowPage("connect");
        OpenRemoteSessionWindow(result.Session, _activeRemoteDeviceName);
        // The receive loop is started without awaiting, then the remote listing is requested with
        // an empty path.
        result.Session.RunControllerReceiveLoopAsync();
        await result.Session.RequestRemoteListAsync("");
        var connectedSession = result.Session;
        var establishedRoute = GetConnectionRouteKind(connectedSession);
        // The result dialog waits for ContextIdle and is skipped if the session was replaced or
        // the remote window is hidden.
        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() =>
        {
            if (!ReferenceEquals(_session, connectedSession) || _remoteSessionWindow?.IsVisible != true) return;
            ModernDialogWindow.ShowConnectionResult(_remoteSessionWindow, L("ConnectionEstablished"), _activeRemoteDeviceName, establishedRoute, L("Ok"));
        }));
    }

    /// <summary>
    /// Relay transports report "relay"; direct transports are classified by remote endpoint as
    /// "lan" or "p2p"; anything else is "unknown".
    /// </summary>
    private static string GetConnectionRouteKind(RemoteSession session)
    {
        if (string.Equals(session.TransportKind, "relay", StringComparison.OrdinalIgnoreCase))
        {
            return "relay";
        }
        if (!string.Equals(session.TransportKind, "direct", StringComparison.OrdinalIgnoreCase))
        {
            return "unknown";
        }
        return DirectTelemetryRecorder.ClassifyEndpoint(session.TransportRemoteEndPoint) switch
        {
            "lan" => "lan",
            "p2p" => "p2p",
            _ => "unknown"
        };
    }

    /// <summary>
    /// Disconnects from a replaced session are ignored.
    /// </summary>
    private void HandleControllerSessionDisconnected(RemoteSession endedSession)
    {
        if (!ReferenceEquals(_session, endedSession)) return;
        // The session UI simply ends when recovery is suppressed, the remote asked to disconnect,
        // there is no host, a relay session can no longer use relay, or the stored target ID is
        // not nine digits.
        if (_suppressAutomaticRecovery || endedSession.RemoteRequestedDisconnect || _host == null || endedSession.UsesRelay && (!_settings.Relay.AllowRelayFallback || _signaling == null) || DigitsOnly(_recoveryTargetId).Length != 9)
        {
            EndSessionUi();
            return;
        }
        SetRecoveringRouteState();
        // Recovery runs fire-and-forget after the recovering state is shown.
        _ = RecoverControllerSessionAsync(endedSession);
    }
}
