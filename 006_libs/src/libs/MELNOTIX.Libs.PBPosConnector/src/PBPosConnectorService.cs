using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.PBPosConnector.DTO;
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;
using System.IO.Ports;
using System.Net.WebSockets;
using System.Reflection;
using System.Text;
using System.Threading.Channels;

namespace MELNOTIX.Libs.PBPosConnector;

/// <summary>
/// Singleton-обгортка над транспортом POS (COM-порт або WebSocket).
/// </summary>
/// <example>
/// await PBPosConnectorService.Initialize("COM8", 115200);
/// var service = PBPosConnectorService.Singleton;
///
/// // Запрос Ping
/// var ping = await service.SendPingAsync();
/// if (ping != null) { .... }
///
/// // Запрос Purchase
/// var purchaseResult = await service.SendPurchaseAsync(purchaseRequest);
/// if (purchaseResult is { } r &amp;&amp; r.Item1.Success)
/// {
///     Console.WriteLine($"RRN: {r.Item1.Rrn}");
/// }
///
/// await PBPosConnectorService.DisposeSingleton();
/// </example>
public class PBPosConnectorService : IAsyncDisposable
{
    #region Статичний логер
    private static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);
    #endregion
    #region Реалізація Сінглтона
    /// <summary>
    /// Written only under _lock; the Singleton getter reads it without the lock.
    /// </summary>
    private static PBPosConnectorService _instance = null;
    private static readonly object _lock = new object();
    /// <summary>
    /// Синглтон.
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    public static PBPosConnectorService Singleton
    {
        get
        {
            if (_instance == null)
                throw new InvalidOperationException("PBPosConnectorService is not initialized. Call Initialize() first.");

            return _instance;
        }
    }

    /// <summary>
    /// Инициализация. Создание синглтона и запуск транспорта.
    /// </summary>
    /// <param name="comPort">COM-порт POS-терминала ("COMX").</param>
    /// <param name="baud">Скорость: "9600", "19200", "38400", "57600", "115200" - должна совпасть с настройкой POS-терминала.</param>
    /// <param name="useWebSocket">Использовать WebSocket вместо COM-порта.</param>
    public static async Task Initialize(string comPort = "COM8", int baud = 115200, bool useWebSocket = false)
    {
        PBPosConnectorService instance;
        // The instance is published under the lock before starting, so a concurrent second
        // Initialize fails instead of creating another transport. Singleton can return it before
        // StartAsync has finished.
        lock (_lock)
        {
            if (_instance != null)
            {
                _logger.Error("PBPosConnectorService.Initialize: the service is already initialized (the previous one was not disposed).");
                throw new InvalidOperationException("PBPosConnectorService is already initialized.");
            }

            _instance = instance = new PBPosConnectorService(comPort, baud, useWebSocket);
        }

        _logger.Info($"PBPosConnectorService.Initialize: {comPort}, {baud} baud, webSocket={useWebSocket}.");
        try
        {
            await instance.StartAsync().ConfigureAwait(false);
        }
        catch
        {
            // Clear the slot only if it still holds this instance, since DisposeSingleton may
            // already have taken it. Then dispose, ignoring dispose errors, and rethrow the start
            // error.
            lock (_lock)
            {
                if (_instance == instance)
                    _instance = null;
            }
            try { await instance.DisposeAsync().ConfigureAwait(false); } catch { }
            throw;
        }
    }

    /// <summary>
    /// Disposes the singleton instance and resets it so a new one can be created.
    /// Use this instead of <c>await using service.DisposeAsync()</c> in static methods.
    /// </summary>
    public static async Task DisposeSingleton()
    {
        PBPosConnectorService? instance;
        // Take and clear the slot under the lock, then dispose outside it. Awaiting is not allowed
        // inside a lock block, and a new Initialize can proceed meanwhile.
        lock (_lock)
        {
            instance = _instance;
            _instance = null;
        }

        if (instance == null)
        {
            _logger.Debug("PBPosConnectorService.DisposeSingleton: there is nothing to dispose.");
            return;
        }

        _logger.Info("PBPosConnectorService.DisposeSingleton: disposing the service.");
        await instance.DisposeAsync();
        _logger.Info("PBPosConnectorService.DisposeSingleton: the service was disposed.");
    }
    #endregion

    /// <summary>
    /// A single permit: at most one request-response exchange reads Incoming at a time.
    /// </summary>
    private readonly SemaphoreSlim _ioLock = new(1, 1);
    private readonly IPosTransport _transport;
    private CancellationTokenSource? _cts;

    /// <summary>
    /// Private constructor used by Initialize() to create the singleton instance.
    /// </summary>
    private PBPosConnectorService(string comPort = "COM8", int baud = 115200, bool useWebSocket = false)
    {
        // With WebSocket the comPort and baud arguments are not used; the transport gets a fixed
        // local prefix.
        _transport = useWebSocket ? new WebSocketTransport("http://localhost:8088/pos/") : new SerialPortTransport(comPort, baud);
    }

    /// <summary>
    /// EncodingHelper registers the same provider; a failure here is ignored.
    /// </summary>
    static PBPosConnectorService()
    {
        // .NET Core не знає про CP1251/866 без цього — інакше Encoding.GetEncoding("windows-1251")
        // кидає "'windows-1251' is not a supported encoding name".
        try { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }
        catch { /* вже зареєстровано */ }
    }

    /// <summary>
    /// Starts the transport. For a COM port it sends a handshake Ping
    /// and waits up to 3 s for its answer.
    /// </summary>
    public async Task StartAsync(CancellationToken cancellationToken = default)
    {
        // Linked source: cancelling the caller's token or calling StopAsync cancels the token the
        // transport runs with.
        _cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        await _transport.StartAsync(_cts.Token).ConfigureAwait(false);

        // Одразу після відкриття COM-порту відправляємо Ping (Step=0) як handshake.
        if (_transport is SerialPortTransport sp)
        {
            var pingRequest = new PingMessage();
            var handshakeJson = pingRequest.ToJson();
            try
            {
                await sp.SendHandshakeAsync(handshakeJson, _cts.Token).ConfigureAwait(false);

                // Чекаємо Step-0-відповідь, щоб зафіксувати в лозі, що термінал справді відповів.
                bool handshakeAnswered = false;
                // This 3 s limit covers only the wait for the handshake reply. When it expires,
                // the finally block logs first, then the OperationCanceledException catch below
                // swallows the exception.
                using var handshakeCts = new CancellationTokenSource(millisecondsDelay: 3000);
                try
                {
                    // Messages that are not the Step 0 ping reply are read and dropped here.
                    await foreach (var message in _transport.Incoming.ReadAllAsync(handshakeCts.Token).ConfigureAwait(false))
                    {
                        if (PingResponse.TryParse(message, out var ping, out _)
                            && ping != null
                            && string.Equals(ping.Method, "PingDevice", StringComparison.OrdinalIgnoreCase)
                            && ping.Step == 0)
                        {
                            handshakeAnswered = true;
                            break;
                        }
                    }
                }
                finally
                {
                    // Logged in finally so the outcome is recorded even when the wait times out.
                    _logger.Info($"PBPosConnectorService.StartAsync: the handshake {(handshakeAnswered ? "was answered" : "got no answer within 3 s")} ({_transport.Name}).");
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                // Handshake errors other than cancellation are logged as warnings and do not fail
                // StartAsync.
                _logger.Warn("Handshake send failed: " + ex.Message);
            }

            // Пауза 1 с після handshake.
            try { await Task.Delay(1000, _cts.Token).ConfigureAwait(false); } catch { }
        }
    }

    /// <summary>
    /// Stops the service by cancelling and releasing its cancellation source.
    /// </summary>
    public async Task StopAsync()
    {
        // Repeat calls do nothing because _cts is set to null.
        if (_cts != null)
        {
            await _cts.CancelAsync();
            _cts.Dispose();
            _cts = null;
        }
    }

    /// <summary>
    /// Stops the service and disposes the transport.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        // Stop first so the linked token is cancelled before the transport is disposed.
        await StopAsync();
        await _transport.DisposeAsync();
    }

    /// <summary>
    /// Sends the "Ping" device request and waits for a "Ping" device response
    /// with "Step" 0.
    /// </summary>
    public async Task<PingResponse?> SendPingAsync(int timeoutMs = 5000)
    {
        // One request-response exchange at a time: SendPurchase-/
        // SendRefundAsync track their response by "Step", so another
        // simultaneous dialogue (for example, a concurrent SendPingAsync) would send them
        // the foreign response.
        await _ioLock.WaitAsync().ConfigureAwait(false);
        // WaitAsync sits before try, so Release in finally runs only after the permit was actually
        // taken.
        try
        {
            var request = new PingMessage();
            var json = request.ToJson();
            await _transport.SendAsync(json).ConfigureAwait(false);

            // The timeout covers only waiting for the reply, not the send. On expiry the error is
            // logged and null is returned. Send errors propagate to the caller after the permit is
            // released.
            using var cts = new CancellationTokenSource(timeoutMs);
            // Every non-matching message is consumed and lost. If Incoming completes, the loop
            // ends and null is returned.
            await foreach (var message in _transport.Incoming.ReadAllAsync(cts.Token).ConfigureAwait(false))
            {
                if (PingResponse.TryParse(message, out var ping, out _)
                    && ping != null
                    && string.Equals(ping.Method, "PingDevice", StringComparison.OrdinalIgnoreCase)
                    && ping.Step == 0)
                {
                    return ping;
                }
            }
        }
        catch (OperationCanceledException ex)
        {
            _logger.Error($"PBPosConnectorService.SendPingAsync operation cancelled: {ex.Message}", ex);
        }
        finally
        {
            _ioLock.Release();
        }

        return null;
    }

    /// <summary>
    /// Sends a purchase request to the POS and waits for a "Purchase" response
    /// with matching "Step" value.
    /// </summary>
    public async Task<(CardPaymentResponse, PurchaseResponse)?> SendPurchaseAsync(
        PurchaseRequest request,
        int timeoutMs = 60000)
    {
        // One request-response exchange at a time (see SendPingAsync).
        await _ioLock.WaitAsync().ConfigureAwait(false);
        try
        {
            var json = request.ToJson();
            await _transport.SendAsync(json).ConfigureAwait(false);

            using var cts = new CancellationTokenSource(timeoutMs);
            await foreach (var message in _transport.Incoming.ReadAllAsync(cts.Token).ConfigureAwait(false))
            {
                // A reply is matched by method name and by echoing the request's Step.
                if (PurchaseResponse.TryParse(message, out var purchase, out _)
                    && purchase != null
                    && string.Equals(purchase.Method, "Purchase", StringComparison.OrdinalIgnoreCase)
                    && purchase.Step == request.Step)
                {
                    // Success needs no error flag and response code "0000"; a missing Params
                    // counts as failure. Rrn is filled only on success and ErrorMessage only on
                    // failure; Message keeps the raw reply.
                    var success = !purchase.Error &&
                                  string.Equals(purchase.Params?.ResponseCode, "0000", StringComparison.OrdinalIgnoreCase);

                    var result = new CardPaymentResponse
                    {
                        Success = success,
                        Rrn = success ? purchase.Params?.Rrn ?? string.Empty : string.Empty,
                        Message = message,
                        ErrorMessage = success ? string.Empty : purchase.ErrorDescription ?? string.Empty
                    };

                    return (result, purchase);
                }
            }
        }
        catch (OperationCanceledException ex)
        {
            _logger.Error($"PBPosConnectorService.SendPurchaseAsync operation cancelled: {ex.Message}", ex);
        }
        finally
        {
            _ioLock.Release();
        }

        return null;
    }

    /// <summary>
    /// Sends a refund request and waits for a "Refund" response
    /// with matching "Step" value.
    /// </summary>
    public async Task<(CardPaymentResponse, RefundResponse)?> SendRefundAsync(
        RefundRequest request,
        int timeoutMs = 60000)
    {
        // One request-response exchange at a time (see SendPingAsync).
        await _ioLock.WaitAsync().ConfigureAwait(false);
        try
        {
            var json = request.ToJson();
            await _transport.SendAsync(json).ConfigureAwait(false);

            using var cts = new CancellationTokenSource(timeoutMs);
            await foreach (var message in _transport.Incoming.ReadAllAsync(cts.Token).ConfigureAwait(false))
            {
                // Same matching and success rule as SendPurchaseAsync, with method "Refund".
                if (RefundResponse.TryParse(message, out var refund, out _)
                    && refund != null
                    && string.Equals(refund.Method, "Refund", StringComparison.OrdinalIgnoreCase)
                    && refund.Step == request.Step)
                {
                    var success = !refund.Error &&
                                  string.Equals(refund.Params?.ResponseCode, "0000", StringComparison.OrdinalIgnoreCase);

                    var result = new CardPaymentResponse
                    {
                        Success = success,
                        Rrn = success ? refund.Params?.Rrn ?? string.Empty : string.Empty,
                        Message = message,
                        ErrorMessage = success ? string.Empty : refund.ErrorDescription ?? string.Empty
                    };

                    return (result, refund);
                }
            }
        }
        catch (OperationCanceledException ex)
        {
            _logger.Error($"PBPosConnectorService.SendRefundAsync operation cancelled: {ex.Message}", ex);
        }
        finally
        {
            _ioLock.Release();
        }

        return null;
    }

    /// <summary>
    /// Returns whether the specified system COM port exists right now.
    /// </summary>
    public static bool IsComPortAvailable(string portName)
    {
        try
        {
            // The comparison is case-insensitive, so "com8" matches "COM8". An exception while
            // listing ports yields false.
            return SerialPort.GetPortNames().Any(p =>
                string.Equals(p, portName, StringComparison.OrdinalIgnoreCase));
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Whether the COM port transport is open.
    /// For WebSocket — false.
    /// </summary>
    public bool IsPortOpen
    {
        get
        {
            return _transport is SerialPortTransport sp && sp.IsOpen;
        }
    }
}
