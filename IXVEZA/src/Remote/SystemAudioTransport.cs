using IXVEZA.Networking;
using NAudio.Wave;

namespace IXVEZA.Remote;

/// <summary>
/// The session's system sound. The controller asks for it (SystemAudioRequest) and plays the PCM
/// that arrives; the controlled side captures what the machine plays (WASAPI loopback), converts
/// it to 16-bit PCM and sends its state and the samples. No device is opened until audio is asked
/// for.
/// </summary>
public sealed class SystemAudioTransport : IDisposable
{
    public const int Off = 0;
    public const int On = 1;
    public const int Unavailable = 2;
    public const int Pending = 3;

    private readonly CancellationToken _token;
    private readonly Func<MessageType, byte[], Task> _send;
    private readonly object _gate = new();
    private WasapiLoopbackCapture? _capture;
    private WaveOutEvent? _player;
    private BufferedWaveProvider? _playback;
    private int _state;
    private bool _disposed;

    public SystemAudioTransport(CancellationToken token, Func<MessageType, byte[], Task> send)
    {
        _token = token;
        _send = send;
    }

    public event Action? StateChanged;

    public int State => Volatile.Read(ref _state);

    public string Diagnostics { get; private set; } = "";

    /// <summary>Controller: asks the controlled side to start or stop sending its sound.</summary>
    public async Task RequestAsync(bool enabled)
    {
        SetState(enabled ? Pending : Off, enabled ? "requested" : "stopped");
        if (!enabled)
        {
            StopPlayback();
        }
        await _send(MessageType.SystemAudioRequest, Protocol.Json(new SystemAudioRequestData { Enabled = enabled }));
    }

    /// <summary>Controller: the controlled side's answer; the playback format comes with it.</summary>
    public void ReceiveState(byte[] payload)
    {
        var data = Protocol.FromJson<SystemAudioStateData>(payload) ?? new SystemAudioStateData();
        lock (_gate)
        {
            if (data.State == On && !_disposed && data.SampleRate > 0 && data.Channels > 0)
            {
                var format = new WaveFormat(data.SampleRate, 16, data.Channels);
                if (_playback is null || !_playback.WaveFormat.Equals(format))
                {
                    StopPlaybackLocked();
                    _playback = new BufferedWaveProvider(format) { DiscardOnBufferOverflow = true, BufferDuration = TimeSpan.FromSeconds(2) };
                }
            }
            else
            {
                StopPlaybackLocked();
            }
        }
        SetState(data.State, data.Message);
    }

    /// <summary>Controller: a block of 16-bit PCM in the announced format.</summary>
    public void ReceivePcm(byte[] payload)
    {
        lock (_gate)
        {
            if (_playback is null || _disposed || State != On)
            {
                return;
            }
            _playback.AddSamples(payload, 0, payload.Length);
            if (_player is null)
            {
                try
                {
                    _player = new WaveOutEvent { DesiredLatency = 200 };
                    _player.Init(_playback);
                    _player.Play();
                }
                catch (Exception ex)
                {
                    _player?.Dispose();
                    _player = null;
                    _playback = null;
                    Diagnostics = "playback unavailable: " + ex.Message;
                }
            }
        }
    }

    /// <summary>Controlled side: starts or stops capturing what the machine plays, as the controller asked.</summary>
    public async Task HandleRequestAsync(byte[] payload)
    {
        bool enabled = Protocol.FromJson<SystemAudioRequestData>(payload)?.Enabled == true;
        SystemAudioStateData answer;
        lock (_gate)
        {
            StopCaptureLocked();
            if (!enabled || _disposed)
            {
                answer = new SystemAudioStateData { State = Off, Message = "stopped" };
            }
            else
            {
                try
                {
                    var capture = new WasapiLoopbackCapture();
                    var format = capture.WaveFormat;
                    capture.DataAvailable += (_, e) => OnCaptured(format, e.Buffer, e.BytesRecorded);
                    capture.StartRecording();
                    _capture = capture;
                    answer = new SystemAudioStateData { State = On, SampleRate = format.SampleRate, Channels = format.Channels, Message = "capturing" };
                }
                catch (Exception ex)
                {
                    answer = new SystemAudioStateData { State = Unavailable, Message = ex.Message };
                }
            }
        }
        SetState(answer.State, answer.Message);
        await _send(MessageType.SystemAudioState, Protocol.Json(answer));
    }

    private void OnCaptured(WaveFormat format, byte[] buffer, int count)
    {
        if (count <= 0 || _token.IsCancellationRequested)
        {
            return;
        }
        byte[] pcm = ToPcm16(format, buffer, count);
        if (pcm.Length > 0)
        {
            _ = _send(MessageType.SystemAudioPcm, pcm).ContinueWith(static t => _ = t.Exception, TaskScheduler.Default);
        }
    }

    /// <summary>Loopback capture gives the mixer's format, usually 32-bit float; the wire carries 16-bit PCM.</summary>
    private static byte[] ToPcm16(WaveFormat format, byte[] buffer, int count)
    {
        if (format.Encoding == WaveFormatEncoding.IeeeFloat || (format.Encoding == WaveFormatEncoding.Extensible && format.BitsPerSample == 32))
        {
            var result = new byte[count / 2];
            for (int i = 0, o = 0; i + 3 < count; i += 4, o += 2)
            {
                float sample = Math.Clamp(BitConverter.ToSingle(buffer, i), -1f, 1f);
                short value = (short)(sample * short.MaxValue);
                result[o] = (byte)value;
                result[o + 1] = (byte)(value >> 8);
            }
            return result;
        }
        return format.BitsPerSample == 16 ? buffer.AsSpan(0, count).ToArray() : [];
    }

    private void SetState(int state, string message)
    {
        Volatile.Write(ref _state, state);
        Diagnostics = message;
        StateChanged?.Invoke();
    }

    private void StopPlayback()
    {
        lock (_gate)
        {
            StopPlaybackLocked();
        }
    }

    private void StopPlaybackLocked()
    {
        _player?.Dispose();
        _player = null;
        _playback = null;
    }

    private void StopCaptureLocked()
    {
        if (_capture is null)
        {
            return;
        }
        try { _capture.StopRecording(); } catch { }
        _capture.Dispose();
        _capture = null;
    }

    public void Dispose()
    {
        lock (_gate)
        {
            _disposed = true;
            StopCaptureLocked();
            StopPlaybackLocked();
        }
    }
}

public sealed class SystemAudioRequestData
{
    public bool Enabled { get; set; }
}

public sealed class SystemAudioStateData
{
    public int State { get; set; }
    public int SampleRate { get; set; }
    public int Channels { get; set; }
    public string Message { get; set; } = "";
}
