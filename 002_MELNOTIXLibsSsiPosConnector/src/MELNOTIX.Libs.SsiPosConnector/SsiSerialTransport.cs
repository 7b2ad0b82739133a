/*
 * Carries SSI JSON requests over a serial port, one exchange at a time. ExchangeAsync takes a
 * semaphore, keeps a minimum gap after the previous response, discards stale input, writes the
 * encoded frame, and then reads on a worker thread in short timed slices. Reading stops when
 * SsiFrameParser yields a valid frame or the overall timeout passes. StartAsync must open the port
 * before any exchange; DisposeAsync closes the port and disposes the semaphore.
 */
using System.Diagnostics;
using System.IO.Ports;
using MELNOTIX.Libs.Common.Logging;

namespace MELNOTIX.Libs.SsiPosConnector;

public sealed class SsiSerialTransport : ISsiTransport, IAsyncDisposable
{
    /// <summary>
    /// Each Read blocks at most this long, so cancellation and the overall timeout are checked
    /// about four times a second.
    /// </summary>
    private const int ReadSliceMilliseconds = 250;

    public static readonly TimeSpan MinPauseBetweenRequests = TimeSpan.FromMilliseconds(250);

    private static readonly Logger _logger = new(typeof(SsiSerialTransport));

    /// <summary>
    /// Serialises exchanges so that replies cannot be mixed between concurrent callers; it also
    /// guards _lastResponseUtc.
    /// </summary>
    private readonly SemaphoreSlim _lock = new(1, 1);
    private readonly SerialPort _port;
    /// <summary>
    /// MinValue means the first request never waits for the pause.
    /// </summary>
    private DateTime _lastResponseUtc = DateTime.MinValue;

    public SsiSerialTransport(string portName, int baudRate)
    {
        _port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One)
        {
            ReadTimeout = ReadSliceMilliseconds,
            WriteTimeout = 5000
        };
    }

    public bool IsOpen => _port.IsOpen;

    /// <summary>
    /// Does nothing if the port is already open; an open failure is logged and rethrown.
    /// </summary>
    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        if (!_port.IsOpen)
        {
            _logger.Info($"SSI serial transport: opening {_port.PortName} ({_port.BaudRate} baud).");
            Stopwatch watch = Stopwatch.StartNew();
            try
            {
                _port.Open();
            }
            catch (Exception ex)
            {
                _logger.Error(
                    $"SSI serial transport: opening {_port.PortName} failed after {watch.ElapsedMilliseconds} ms: {ex.GetType().Name}: {ex.Message}",
                    ex);
                throw;
            }

            _logger.Info($"SSI serial transport: {_port.PortName} opened in {watch.ElapsedMilliseconds} ms.");
        }

        return Task.CompletedTask;
    }

    public async Task<string> ExchangeAsync(string requestJson, TimeSpan timeout,
        CancellationToken cancellationToken = default)
    {
        await _lock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            if (!_port.IsOpen) throw new IOException("Port " + _port.PortName + " is not open.");

            // For example, a previous response 100 ms ago gives a wait of 150 ms.
            TimeSpan sincePrevious = DateTime.UtcNow - _lastResponseUtc;
            if (sincePrevious < MinPauseBetweenRequests)
                await Task.Delay(MinPauseBetweenRequests - sincePrevious, cancellationToken).ConfigureAwait(false);

            // Drops leftover bytes so that a late reply to an earlier request is not taken as this
            // one's.
            _port.DiscardInBuffer();

            byte[] frame = SsiFrame.Encode(requestJson);
            string response = await Task
                .Run(() => WriteAndRead(frame, requestJson, timeout, cancellationToken), cancellationToken)
                .ConfigureAwait(false);

            // Updated only after a successful response; a timeout or failure leaves the previous
            // time.
            _lastResponseUtc = DateTime.UtcNow;

            return response;
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// A fresh parser per exchange keeps partial bytes from one exchange out of the next. GetStatus
    /// requests are not logged, to keep polling quiet.
    /// </summary>
    private string WriteAndRead(byte[] frame, string requestJson, TimeSpan timeout, CancellationToken cancellationToken)
    {
        Stopwatch watch = Stopwatch.StartNew();
        bool statusPoll = IsStatusPoll(requestJson);

        if (!statusPoll)
            _logger.Debug($"SSI serial transport: {_port.PortName} sending {frame.Length} bytes: {Describe(requestJson)}.");

        _port.Write(frame, 0, frame.Length);

        SsiFrameParser parser = new();
        byte[] buffer = new byte[2048];

        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();

            TimeSpan remaining = timeout - watch.Elapsed;
            if (remaining <= TimeSpan.Zero)
            {
                _logger.Warn(
                    $"SSI serial transport: {_port.PortName} no response to {Describe(requestJson)} within {timeout.TotalSeconds:0.#} s.");
                throw new TimeoutException($"No response from the POS terminal within {timeout.TotalSeconds:0.#} s.");
            }

            // With 80 ms left the slice is 80 ms, with 5 s left it is 250 ms, and it is never
            // below 1 ms.
            _port.ReadTimeout = (int)Math.Clamp(remaining.TotalMilliseconds, 1, ReadSliceMilliseconds);

            int read;
            try
            {
                read = _port.Read(buffer, 0, buffer.Length);
            }
            catch (TimeoutException)
            {
                // An empty slice only loops back to recheck cancellation and the overall timeout.
                continue;
            }

            if (read <= 0) throw new IOException("The serial port was closed.");

            parser.Append(buffer.AsSpan(0, read));
            // The first valid frame is returned, and any bytes after it are discarded with the
            // parser.
            if (parser.TryRead(out string json))
            {
                if (!statusPoll)
                    _logger.Debug($"SSI serial transport: {_port.PortName} got a response ({json.Length} chars) in {watch.ElapsedMilliseconds} ms.");

                return json;
            }
        }
    }

    /// <summary>
    /// A failure while closing is logged rather than thrown, and the port and semaphore are
    /// disposed afterwards.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        Stopwatch watch = Stopwatch.StartNew();
        _logger.Info("SSI serial transport: closing " + _port.PortName + ".");

        try
        {
            if (_port.IsOpen) _port.Close();
        }
        catch (Exception ex)
        {
            _logger.Warn($"SSI serial transport: closing {_port.PortName} failed: {ex.GetType().Name}: {ex.Message}");
        }

        _port.Dispose();
        _lock.Dispose();

        _logger.Info($"SSI serial transport: {_port.PortName} closed in {watch.ElapsedMilliseconds} ms.");

        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// A request that cannot be parsed counts as not a status poll, so it is still logged.
    /// </summary>
    private static bool IsStatusPoll(string requestJson)
    {
        try
        {
            using var document = System.Text.Json.JsonDocument.Parse(requestJson);

            return document.RootElement.TryGetProperty("method", out System.Text.Json.JsonElement method)
                   && string.Equals(method.GetString(), "GetStatus", StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Reports only the method name, leaving the parameters out of the log.
    /// </summary>
    private static string Describe(string requestJson)
    {
        try
        {
            using var document = System.Text.Json.JsonDocument.Parse(requestJson);

            return document.RootElement.TryGetProperty("method", out System.Text.Json.JsonElement method) ? "method=" + method.GetString() : "a request without a method";
        }
        catch
        {
            return "a request that is not JSON";
        }
    }
}
