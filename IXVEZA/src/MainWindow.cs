/*
 * Recovers or ends remote sessions when they drop, and drives the main window's local and remote
 * file panes. When a controlling session drops, RecoverControllerSessionAsync retries direct, IPv6
 * and relay routes until a recovery deadline, then either hands the new session to
 * CompleteRecoveredControllerSessionAsync or gives up through EndSessionUi. On the controlled
 * side, HandleControlledSessionDisconnected instead records which source device and token may
 * reconnect, and arms a timer that ends the UI when the window closes. Both sides share the
 * recovery token sources and expectation fields, which CancelRecoveryOperations and EndSessionUi
 * reset. The file half lists local folders from disk, applies remote listings and thumbnails, and
 * requests remote folders as the user navigates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using IXVEZA.Input;
using System.Runtime.InteropServices;
using IXVEZA.Models;
using IXVEZA.Networking;
using IXVEZA.Remote;
using IXVEZA.Services;
using WinForms = System.Windows.Forms;

namespace IXVEZA;

public partial class MainWindow : Window
{
    /// <summary>
    /// Reconnects the controlling side after endedSession drops, retrying until
    /// SessionRecoveryWindowSeconds pass or recovery is cancelled. Each attempt tries a direct
    /// route, then an IPv6 peer-to-peer route, then a relay route, and stops early on a terminal
    /// status.
    /// </summary>
    private async Task RecoverControllerSessionAsync(RemoteSession endedSession)
    {
        // Only one recovery loop runs at a time. A second call made while one is active returns at
        // once and changes no state.
        if (Interlocked.CompareExchange(ref _controllerRecoveryBusy, 1, 0) != 0) return;
        // The new token source becomes the current one and any earlier one is cancelled, so a
        // stale recovery or its delays stop.
        var cts = new CancellationTokenSource();
        CancellationTokenSource old = _controllerRecoveryCts;
        _controllerRecoveryCts = cts;
        try { old?.Cancel(); } catch { }
        // The recovery parameters are copied into locals before any await, because EndSessionUi
        // resets these fields while the loop may still be running.
        string targetId = DigitsOnly(_recoveryTargetId);
        string targetName = _recoveryTargetName;
        string mode = _recoveryAuthMode;
        string password = _recoveryPassword;
        // Password mode re-authenticates with the password, so no token is sent; other modes reuse
        // the token of the dropped session.
        string recoveryToken = mode == "password" ? "" : endedSession.RecoveryToken;
        // The direct route is tried first only if the dropped session was not carried over the
        // relay.
        bool directFirst = !endedSession.UsesRelay;
        bool explicitIp = _recoveryExplicitIp;
        try
        {
            // If another session has already replaced the ended one, there is nothing to recover.
            // The finally block still releases the busy flag.
            if (_session != endedSession) return;
            _session = null;
            SessionChatWindow oldChat = _sessionChatWindow;
            _sessionChatWindow = null;
            if (oldChat != null) { try { oldChat.CloseFromSessionEnd(); } catch { } }
            _remoteSessionWindow?.ShowReconnecting(1);
            // A non-password mode without a token cannot re-authenticate, so the failure is shown
            // for 1.2 seconds before the UI is torn down.
            if (mode != "password" && string.IsNullOrEmpty(recoveryToken))
            {
                _remoteSessionWindow?.ShowReconnectFailed();
                await Task.Delay(1200, cts.Token);
                EndSessionUi();
                return;
            }
            var peer = new PeerDevice { DeviceId = targetId, DeviceName = targetName, IsOnline = true };
            DateTime deadline = DateTime.UtcNow.AddSeconds(SessionRecoveryWindowSeconds);
            int attempt = 0;
            while (DateTime.UtcNow < deadline && !cts.IsCancellationRequested)
            {
                attempt++;
                _remoteSessionWindow?.ShowReconnecting(attempt);
                try
                {
                    // Each attempt has its own token linked to the whole recovery. Cancelling the
                    // recovery aborts the attempt, but an attempt timing out only moves on to the
                    // next attempt.
                    using var attemptCts = CancellationTokenSource.CreateLinkedTokenSource(cts.Token);
                    _controllerRecoveryAttemptCts = attemptCts;
                    TimeSpan remainingForAttempt = deadline - DateTime.UtcNow;
                    if (remainingForAttempt <= TimeSpan.Zero) break;
                    // An attempt is capped at 38 seconds in approval mode and 32 seconds
                    // otherwise, and never runs past the deadline. With 20 seconds left in
                    // approval mode, the cap is 20 seconds.
                    attemptCts.CancelAfter(TimeSpan.FromSeconds(Math.Min(mode == "approval" ? 38 : 32, remainingForAttempt.TotalSeconds)));
                    ConnectResult direct = null;
                    // A direct route is wanted for an explicit IP, when the dropped session was
                    // direct, or when settings prefer direct connections and LAN discovery is on.
                    bool directRouteRequested = explicitIp || directFirst || (_settings.Relay.PreferDirectConnection && _settings.Relay.EnableLanDiscovery);
                    if (_host != null && directRouteRequested)
                    {
                        // Discovery gets up to 900 ms to refresh, and its timeout or errors are
                        // ignored. If the attempt itself was cancelled, the exception escapes to
                        // the outer handlers.
                        try { if (!explicitIp && _discovery != null && _settings.Relay.EnableLanDiscovery) await _discovery.ForceRefreshAsync().WaitAsync(TimeSpan.FromMilliseconds(900), attemptCts.Token); }
                        catch (TimeoutException) { }
                        catch when (!attemptCts.IsCancellationRequested) { }
                        // A discovered peer counts only if it matches the id, has an address and
                        // port, and was seen in the last 8 seconds. With an explicit IP, discovery
                        // is ignored.
                        PeerDevice currentPeer = explicitIp ? null : _peers.FirstOrDefault(x => DigitsOnly(x.DeviceId) == targetId && !string.IsNullOrWhiteSpace(x.IpAddress) && x.TcpPort > 0 && DateTime.Now - x.LastSeen < TimeSpan.FromSeconds(8));
                        // The stored endpoint is used for an explicit IP, or on a direct-first
                        // recovery during attempt 1, when relay fallback is off, or when there is
                        // no signaling. On attempt 2 with relay available, only a freshly
                        // discovered peer is tried directly.
                        bool preferStoredDirect = explicitIp || (directFirst && (attempt == 1 || !_settings.Relay.AllowRelayFallback || _signaling == null));
                        string ip = currentPeer?.IpAddress ?? (preferStoredDirect ? _recoveryDirectIp : "");
                        int port = currentPeer?.TcpPort ?? (preferStoredDirect ? _recoveryDirectPort : 0);
                        if (!string.IsNullOrWhiteSpace(ip) && port > 0)
                        {
                            ScreenCaptureService.WriteLog("Recovery: trying Direct route.");
                            using var directCts = CancellationTokenSource.CreateLinkedTokenSource(attemptCts.Token);
                            // The direct connect gets its own limit inside the attempt: 30 seconds
                            // for approval and 10 seconds otherwise.
                            directCts.CancelAfter(TimeSpan.FromSeconds(mode == "approval" ? 30 : 10));
                            _controllerRecoveryAttemptIsDirect = true;
                            // The final argument is 1800 when a relay fallback could follow and
                            // 5000 otherwise. Cancellation that does not come from the whole
                            // recovery ends the loop in approval mode; in other modes it, like
                            // other errors, becomes direct_incomplete.
                            try { direct = await _host.ConnectAsync(ip, port, targetId, mode, password, directCts.Token, true, recoveryToken, (!explicitIp && _settings.Relay.AllowRelayFallback && _signaling != null) ? 1800 : 5000); }
                            catch (OperationCanceledException) when (!cts.IsCancellationRequested) { if (mode == "approval") break; direct = new ConnectResult { Status = "direct_incomplete" }; }
                            catch when (!attemptCts.IsCancellationRequested) { direct = new ConnectResult { Status = "direct_incomplete" }; }
                            finally { _controllerRecoveryAttemptIsDirect = false; }
                            // A terminal status ends the loop, and so does an incomplete direct
                            // attempt in approval mode.
                            if (RecoveryRoutePolicy.IsTerminal(direct?.Status) || (mode == "approval" && direct?.Status == "direct_incomplete")) break;
                            // A working endpoint is remembered so that later attempts, and later
                            // recoveries, can reuse it.
                            if (direct?.Session != null) { _recoveryDirectIp = ip; _recoveryDirectPort = port; }
                        }
                    }
                    // IPv6 peer-to-peer is tried only without an explicit IP, with direct
                    // preferred, with a signaling identity, with a recovery token, and only if
                    // direct was not tried or reported direct_unreachable.
                    if (!explicitIp && _host != null && _settings.Relay.PreferDirectConnection && _signaling?.Identity != null)
                    {
                        if (direct == null || direct.Status == "direct_unreachable")
                        {
                            if (!string.IsNullOrEmpty(recoveryToken))
                            {
                                _controllerRecoveryAttemptIsDirect = true;
                                // A null result keeps the earlier direct result. Any exception
                                // here ends the whole loop rather than falling through to the
                                // relay.
                                try { direct = await _signaling.TryIpv6P2pAsync(_host, targetId, mode, password, attemptCts.Token, recoveryToken) ?? direct; }
                                catch (OperationCanceledException) when (!cts.IsCancellationRequested) { break; }
                                catch when (!attemptCts.IsCancellationRequested) { break; }
                                finally { _controllerRecoveryAttemptIsDirect = false; }
                                if (RecoveryRoutePolicy.IsTerminal(direct?.Status)) break;
                            }
                        }
                    }
                    ConnectResult result;
                    // A direct or IPv6 session wins. Otherwise RecoveryRoutePolicy decides from
                    // the settings and the direct status whether the relay may be tried.
                    if (direct?.Session != null) result = direct;
                    else if (RecoveryRoutePolicy.CanTryRelay(explicitIp, _settings.Relay.AllowRelayFallback, _signaling != null, direct?.Status))
                    {
                        ScreenCaptureService.WriteLog("Recovery: trying authenticated Relay route.");
                        result = await ConnectViaSignalingRelayAsync(peer, mode, password, attemptCts.Token, true, recoveryToken);
                    }
                    else result = new ConnectResult { Status = "network_unavailable" };
                    if (RecoveryRoutePolicy.IsTerminal(result.Status)) break;
                    ScreenCaptureService.WriteLog("Recovery route result: " + result.Status);
                    if (result.Session != null)
                    {
                        // If recovery was cancelled while connecting, the new session is
                        // disconnected instead of being adopted.
                        if (cts.IsCancellationRequested)
                        {
                            await result.Session.DisconnectAsync();
                            break;
                        }
                        await CompleteRecoveredControllerSessionAsync(peer, result.Session);
                        return;
                    }
                }
                catch (OperationCanceledException) when (cts.IsCancellationRequested) { break; }
                catch { }
                // The per-attempt token is disposed by its using block at this point, so the field
                // no longer refers to it.
                _controllerRecoveryAttemptCts = null;
                TimeSpan remaining = deadline - DateTime.UtcNow;
                if (remaining <= TimeSpan.Zero) break;
                // The pause between attempts is SessionRecoveryRetrySeconds, shortened to whatever
                // time is left before the deadline.
                await Task.Delay(TimeSpan.FromSeconds(Math.Min(SessionRecoveryRetrySeconds, remaining.TotalSeconds)), cts.Token);
            }
            // This is reached when the deadline passes or a terminal status breaks the loop. A
            // cancelled recovery skips it, because whoever cancelled it owns the UI.
            if (!cts.IsCancellationRequested)
            {
                _remoteSessionWindow?.ShowReconnectFailed();
                await Task.Delay(1200, cts.Token);
                EndSessionUi();
            }
        }
        catch (OperationCanceledException) { }
        finally
        {
            // The field is cleared only if it still holds this recovery's source, since a newer
            // recovery may have replaced it.
            if (_controllerRecoveryCts == cts) _controllerRecoveryCts = null;
            _controllerRecoveryAttemptCts = null;
            cts.Dispose();
            // The busy flag is released last, so a new recovery cannot start before this one has
            // finished cleaning up.
            Interlocked.Exchange(ref _controllerRecoveryBusy, 0);
        }
    }

    /// <summary>
    /// Adopts a recovered session as the active controlling session. The device id and name
    /// reported by the session override the stored ones when they are present.
    /// </summary>
    private async Task CompleteRecoveredControllerSessionAsync(PeerDevice peer, RemoteSession session)
    {
        if (!string.IsNullOrWhiteSpace(session.RemoteDeviceId)) peer.DeviceId = session.RemoteDeviceId;
        if (!string.IsNullOrWhiteSpace(session.RemoteDeviceName)) peer.DeviceName = session.RemoteDeviceName;
        _activeRemoteDeviceId = DigitsOnly(peer.DeviceId);
        _activeRemoteDeviceName = string.IsNullOrWhiteSpace(peer.DeviceName) ? DeviceIdentity.Pretty(peer.DeviceId) : peer.DeviceName;
        _isController = true;
        AttachSession(session);
        // Disconnected may be raised off the UI thread, so its handling is queued to the
        // dispatcher.
        session.Disconnected += () => Dispatcher.BeginInvoke(new Action(() => HandleControllerSessionDisconnected(session)));
        OpenRemoteSessionWindow(session, _activeRemoteDeviceName);
        // The receive loop is started without awaiting it, so it keeps running in the background
        // while the root listing is requested.
        session.RunControllerReceiveLoopAsync();
        try { await session.RequestRemoteListAsync(""); } catch { }
    }

    /// <summary>
    /// Handles a drop on the controlled side. It does not dial out; it waits for the same
    /// controller to reconnect within the recovery window.
    /// </summary>
    private void HandleControlledSessionDisconnected(RemoteSession endedSession)
    {
        if (_session != endedSession) return;
        // Recovery is skipped when it is suppressed, when the remote side asked to disconnect, or
        // when the remote id does not have exactly 9 digits.
        if (_suppressAutomaticRecovery || endedSession.RemoteRequestedDisconnect || DigitsOnly(endedSession.RemoteDeviceId).Length != 9)
        {
            EndSessionUi();
            return;
        }

        string sourceId = DigitsOnly(endedSession.RemoteDeviceId);
        SetRecoveringRouteState();
        _session = null;
        // IsExpectedControlledReconnect later checks this source id and deadline, and the stored
        // token is kept with them.
        _reconnectExpectedSourceId = sourceId;
        _reconnectExpectedToken = endedSession.RecoveryToken;
        _reconnectExpectedUntilUtc = DateTime.UtcNow.AddSeconds(SessionRecoveryWindowSeconds);
        _activeSessionIndicatorWindow?.SetReconnecting(true);
        SessionChatWindow chat = _sessionChatWindow;
        _sessionChatWindow = null;
        if (chat != null) { try { chat.CloseFromSessionEnd(); } catch { } }

        // Any earlier expiry timer is cancelled so that only the newest expectation can end the
        // UI.
        var cts = new CancellationTokenSource();
        CancellationTokenSource old = _controlledRecoveryCts;
        _controlledRecoveryCts = cts;
        try { old?.Cancel(); } catch { }
        _ = ExpireControlledReconnectAsync(sourceId, cts);
    }

    /// <summary>
    /// Ends the UI once the recovery window passes without a reconnect. Cancelling the source, as
    /// ClearControlledReconnectExpectation and CancelRecoveryOperations do, stops the timer
    /// silently.
    /// </summary>
    private async Task ExpireControlledReconnectAsync(string sourceId, CancellationTokenSource cts)
    {
        try
        {
            await Task.Delay(TimeSpan.FromSeconds(SessionRecoveryWindowSeconds), cts.Token);
            await Dispatcher.InvokeAsync(() =>
            {
                // The UI is ended only if no new session arrived and the expectation still names
                // the same source. A cleared or replaced expectation leaves the UI alone.
                if (_session == null && string.Equals(_reconnectExpectedSourceId, sourceId, StringComparison.Ordinal))
                    EndSessionUi();
            });
        }
        catch (OperationCanceledException) { }
        finally
        {
            if (_controlledRecoveryCts == cts) _controlledRecoveryCts = null;
            cts.Dispose();
        }
    }

    /// <summary>
    /// An incoming id is accepted only with 9 digits, an equal stored source id, and a time no
    /// later than the deadline. After a reset, the deadline is DateTime.MinValue, so the check
    /// always fails.
    /// </summary>
    private bool IsExpectedControlledReconnect(string sourceDeviceId)
    {
        string incoming = DigitsOnly(sourceDeviceId ?? "");
        return incoming.Length == 9 && DateTime.UtcNow <= _reconnectExpectedUntilUtc && string.Equals(incoming, _reconnectExpectedSourceId, StringComparison.Ordinal);
    }

    /// <summary>
    /// Without an id, the expectation is cleared unconditionally. With an id, it is cleared only
    /// when that id matches the expected source, so another device's call cannot cancel the wait.
    /// </summary>
    private void ClearControlledReconnectExpectation(string sourceDeviceId = null)
    {
        if (!string.IsNullOrWhiteSpace(sourceDeviceId) && !string.Equals(DigitsOnly(sourceDeviceId), _reconnectExpectedSourceId, StringComparison.Ordinal)) return;
        _reconnectExpectedSourceId = "";
        _reconnectExpectedToken = "";
        _reconnectExpectedUntilUtc = DateTime.MinValue;
        CancellationTokenSource old = _controlledRecoveryCts;
        _controlledRecoveryCts = null;
        try { old?.Cancel(); } catch { }
    }

    /// <summary>
    /// Each source is detached from its field before being cancelled, so the finally blocks that
    /// compare against the field find a mismatch and leave the field alone. The busy flag is
    /// released by the running loop itself.
    /// </summary>
    private void CancelRecoveryOperations()
    {
        CancellationTokenSource controller = _controllerRecoveryCts;
        _controllerRecoveryCts = null;
        try { controller?.Cancel(); } catch { }
        CancellationTokenSource controlled = _controlledRecoveryCts;
        _controlledRecoveryCts = null;
        try { controlled?.Cancel(); } catch { }
        _reconnectExpectedSourceId = "";
        _reconnectExpectedToken = "";
        _reconnectExpectedUntilUtc = DateTime.MinValue;
    }

    private void BeginConnectionAnimation(PeerDevice peer, string mode)
    {
        ConnectionOverlay.Visibility = Visibility.Visible;
        // The connecting title shows the formatted device id when the id contains digits, and
        // otherwise the IP address.
        string peerName = !string.IsNullOrWhiteSpace(DigitsOnly(peer.DeviceId)) ? DeviceIdentity.Pretty(peer.DeviceId) : peer.IpAddress;
        ConnectingTitleText.Text = L("ConnectingTo", peerName);
        ConnectingStatusText.Text = mode == "password" ? L("VerifyingPassword") : L("WaitingApproval");
        // The storyboard is begun as controllable so that EndConnectionAnimation can remove it
        // from this window.
        if (FindResource("ConnectingStoryboard") is Storyboard story) story.Begin(this, true);
    }

    private void EndConnectionAnimation()
    {
        if (FindResource("ConnectingStoryboard") is Storyboard story) story.Remove(this);
        ConnectionOverlay.Visibility = Visibility.Collapsed;
    }

    private void OpenRemoteSessionWindow(RemoteSession session, string remoteDeviceName)
    {
        // An existing session window is reused by swapping in the new session without awaiting it.
        // If reuse throws, the window is dropped and a new one is built below.
        if (_remoteSessionWindow != null)
        {
            try
            {
                _ = _remoteSessionWindow.ReplaceSessionAsync(session);
                if (_remoteSessionWindow.WindowState == WindowState.Minimized) _remoteSessionWindow.WindowState = WindowState.Normal;
                _remoteSessionWindow.Show();
                _remoteSessionWindow.Activate();
                UpdateActiveSessionsUi();
                return;
            }
            catch
            {
                _remoteSessionWindow = null;
            }
        }

        var window = new RemoteSessionWindow(session, remoteDeviceName, _currentLanguage, _settings)
        {
            Owner = this
        };
        window.OpenFilesRequested += RemoteSessionWindow_OpenFilesRequested;
        window.ChatRequested += RemoteSessionWindow_ChatRequested;
        window.DisconnectRequested += RemoteSessionWindow_DisconnectRequested;
        window.Closed += RemoteSessionWindow_Closed;
        // A new window starts with the chat's current unread count, or zero when no chat window is
        // open.
        window.SetChatUnreadCount(_sessionChatWindow?.UnreadCount ?? 0);
        _remoteSessionWindow = window;
        window.Show();
        window.Activate();
        UpdateActiveSessionsUi();
    }

    private void RemoteSessionWindow_ChatRequested(object sender, EventArgs e)
    {
        OpenSessionChat();
    }

    /// <summary>
    /// Switches from the session window to the files page of the main window and offers a button to
    /// return.
    /// </summary>
    private void RemoteSessionWindow_OpenFilesRequested(object sender, EventArgs e)
    {
        _filesOpenedFromActiveConnection = true;
        ReturnToActiveConnectionButton.Visibility = Visibility.Visible;
        try
        {
            if (_remoteSessionWindow != null && _remoteSessionWindow.IsVisible)
                _remoteSessionWindow.WindowState = WindowState.Minimized;
        }
        catch { }
        Show();
        if (WindowState == WindowState.Minimized) WindowState = WindowState.Normal;
        ShowPage("files");
        Activate();
        Focus();
        // Topmost is set briefly to bring the window in front of the minimized session window,
        // then turned off once the dispatcher is idle.
        Topmost = true;
        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new Action(() =>
        {
            Topmost = false;
            Activate();
            Focus();
        }));
        // The root listing is requested only if no remote folder has been loaded yet.
        if (_session != null && string.IsNullOrWhiteSpace(_remotePath))
        {
            _ = _session.RequestRemoteListAsync("");
        }
    }

    private async void RemoteSessionWindow_DisconnectRequested(object sender, EventArgs e)
    {
        // The flag is set before disconnecting so that disconnect handlers which check it, such as
        // HandleControlledSessionDisconnected, end the UI instead of recovering. EndSessionUi
        // clears it again.
        _suppressAutomaticRecovery = true;
        CancelRecoveryOperations();
        RemoteSession current = _session;
        if (current != null)
        {
            try { await current.DisconnectAsync(); } catch { }
        }
        EndSessionUi();
    }

    /// <summary>
    /// The reference is cleared only when the closing window is the current one, so a replaced
    /// window closing later cannot clear the new one.
    /// </summary>
    private void RemoteSessionWindow_Closed(object sender, EventArgs e)
    {
        if (ReferenceEquals(_remoteSessionWindow, sender))
        {
            _remoteSessionWindow = null;
        }
        UpdateActiveSessionsUi();
    }

    /// <summary>
    /// Tears down all session state and windows and resets the recovery parameters to their
    /// defaults, with approval as the default mode.
    /// </summary>
    private void EndSessionUi()
    {
        CancelRecoveryOperations();
        ClearActiveRelayAssignment();
        _suppressAutomaticRecovery = false;
        _recoveryTargetId = "";
        _recoveryTargetName = "";
        _recoveryAuthMode = "approval";
        _recoveryPassword = null;
        _recoveryDirectIp = "";
        _recoveryDirectPort = 0;
        _recoveryExplicitIp = false;
        _controllerRecoveryAttemptIsDirect = false;

        // The flag is read before any windows close, because it is reset only in the restore
        // branch at the end.
        bool restoreMainWindow = _minimizedForControlledSession;
        // The field is nulled before the window closes, so RemoteSessionWindow_Closed sees a
        // different sender and leaves the field alone.
        RemoteSessionWindow sessionWindow = _remoteSessionWindow;
        _remoteSessionWindow = null;
        if (sessionWindow != null)
        {
            try { sessionWindow.CloseFromSessionEnd(); } catch { }
        }

        ActiveSessionIndicatorWindow indicator = _activeSessionIndicatorWindow;
        _activeSessionIndicatorWindow = null;
        if (indicator != null)
        {
            try { indicator.CloseFromSessionEnd(); } catch { }
        }

        SessionChatWindow chat = _sessionChatWindow;
        _sessionChatWindow = null;
        if (chat != null)
        {
            try { chat.CloseFromSessionEnd(); } catch { }
        }

        try { _directTelemetryRecorder?.End("session_end"); } catch { }
        _directTelemetryRecorder = null;
        _session = null;
        _isController = false;
        // A pending identity rebind runs only after the session has been released.
        if (_identityInfrastructureRebindPending) RebindLocalIdentityInfrastructureAsync();
        _activeRemoteDeviceName = "";
        _activeRemoteDeviceId = "";
        UpdateActiveSessionsUi();

        _remoteFiles.Clear();
        _remotePath = "";
        _remoteParentPath = null;
        RemoteFolderText.Text = "";

        // The main window is brought back only if it was minimized for a controlled session.
        if (restoreMainWindow)
        {
            _minimizedForControlledSession = false;
            WindowState = WindowState.Normal;
            Show();
            Activate();
            ShowPage("connect");
        }
    }

    /// <summary>
    /// Lists the directories of a folder and then its files, stores the full path, and sorts the
    /// list. If enumeration fails partway, the list keeps the entries added so far, the path is
    /// unchanged, and the error is shown.
    /// </summary>
    private void LoadLocalDirectory(string path)
    {
        try
        {
            string full = Path.GetFullPath(path);
            _localFiles.Clear();
            foreach (string dir in Directory.EnumerateDirectories(full))
            {
                var info = new DirectoryInfo(dir);
                _localFiles.Add(new FileEntryData
                {
                    Name = info.Name,
                    FullPath = info.FullName,
                    IsDirectory = true,
                    CreationTimeUtc = info.CreationTimeUtc,
                    LastWriteTimeUtc = info.LastWriteTimeUtc,
                    LastAccessTimeUtc = info.LastAccessTimeUtc,
                    AttributesValue = (int)info.Attributes,
                    IsLocalEntry = true
                });
            }
            foreach (string file in Directory.EnumerateFiles(full))
            {
                var info = new FileInfo(file);
                _localFiles.Add(new FileEntryData
                {
                    Name = info.Name,
                    FullPath = info.FullName,
                    IsDirectory = false,
                    Size = info.Length,
                    CreationTimeUtc = info.CreationTimeUtc,
                    LastWriteTimeUtc = info.LastWriteTimeUtc,
                    LastAccessTimeUtc = info.LastAccessTimeUtc,
                    AttributesValue = (int)info.Attributes,
                    IsLocalEntry = true
                });
            }
            _localPath = full;
            LocalFolderText.Text = full;
            SortFileCollection(isLocal: true);
        }
        catch (Exception ex)
        {
            ShowInfoDialog(ex.Message, "IXVEZA", "!");
        }
    }

    /// <summary>
    /// Replaces the remote pane with a received listing, marks every entry as remote, and then
    /// starts loading thumbnails for it.
    /// </summary>
    private void ApplyRemoteList(FileListResponseData data)
    {
        _remoteFiles.Clear();
        foreach (FileEntryData entry in data.Entries)
        {
            entry.IsLocalEntry = false;
            _remoteFiles.Add(entry);
        }
        _remotePath = data.CurrentPath;
        _remoteParentPath = data.ParentPath;
        RemoteFolderText.Text = _remotePath;
        SortFileCollection(isLocal: false);
        QueueRemoteThumbnailsForCurrentView();
    }

    /// <summary>
    /// Ignores empty or failed thumbnails and stores the PNG on the first entry whose path matches,
    /// ignoring case.
    /// </summary>
    private void ApplyRemoteThumbnail(FileThumbnailResponseData data)
    {
        if (data.Png == null || data.Png.Length == 0 || !string.IsNullOrWhiteSpace(data.Error)) return;
        FileEntryData item = _remoteFiles.FirstOrDefault(x => string.Equals(x.FullPath, data.Path, StringComparison.OrdinalIgnoreCase));
        if (item != null) item.ThumbnailPng = data.Png;
    }

    /// <summary>
    /// Requests thumbnails only in icon views: 192 pixels for LargeIcons, 128 for MediumIcons, and
    /// none for Details or other modes.
    /// </summary>
    private void QueueRemoteThumbnailsForCurrentView()
    {
        RemoteSession session = _session;
        if (session == null) return;
        string mode = _settings.RemoteFileViewMode ?? "Details";
        int maxPixels = string.Equals(mode, "LargeIcons", StringComparison.OrdinalIgnoreCase) ? 192 : string.Equals(mode, "MediumIcons", StringComparison.OrdinalIgnoreCase) ? 128 : 0;
        if (maxPixels == 0) return;
        // At most 90 files that do not yet have a thumbnail are requested in one batch.
        FileEntryData[] candidates = _remoteFiles.Where(x => !x.IsDirectory && x.ThumbnailPng == null).Take(90).ToArray();
        if (candidates.Length == 0) return;
        // The requests run one at a time on the thread pool with an 18 ms gap. The batch stops
        // when the active session changes or a request throws.
        _ = Task.Run(async () =>
        {
            foreach (FileEntryData item in candidates)
            {
                if (session != _session) break;
                try { await session.RequestRemoteThumbnailAsync(item.FullPath, maxPixels); await Task.Delay(18); }
                catch { break; }
            }
        });
    }

    private void LocalFilesList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (LocalFilesList.SelectedItem is FileEntryData item && item.IsDirectory)
        {
            LoadLocalDirectory(item.FullPath);
        }
    }

    /// <summary>
    /// Opens a remote folder by requesting its listing. The pane updates only when a listing
    /// response is applied later.
    /// </summary>
    private async void RemoteFilesList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (_session == null) return;
        if (RemoteFilesList.SelectedItem is FileEntryData item && item.IsDirectory)
        {
            try { await _session.RequestRemoteListAsync(item.FullPath); } catch { }
        }
    }

    private void LocalUpButton_Click(object sender, RoutedEventArgs e)
    {
        // At a root folder there is no parent, so nothing happens.
        DirectoryInfo parent = Directory.GetParent(_localPath);
        if (parent != null) LoadLocalDirectory(parent.FullName);
    }

    private async void RemoteUpButton_Click(object sender, RoutedEventArgs e)
    {
        // Nothing happens when the remote listing reported no parent path.
        if (_session != null && !string.IsNullOrWhiteSpace(_remoteParentPath))
        {
            try { await _session.RequestRemoteListAsync(_remoteParentPath); } catch { }
        }
    }

    /// <summary>
    /// Builds separate context menus for the local and remote lists, then syncs their check marks
    /// with the current settings.
    /// </summary>
    private void BuildFileViewContextMenus()
    {
        LocalFilesList.ContextMenu = CreateFileViewContextMenu(isLocal: true);
        RemoteFilesList.ContextMenu = CreateFileViewContextMenu(isLocal: false);
        UpdateFileContextMenuChecks();
    }

}
