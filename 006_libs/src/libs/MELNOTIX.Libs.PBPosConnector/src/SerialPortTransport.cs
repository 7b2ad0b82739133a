/*
 * Carries POS messages over a serial port as byte frames, each ended by the single _terminator
 * byte. StartAsync opens the port, logging and rethrowing if that fails, then starts a background
 * reader that gathers bytes up to the terminator, decodes each frame to text and posts it to the
 * unbounded Incoming channel; read failures are posted there as __TRANSPORT_ERROR__ strings.
 * SendAsync and SendHandshakeAsync write synchronously on the caller's thread and require an open
 * port. DisposeAsync closes the port and completes Incoming, which lets a consumer such as
 * PosListener's pump finish.
 */
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading.Channels;
using MELNOTIX.Libs.Common.Logging;

namespace MELNOTIX.Libs.PBPosConnector;

public sealed class SerialPortTransport : IPosTransport, IAsyncDisposable
{
    private static readonly Logger _logger = new(typeof(SerialPortTransport));

    private readonly SerialPort _port;
    /// <summary>
    /// Unbounded, so the reader never waits on the consumer; frames accumulate if nobody reads
    /// Incoming.
    /// </summary>
    private readonly Channel<string> _incoming = Channel.CreateUnbounded<string>();
    /// <summary>
    /// Delimits frames on both sides: appended after every sent payload and dropped from every
    /// received frame.
    /// </summary>
    private readonly byte _terminator;

    public SerialPortTransport(string portName = "COM8", int baud = 115200)
    {
        // The 500 ms read timeout makes ReadByte return control regularly so the reader can
        // recheck cancellation; the write timeout bounds how long a send can block.
        _port = new SerialPort(portName, baud)
        {
            Encoding = Encoding.UTF8,
            ReadTimeout = 500,
            WriteTimeout = 500
        };
    }

    public string Name => "Serial(" + _port.PortName + ")";
    public ChannelReader<string> Incoming => _incoming.Reader;
    public bool IsOpen => _port?.IsOpen ?? false;

    public async Task StartAsync(CancellationToken ct)
    {
        _logger.Info($"PrivatBank serial transport: opening {_port.PortName} ({_port.BaudRate} baud).");
        var sw = Stopwatch.StartNew();
        try
        {
            _port.Open();
        }
        catch (Exception ex)
        {
            _logger.Error($"PrivatBank serial transport: opening {_port.PortName} failed after {sw.ElapsedMilliseconds} ms: {ex.GetType().Name}: {ex.Message}", ex);
            throw;
        }
        _logger.Info($"PrivatBank serial transport: {_port.PortName} opened in {sw.ElapsedMilliseconds} ms.");
        // The reader's task is not kept, so it stops only through ct; an
        // OperationCanceledException from WriteAsync or Task.Delay ends it without reaching any
        // caller.
        _ = Task.Run(async () =>
        {
            List<byte> buffer = [];
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    var b = _port.ReadByte();
                    if (b < 0) continue;
                    // Example: the bytes of {"method":"Ping"} followed by the terminator become
                    // one posted message, and any bytes after it start a fresh buffer.
                    if (b == _terminator)
                    {
                        byte[] raw = buffer.ToArray();
                        string text;
                        // DecodeBest is tried first; if it throws, the bytes are read as UTF-8 so
                        // the frame is still delivered.
                        try { text = EncodingHelper.DecodeBest(raw); }
                        catch { text = Encoding.UTF8.GetString(raw); }
                        buffer.Clear();
                        await _incoming.Writer.WriteAsync(text, ct);
                    }
                    else
                    {
                        buffer.Add((byte)b);
                    }
                }
                catch (TimeoutException) { }
                catch (Exception ex)
                {
                    // TryWrite succeeds on an open unbounded channel; once DisposeAsync has
                    // completed the channel it returns false and the error text is dropped.
                    _incoming.Writer.TryWrite("__TRANSPORT_ERROR__:" + ex.Message);
                    // Pauses so a port that keeps failing, for example after it is closed, does
                    // not spin the loop.
                    await Task.Delay(200, ct);
                }
            }
        }, ct);
    }

    /// <summary>
    /// Payload and terminator go out as two writes, and the returned task is already complete; a
    /// write exceeding WriteTimeout throws TimeoutException to the caller, which PosListener logs
    /// as TX_ERROR.
    /// </summary>
    public Task SendAsync(string data, CancellationToken ct)
    {
        if (!_port.IsOpen) throw new InvalidOperationException("Serial port not open");
        byte[] payload = Encoding.UTF8.GetBytes(data);
        _port.Write(payload, 0, payload.Length);
        _port.Write([_terminator], 0, 1);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Same framing as SendAsync but with a 0x00 byte written before the payload.
    /// </summary>
    public Task SendHandshakeAsync(string data, CancellationToken ct)
    {
        if (!_port.IsOpen) throw new InvalidOperationException("Serial port not open");
        byte[] nul = new byte[1] { 0x00 };
        byte[] payload = Encoding.UTF8.GetBytes(data);
        _port.Write(nul, 0, 1);
        _port.Write(payload, 0, payload.Length);
        _port.Write([_terminator], 0, 1);
        return Task.CompletedTask;
    }

    public ValueTask DisposeAsync()
    {
        var sw = Stopwatch.StartNew();
        _logger.Info("PrivatBank serial transport: closing " + _port.PortName + ".");
        // Close failures are logged as warnings so disposal still runs to the end; completing
        // Incoming afterwards lets ReadAllAsync consumers finish normally.
        try
        {
            if (_port.IsOpen) _port.Close();
        }
        catch (Exception ex)
        {
            _logger.Warn($"PrivatBank serial transport: closing {_port.PortName} failed: {ex.GetType().Name}: {ex.Message}");
        }
        _port.Dispose();
        _incoming.Writer.TryComplete();
        _logger.Info($"PrivatBank serial transport: {_port.PortName} closed in {sw.ElapsedMilliseconds} ms.");
        return ValueTask.CompletedTask;
    }
}
