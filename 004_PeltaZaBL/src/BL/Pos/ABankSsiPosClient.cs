/*
 * Adapts the IPosClient contract to an SsiPosService that talks to the terminal. Purchase and
 * refund requests are converted to SSI requests, with the amount in kopecks and text fields
 * trimmed, then sent. The SSI result is mapped back to a PosOperationResult whose terminal text
 * has card fields masked. Cancellation is logged and rethrown. Any other exception becomes an
 * Unknown result instead of propagating. StartAsync and DisposeAsync pass straight through to the
 * service.
 */
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.SsiPosConnector;
using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.BL.Pos;

/// <summary>
/// <c>IPosClient</c> for a payment terminal reached over a serial (COM) port in the SSI protocol.
/// Each operation is one SSI command/response exchange handled by <see cref="SsiPosService"/>;
/// everything outside the POS logic is logging only.
/// </summary>
public sealed class ABankSsiPosClient : IPosClient, IAsyncDisposable
{
    /// <summary>
    /// Static, so every instance writes through the same logger.
    /// </summary>
    private static readonly Logger _logger = new(typeof(ABankSsiPosClient));

    /// <summary>
    /// The service does all of the terminal I/O; this class only converts requests, maps results
    /// and logs.
    /// </summary>
    private readonly SsiPosService _service;

    /// <summary>Production path — the real SSI transport over the named COM port (e.g. <c>"COM4"</c>).</summary>
    public ABankSsiPosClient(string comPort, int baudRate)
        : this(new SsiPosService(new SsiSerialTransport(comPort, baudRate), null, null))
    {
    }

    /// <summary>Drives the client over the given service.</summary>
    internal ABankSsiPosClient(SsiPosService service)
    {
        // The service is stored as given, with no null check, so a null service fails on the first
        // call.
        _service = service;
    }

    public EnumPosBankImplementation Implementation => EnumPosBankImplementation.ABankSsi;

    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        _logger.Info("A-Bank SSI client: starting (opening the COM port).");
        return _service.StartAsync(cancellationToken);
    }

    public async Task<bool> PingAsync(CancellationToken cancellationToken = default)
    {
        var alive = await _service.PingAsync(cancellationToken).ConfigureAwait(false);
        _logger.Info($"A-Bank SSI client: PingDevice {(alive ? "succeeded" : "failed (no valid answer)")}.");
        return alive;
    }

    /// <summary>
    /// The UAH amount goes through ToKopecks, which multiplies by 100 and rounds midpoints away
    /// from zero. For example, 12.345 becomes 1234.5 and then 1235 kopecks. A null MerchantId is
    /// sent as an empty string.
    /// </summary>
    public async Task<PosOperationResult> PurchaseAsync(PosPurchaseRequest request, CancellationToken cancellationToken = default)
    {
        _logger.Info($"A-Bank SSI client: Purchase {request.Amount} UAH, merchantId='{request.MerchantId}', transactionUid={request.TransactionUid}.");
        try
        {
            var result = await _service.PurchaseAsync(new SsiPurchaseRequest
            {
                AmountKopecks = ToKopecks(request.Amount),
                MerchantId = request.MerchantId?.Trim() ?? string.Empty,
                TransactionUid = request.TransactionUid
            }, cancellationToken).ConfigureAwait(false);
            return LogResult(nameof(PurchaseAsync), request.TransactionUid, result);
        }
        catch (OperationCanceledException)
        {
            _logger.Warn($"A-Bank SSI client: Purchase {request.TransactionUid} was cancelled.");
            throw;
        }
        catch (Exception ex)
        {
            _logger.Error($"A-Bank SSI client: Purchase {request.TransactionUid} failed: {ex.GetType().Name}: {ex.Message}", ex);
            // Any other failure yields Outcome Unknown carrying the exception message, so the
            // caller gets a result instead of an exception.
            return new PosOperationResult { Outcome = PosOutcome.Unknown, ErrorMessage = ex.Message };
        }
    }

    public async Task<PosOperationResult> RefundAsync(PosRefundRequest request, CancellationToken cancellationToken = default)
    {
        _logger.Info($"A-Bank SSI client: Refund {request.Amount} UAH, merchantId='{request.MerchantId}', transactionUid={request.TransactionUid}, rrn='{request.Rrn}'.");
        try
        {
            // The refund also passes Rrn and AuthCode, trimmed, with null turned into an empty
            // string.
            var result = await _service.RefundAsync(new SsiRefundRequest
            {
                AmountKopecks = ToKopecks(request.Amount),
                MerchantId = request.MerchantId?.Trim() ?? string.Empty,
                TransactionUid = request.TransactionUid,
                Rrn = request.Rrn?.Trim() ?? string.Empty,
                AuthCode = request.AuthCode?.Trim() ?? string.Empty
            }, cancellationToken).ConfigureAwait(false);
            return LogResult(nameof(RefundAsync), request.TransactionUid, result);
        }
        catch (OperationCanceledException)
        {
            _logger.Warn($"A-Bank SSI client: Refund {request.TransactionUid} was cancelled.");
            throw;
        }
        catch (Exception ex)
        {
            _logger.Error($"A-Bank SSI client: Refund {request.TransactionUid} failed: {ex.GetType().Name}: {ex.Message}", ex);
            return new PosOperationResult { Outcome = PosOutcome.Unknown, ErrorMessage = ex.Message };
        }
    }

    /// <summary>
    /// Maps first, so the log line shows the mapped outcome and the masked terminal text. Removing
    /// "Async" makes "PurchaseAsync" log as "Purchase".
    /// </summary>
    private static PosOperationResult LogResult(string method, string transactionUid, SsiOperationResult result)
    {
        var mapped = Map(result);
        var responseCode = result.ResponseCode;
        var errorCode = result.ErrorCode;
        _logger.Info($"A-Bank SSI client: {method.Replace("Async", string.Empty)} {transactionUid} result: " +
            $"outcome={mapped.Outcome}, responseCode='{responseCode}', errorCode='{errorCode}', " +
            $"rrn='{result.Rrn}', error='{result.ErrorMessage}', terminal answer: {mapped.RawMessage}");
        return mapped;
    }

    public ValueTask DisposeAsync()
    {
        _logger.Info("A-Bank SSI client: disposing (closing the COM port).");
        return _service.DisposeAsync();
    }

    // ---- mapping ---------------------------------------------------------------------------------------

    internal static long ToKopecks(decimal amount) =>
        (long)decimal.Round(amount * 100m, 0, MidpointRounding.AwayFromZero);

    /// <summary>
    /// Approved and Unknown pass through unchanged, and any other SSI outcome becomes Declined. Rrn
    /// is copied only when the SSI result reports approval and is empty otherwise. The raw text
    /// goes through PosRawSanitizer, which masks the values of the card keys.
    /// </summary>
    internal static PosOperationResult Map(SsiOperationResult result) => new()
    {
        Outcome = result.Outcome switch
        {
            SsiOutcome.Approved => PosOutcome.Approved,
            SsiOutcome.Unknown => PosOutcome.Unknown,
            _ => PosOutcome.Declined
        },
        Rrn = result.IsApproved ? result.Rrn : string.Empty,
        // Only sanitized terminal text leaves the mapping.
        RawMessage = PosRawSanitizer.Sanitize(result.RawMessage),
        ResponseCode = result.ResponseCode,
        ErrorMessage = result.ErrorMessage
    };
}
