/*
 * Exercises RemoteSession end to end over a real loopback TCP pair: the viewer issues requests,
 * the host answers from its own loop, and each test checks the events and files that appear on
 * either side. InitializeAsync attaches the host's handler and starts both loops before any test
 * sends. Next<T> subscribes to an event before the action that raises it, so a fast reply is not
 * missed. Files the host receives are queued in a channel and read back in arrival order, which
 * lets the upload test also prove that a skipped upload raises nothing.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Channels;
using IXVEZA.Remote;
using Xunit;

namespace IXVEZA.Tests.Remote;

/// <summary>
/// A viewer (controller) and a host (controlled) RemoteSession joined over a loopback socket, each
/// running the loop the program runs for its side. The host's file features are confined to the
/// temp home folder of the test run.
/// </summary>
public sealed class RemoteSessionTests : IAsyncLifetime
{
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);

    /// <summary>
    /// A fresh folder under the test home for each test, so the host's file features can reach it
    /// while tests share no files.
    /// </summary>
    private readonly string _work = Path.Combine(TestEnvironment.Home, "remote-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Unbounded so the FileReceived handler never waits; the test reads the paths one at a time,
    /// in order.
    /// </summary>
    private readonly Channel<string> _receivedOnHost = Channel.CreateUnbounded<string>();
    private RemoteSession _controller = null!;
    private RemoteSession _controlled = null!;
    private Task _controllerLoop = null!;
    private Task _controlledLoop = null!;

    public async Task InitializeAsync()
    {
        Directory.CreateDirectory(_work);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var viewerClient = new TcpClient();
        // The connect is started before the accept and awaited after it, so both ends progress
        // together; the listener is stopped once the single connection is made.
        Task connect = viewerClient.ConnectAsync(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
        TcpClient hostClient = await listener.AcceptTcpClientAsync();
        await connect;
        listener.Stop();

        _controller = new RemoteSession(viewerClient, viewerClient.GetStream(), "111222333", "host");
        _controlled = new RemoteSession(hostClient, hostClient.GetStream(), "444555666", "viewer");
        // Attached before the loop starts, so no received file goes unreported.
        _controlled.FileReceived += path => _receivedOnHost.Writer.TryWrite(path);
        _controlledLoop = _controlled.RunControlledLoopAsync();
        _controllerLoop = _controller.RunControllerReceiveLoopAsync();
    }

    public async Task DisposeAsync()
    {
        await _controller.DisposeAsync();
        await _controlled.DisposeAsync();
        // Both loops must end within the timeout once the sessions are disposed; a loop that hangs
        // fails the test here.
        await Task.WhenAll(_controllerLoop, _controlledLoop).WaitAsync(Timeout);
    }

    /// <summary>
    /// Subscribes before the caller triggers the event and completes with the first value only,
    /// because TrySetResult ignores later raises; the returned task fails after Timeout.
    /// </summary>
    private static Task<T> Next<T>(Action<Action<T>> subscribe)
    {
        var arrived = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        subscribe(value => arrived.TrySetResult(value));
        return arrived.Task.WaitAsync(Timeout);
    }

    /// <summary>
    /// Writes a file under the test folder, creating its parent folders, and returns its full path;
    /// writing the same relative path again replaces the content.
    /// </summary>
    private string LocalFile(string relativePath, string content)
    {
        string path = Path.Combine(_work, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, content);
        return path;
    }

    /// <summary>
    /// The test polls every 100 ms, up to about ten seconds, until the viewer has a round-trip
    /// time, then checks that H.264 was not negotiated between these two sessions.
    /// </summary>
    [Fact]
    public async Task HelloAndProbesFlowSoTheViewerSeesTheHostsTimings()
    {
        // The host sends its timings only after the viewer's hello asked for them, and its round
        // trip only after the viewer echoed a probe.
        for (int i = 0; i < 100 && _controller.Performance.Snapshot().RttMs is null; i++)
            await Task.Delay(100);

        PerformanceSnapshot snapshot = _controller.Performance.Snapshot();
        Assert.NotNull(snapshot.RttMs);
        Assert.False(snapshot.H264Negotiated);
    }

    [Fact]
    public async Task ViewerListsCreatesAndRenamesInsideTheHostsHomeOnly()
    {
        var homeList = Next<FileListResponseData>(h => _controller.FileListReceived += h);
        await _controller.RequestRemoteListAsync("");
        FileListResponseData home = await homeList;
        // An empty path lists the host's home folder; the home is the top, so it has no parent.
        Assert.Equal(Path.GetFullPath(TestEnvironment.Home), home.CurrentPath);
        Assert.Null(home.ParentPath);
        Assert.Contains(home.Entries, e => e.IsDirectory && e.FullPath == _work);

        FileCreateResponseData created = await _controller.CreateRemoteEntryAsync(_work, "notes", isDirectory: true);
        Assert.True(created.Success, created.Error);
        Assert.True(Directory.Exists(Path.Combine(_work, "notes")));
        // The name already exists as a folder, so creating a file of that name is refused too.
        FileCreateResponseData duplicate = await _controller.CreateRemoteEntryAsync(_work, "notes", isDirectory: false);
        Assert.False(duplicate.Success);
        Assert.False((await _controller.CreateRemoteEntryAsync(_work, "..", isDirectory: true)).Success);

        FileOperationResponseData renamed = await _controller.RenameRemoteEntryAsync(created.FullPath!, "archive");
        Assert.True(renamed.Success, renamed.Error);
        Assert.True(Directory.Exists(Path.Combine(_work, "archive")));
        Assert.False(Directory.Exists(Path.Combine(_work, "notes")));

        // A folder copied into itself is refused rather than copied into its own new copy.
        string intoItself = "relative:" + Path.GetRelativePath(TestEnvironment.Home, renamed.FullPath!);
        // The destination, given relative to the home folder, names the source folder itself.
        Assert.False((await _controller.CopyRemoteEntryAsync(renamed.FullPath!, intoItself)).Success);
        Assert.False(Directory.Exists(Path.Combine(renamed.FullPath!, "archive")));

        // A folder outside the home folder is refused, and so is a rename that would leave it.
        var refused = Next<string>(h => _controller.FileTransferError += h);
        await _controller.RequestRemoteListAsync(Path.GetTempPath());
        Assert.False(string.IsNullOrWhiteSpace(await refused));
        // The name ../escaped would move the folder out of its parent, so the rename is refused.
        Assert.False((await _controller.RenameRemoteEntryAsync(renamed.FullPath!, "../escaped")).Success);
    }

    [Fact]
    public async Task UploadsAndDownloadsFollowEachConflictRule()
    {
        string remote = Path.Combine(_work, "remote");
        string downloads = Path.Combine(_work, "downloads");
        Directory.CreateDirectory(remote);
        Directory.CreateDirectory(downloads);

        // Upload a file, then the same name again under each rule.
        Assert.Equal(FileTransferOutcome.Completed,
            await _controller.UploadFileAsync(LocalFile("local/a.txt", "one"), remote, "rename"));
        // Each received path is read from the channel in turn, so the reads pair one to one with
        // the uploads above them.
        Assert.Equal(Path.Combine(remote, "a.txt"), await _receivedOnHost.Reader.ReadAsync().AsTask().WaitAsync(Timeout));

        await _controller.UploadFileAsync(LocalFile("local/a.txt", "two"), remote, "rename");
        // Under the rename rule the existing a.txt makes the host store the second upload as a
        // (1).txt.
        Assert.Equal(Path.Combine(remote, "a (1).txt"), await _receivedOnHost.Reader.ReadAsync().AsTask().WaitAsync(Timeout));

        await _controller.UploadFileAsync(LocalFile("local/a.txt", "three"), remote, "overwrite");
        Assert.Equal(Path.Combine(remote, "a.txt"), await _receivedOnHost.Reader.ReadAsync().AsTask().WaitAsync(Timeout));
        Assert.Equal("three", File.ReadAllText(Path.Combine(remote, "a.txt")));

        // Skip returns Skipped and writes nothing. The next channel read expects the folder, which
        // also shows that no FileReceived was raised for the skip.
        Assert.Equal(FileTransferOutcome.Skipped,
            await _controller.UploadFileAsync(LocalFile("local/a.txt", "four"), remote, "skip"));
        Assert.Equal("three", File.ReadAllText(Path.Combine(remote, "a.txt")));

        // A folder travels whole, empty folders included.
        LocalFile("local/folder/sub/b.txt", "bee");
        Directory.CreateDirectory(Path.Combine(_work, "local", "folder", "empty"));
        await _controller.UploadDirectoryAsync(Path.Combine(_work, "local", "folder"), remote, "rename");
        // A folder upload is reported once, by the path of its top folder on the host.
        Assert.Equal(Path.Combine(remote, "folder"), await _receivedOnHost.Reader.ReadAsync().AsTask().WaitAsync(Timeout));
        Assert.Equal("bee", File.ReadAllText(Path.Combine(remote, "folder", "sub", "b.txt")));
        Assert.True(Directory.Exists(Path.Combine(remote, "folder", "empty")));

        // Download back, then the same file again under each rule.
        string remoteFile = Path.Combine(remote, "a.txt");
        Assert.Equal(FileTransferOutcome.Completed, await _controller.DownloadRemoteFileAsync(remoteFile, downloads, "rename"));
        Assert.Equal("three", File.ReadAllText(Path.Combine(downloads, "a.txt")));
        // Changes the local copy so the rules below can be told apart by content.
        File.WriteAllText(Path.Combine(downloads, "a.txt"), "local");

        // The local a.txt exists, so the rename rule saves the download as a (1).txt.
        await _controller.DownloadRemoteFileAsync(remoteFile, downloads, "rename");
        Assert.Equal("three", File.ReadAllText(Path.Combine(downloads, "a (1).txt")));
        Assert.Equal(FileTransferOutcome.Skipped, await _controller.DownloadRemoteFileAsync(remoteFile, downloads, "skip"));
        Assert.Equal("local", File.ReadAllText(Path.Combine(downloads, "a.txt")));
        await _controller.DownloadRemoteFileAsync(remoteFile, downloads, "overwrite");
        Assert.Equal("three", File.ReadAllText(Path.Combine(downloads, "a.txt")));

        Assert.Equal(FileTransferOutcome.Completed,
            await _controller.DownloadRemoteDirectoryAsync(Path.Combine(remote, "folder"), downloads, "rename"));
        Assert.Equal("bee", File.ReadAllText(Path.Combine(downloads, "folder", "sub", "b.txt")));

        // A missing remote file fails the download instead of leaving it waiting.
        await Assert.ThrowsAsync<IOException>(() =>
            _controller.DownloadRemoteFileAsync(Path.Combine(remote, "missing.txt"), downloads, "rename"));
        Assert.Empty(Directory.GetFiles(downloads, "*.partial"));
    }

    [Fact]
    public async Task ClipboardTextFilesAndChatArriveOnTheOtherSide()
    {
        var text = Next<string>(h => _controlled.ClipboardTextReceived += h);
        await _controller.SendClipboardTextAsync("copied text");
        Assert.Equal("copied text", await text);

        string file = LocalFile("clip/note.txt", "note");
        LocalFile("clip/folder/inner.txt", "inner");
        var binary = Next<ClipboardBinaryReceivedData>(h => _controlled.ClipboardBinaryReceived += h);
        // A file and a folder are sent together as one clipboard package.
        await _controller.SendClipboardFilesAsync([file, Path.Combine(_work, "clip", "folder")]);
        ClipboardBinaryReceivedData files = await binary;
        Assert.Equal("files", files.Kind);
        Assert.Equal(new[] { "note.txt", "folder" }, files.TopLevelNames);
        // The package arrives as an archive at TempPath; extracting it returns paths in the order
        // of TopLevelNames.
        IReadOnlyList<string> extracted = await ClipboardPackageService.ExtractArchiveAsync(
            files.TempPath, files.TopLevelNames, CancellationToken.None);
        Assert.Equal("note", File.ReadAllText(extracted[0]));
        Assert.Equal("inner", File.ReadAllText(Path.Combine(extracted[1], "inner.txt")));

        var chat = Next<ChatTextData>(h => _controller.ChatMessageReceived += h);
        // A whitespace-only message is not delivered: chat completes with the first message to
        // arrive, and that must be the second one.
        await _controlled.SendChatAsync("   ");
        await _controlled.SendChatAsync("hello viewer");
        Assert.Equal("hello viewer", (await chat).Text);
    }

    [Fact]
    public async Task HostWithFileOperationsOffRefusesFileRequests()
    {
        // Set on the host after its loop has started, yet it governs the requests that follow.
        _controlled.AllowRemoteFileOperations = false;
        bool listed = false;
        _controller.FileListReceived += _ => listed = true;
        var refused = Next<string>(h => _controller.FileTransferError += h);

        await _controller.RequestRemoteListAsync("");
        Assert.False(string.IsNullOrWhiteSpace(await refused));
        FileCreateResponseData created = await _controller.CreateRemoteEntryAsync(_work, "blocked", isDirectory: true);
        Assert.False(created.Success);
        // The refusal came only as an error, never as a listing.
        Assert.False(listed);
        Assert.False(Directory.Exists(Path.Combine(_work, "blocked")));
    }

    [Fact]
    public async Task DisconnectEndsBothSidesWithTheirReasons()
    {
        // Disconnected carries no value, so each handler is adapted to report true.
        var viewerGone = Next<bool>(h => _controller.Disconnected += () => h(true));
        var hostGone = Next<bool>(h => _controlled.Disconnected += () => h(true));

        // Only the viewer disconnects; the host must learn of it over the connection and end its
        // loop.
        await _controller.DisconnectAsync();
        await Task.WhenAll(viewerGone, hostGone);
        await _controlledLoop.WaitAsync(Timeout);

        // The host records that the other side asked to end the session; the viewer, which started
        // it, does not.
        Assert.True(_controlled.RemoteRequestedDisconnect);
        Assert.Equal("remote-requested", _controlled.DisconnectReason);
        Assert.False(_controller.RemoteRequestedDisconnect);
        Assert.NotEqual("remote-requested", _controller.DisconnectReason);
    }
}
