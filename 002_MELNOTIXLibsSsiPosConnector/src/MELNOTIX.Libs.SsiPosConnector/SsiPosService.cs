/*
 * Runs purchase and refund operations on a POS terminal through an ISsiTransport by exchanging
 * JSON requests and replies. ExecuteAsync validates the input, waits until GetStatus reports an
 * idle status, and sends the operation. AwaitResultAsync then polls the status until it is idle
 * again and reads the outcome with GetResultByUid, falling back to GetLastResult, accepting a
 * result only when its transactionUid matches. Transport failures become null replies rather than
 * exceptions, so losing contact produces an Unknown outcome instead of an error. The service owns
 * the transport and disposes it, and the injectable delay replaces every polling and retry wait.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text.Json;
using MELNOTIX.Libs.Common.Logging;

namespace MELNOTIX.Libs.SsiPosConnector;

/// <summary>
/// Input for PurchaseAsync. The amount is sent as an invariant-culture integer string, and the
/// operation is declined before anything is sent if the amount is not positive or MerchantId or
/// TransactionUid is blank.
/// </summary>
public sealed class SsiPurchaseRequest
{
    public long AmountKopecks { get; init; }
    public string CurrencyCode { get; init; } = SsiPosService.CurrencyUah;
    public string MerchantId { get; init; } = string.Empty;

    /// <summary>
    /// The result is later looked up by this value, so it has to identify this one operation on the
    /// terminal.
    /// </summary>
    public string TransactionUid { get; init; } = string.Empty;
}

/// <summary>
/// Input for RefundAsync. At least one of Rrn or AuthCode must be non-blank; a blank one is left
/// out of the request.
/// </summary>
public sealed class SsiRefundRequest
{
    /// <summary>The amount of the refund, in kopecks (UAH * 100).</summary>
    public long AmountKopecks { get; init; }

    public string CurrencyCode { get; init; } = SsiPosService.CurrencyUah;
    public string MerchantId { get; init; } = string.Empty;
    public string TransactionUid { get; init; } = string.Empty;

    /// <summary>The RRN of the original payment.</summary>
    public string Rrn { get; init; } = string.Empty;

    public string AuthCode { get; init; } = string.Empty;
}

/// <summary>
/// The service sets Outcome to Approved, Declined or Unknown. It uses Unknown when it could not
/// learn from the terminal how the operation ended.
/// </summary>
public sealed class SsiOperationResult
{
    public SsiOutcome Outcome { get; init; }

    public bool IsApproved => Outcome == SsiOutcome.Approved;

    public string Rrn { get; init; } = string.Empty;

    public string AuthCode { get; init; } = string.Empty;

    public string ResponseCode { get; init; } = string.Empty;

    public string ErrorCode { get; init; } = string.Empty;

    public string ErrorMessage { get; init; } = string.Empty;

    public string TransactionUid { get; init; } = string.Empty;

    /// <summary>
    /// Holds the JSON of the terminal reply the result was read from; it stays empty for results
    /// built locally.
    /// </summary>
    public string RawMessage { get; init; } = string.Empty;
}

/// <summary>
/// Top-level fields of one terminal reply, plus its raw text for logging and for
/// SsiOperationResult.RawMessage.
/// </summary>
public sealed class SsiResponse
{
    public string Method { get; init; } = string.Empty;
    public bool Error { get; init; }
    public string ErrorCode { get; init; } = string.Empty;
    public string ErrorDescription { get; init; } = string.Empty;
    public string Status { get; init; } = string.Empty;

    /// <summary>
    /// TryParse stores a clone here, so the element stays usable after the JsonDocument it came
    /// from is disposed.
    /// </summary>
    public JsonElement? Params { get; init; }

    public string Raw { get; init; } = string.Empty;

    /// <summary>
    /// Looks up a key in Params case-insensitively. Strings come back as is, and null or missing
    /// values as empty. Other kinds come back as their JSON text, so a numeric responseCode 0 comes
    /// back as "0".
    /// </summary>
    public string Param(string name)
    {
        if (!Params.HasValue || Params.Value.ValueKind != JsonValueKind.Object) return string.Empty;

        foreach (JsonProperty property in Params.Value.EnumerateObject())
            if (string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase))
                return property.Value.ValueKind switch
                {
                    JsonValueKind.String => property.Value.GetString() ?? string.Empty,
                    JsonValueKind.Null or JsonValueKind.Undefined => string.Empty,
                    _ => property.Value.ToString()
                };

        return string.Empty;
    }

    public static bool TryParse(string raw, out SsiResponse response)
    {
        // The out value is set before any check, so callers always get a non-null response that
        // keeps Raw, even when false is returned.
        response = new SsiResponse { Raw = raw ?? string.Empty };
        if (string.IsNullOrWhiteSpace(raw)) return false;

        try
        {
            using JsonDocument document = JsonDocument.Parse(raw);
            JsonElement root = document.RootElement;
            if (root.ValueKind != JsonValueKind.Object) return false;

            JsonElement? parameters = null;
            string method = string.Empty;
            bool error = false;
            string errorCode = string.Empty;
            string errorDescription = string.Empty;
            string status = string.Empty;

            // Keys are matched case-insensitively and unknown keys are ignored. If a key appears
            // twice, the later value wins.
            foreach (JsonProperty property in root.EnumerateObject())
                switch (property.Name.ToLowerInvariant())
                {
                    case "method":
                        method = property.Value.ValueKind == JsonValueKind.String
                            ? property.Value.GetString() ?? string.Empty
                            : string.Empty;
                        break;
                    case "error":
                        // Only JSON true or a string that parses as true (for example "True") sets
                        // the flag; numbers and other strings leave it false.
                        error = property.Value.ValueKind == JsonValueKind.True ||
                                (property.Value.ValueKind == JsonValueKind.String &&
                                 bool.TryParse(property.Value.GetString(), out bool flag) && flag);
                        break;
                    case "errorcode":
                        errorCode = property.Value.ValueKind == JsonValueKind.String
                            ? property.Value.GetString() ?? string.Empty
                            : string.Empty;
                        break;
                    case "errordescription":
                        errorDescription = property.Value.ValueKind == JsonValueKind.String
                            ? property.Value.GetString() ?? string.Empty
                            : string.Empty;
                        break;
                    case "status":
                        status = property.Value.ValueKind == JsonValueKind.String
                            ? property.Value.GetString() ?? string.Empty
                            : string.Empty;
                        break;
                    case "params":
                        parameters = property.Value.Clone();
                        break;
                }

            response = new SsiResponse
            {
                Method = method,
                Error = error,
                ErrorCode = errorCode,
                ErrorDescription = errorDescription,
                Status = status,
                Params = parameters,
                Raw = raw
            };

            return true;
        }
        catch (JsonException)
        {
            return false;
        }
    }
}

/// <summary>
/// RequestTimeout limits each single exchange. StatusPollInterval is the wait between polls and
/// retries. IdleWaitBeforeStart is how long to wait for an idle terminal before sending.
/// OperationTimeout caps the whole result polling. RecoveryTimeout caps the time without any status
/// reply.
/// </summary>
public sealed class SsiPosOptions
{
    public TimeSpan RequestTimeout { get; init; } = TimeSpan.FromSeconds(20);
    public TimeSpan StatusPollInterval { get; init; } = TimeSpan.FromMilliseconds(500);
    public TimeSpan IdleWaitBeforeStart { get; init; } = TimeSpan.FromSeconds(10);
    public TimeSpan OperationTimeout { get; init; } = TimeSpan.FromSeconds(150);
    public TimeSpan RecoveryTimeout { get; init; } = TimeSpan.FromSeconds(60);
}

public sealed class SsiPosService(
    ISsiTransport transport,
    SsiPosOptions? options = null,
    Func<TimeSpan, CancellationToken, Task>? delay = null) : IAsyncDisposable
{
    public const string CurrencyUah = "980";
    public const string SuccessResponseCode = "0000";

    /// <summary>
    /// Used both to recognise a busy reply worth retrying and as the error code of the local
    /// "terminal busy" decline.
    /// </summary>
    public const string TerminalBusyErrorCode = "E06";

    /// <summary>
    /// A start reply with this code does not stop the operation; the result is still polled and
    /// read.
    /// </summary>
    public const string TransactionAlreadyProcessingErrorCode = "E22";

    private static readonly Logger _logger = new(typeof(SsiPosService));

    /// <summary>
    /// Null options fall back to defaults and a null delay falls back to Task.Delay, while a null
    /// transport throws at construction.
    /// </summary>
    private readonly SsiPosOptions _options = options ?? new SsiPosOptions();
    private readonly ISsiTransport _transport = transport ?? throw new ArgumentNullException(nameof(transport));
    private readonly Func<TimeSpan, CancellationToken, Task> _delay = delay ?? Task.Delay;

    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        return _transport.StartAsync(cancellationToken);
    }

    public ValueTask DisposeAsync()
    {
        return _transport.DisposeAsync();
    }

    /// <summary>
    /// Returns true only for a parsed reply without the error flag; transport failures give false
    /// rather than an exception.
    /// </summary>
    public async Task<bool> PingAsync(CancellationToken cancellationToken = default)
    {
        SsiResponse? response = await TrySendAsync("PingDevice", null, cancellationToken).ConfigureAwait(false);
        return response is { Error: false };
    }

    /// <summary>
    /// Returns null both on transport failure and on an error reply, and both wait loops treat null
    /// as "no contact".
    /// </summary>
    public async Task<string?> GetStatusAsync(CancellationToken cancellationToken = default)
    {
        SsiResponse? response = await TrySendAsync("GetStatus", null, cancellationToken).ConfigureAwait(false);
        return response is { Error: false } ? response.Status : null;
    }

    public Task<SsiOperationResult> PurchaseAsync(SsiPurchaseRequest request,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);

        Dictionary<string, object?> parameters = new()
        {
            ["transAmount"] = request.AmountKopecks.ToString(CultureInfo.InvariantCulture),
            ["transCurrency"] = request.CurrencyCode,
            ["merchantId"] = request.MerchantId,
            ["transactionUid"] = request.TransactionUid
        };

        return ExecuteAsync("Purchase", parameters, request.AmountKopecks, request.MerchantId, request.TransactionUid,
            cancellationToken);
    }

    public Task<SsiOperationResult> RefundAsync(SsiRefundRequest request,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);

        // This check runs before ExecuteAsync, so the amount, merchant and uid checks apply only
        // after it passes.
        if (string.IsNullOrWhiteSpace(request.Rrn) && string.IsNullOrWhiteSpace(request.AuthCode))
            return Task.FromResult(Declined("Refund requires the RRN or the authorization code of the original payment.",
                string.Empty, string.Empty));

        Dictionary<string, object?> parameters = new()
        {
            ["transAmount"] = request.AmountKopecks.ToString(CultureInfo.InvariantCulture),
            ["transCurrency"] = request.CurrencyCode,
            ["merchantId"] = request.MerchantId,
            ["transactionUid"] = request.TransactionUid
        };

        if (!string.IsNullOrWhiteSpace(request.Rrn)) parameters["rrn"] = request.Rrn;
        if (!string.IsNullOrWhiteSpace(request.AuthCode)) parameters["authCode"] = request.AuthCode;

        return ExecuteAsync("Refund", parameters, request.AmountKopecks, request.MerchantId, request.TransactionUid,
            cancellationToken);
    }

    /// <summary>
    /// Checks run in order: amount, merchant, uid, then idle state. If any check fails, nothing is
    /// sent to the terminal.
    /// </summary>
    private async Task<SsiOperationResult> ExecuteAsync(string method, Dictionary<string, object?>? parameters,
        long amountKopecks, string merchantId, string transactionUid, CancellationToken cancellationToken)
    {
        if (amountKopecks <= 0) return Declined("Amount must be greater than zero.", string.Empty, string.Empty);

        if (string.IsNullOrWhiteSpace(merchantId))
            return Declined("MerchantId is required.", string.Empty, string.Empty);

        if (string.IsNullOrWhiteSpace(transactionUid))
            return Declined("TransactionUid is required.", string.Empty, string.Empty);

        if (!await WaitForIdleAsync(_options.IdleWaitBeforeStart, cancellationToken).ConfigureAwait(false))
        {
            _logger.Warn(
                $"SSI {method} {transactionUid}: the terminal is busy or does not answer, the operation was not sent.");
            return Declined("The POS terminal is busy or does not answer.", TerminalBusyErrorCode, string.Empty);
        }

        // Stays null when the exchange failed. Because the terminal may still have received the
        // request, the code goes on to poll for the result instead of declining.
        SsiResponse? startResponse = null;
        try
        {
            startResponse = await SendAsync(method, parameters, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex) when (IsLinkFailure(ex))
        {
            _logger.Warn(
                $"SSI {method} {transactionUid}: no valid acknowledge ({ex.GetType().Name}), the result will be read by the transactionUid.");
        }

        // Any error reply other than E22 is a rejection and ends the operation without polling. A
        // missing reply or an E22 reply goes on to AwaitResultAsync.
        if (startResponse is { Error: true } && startResponse.ErrorCode != TransactionAlreadyProcessingErrorCode)
        {
            _logger.Warn(
                $"SSI {method} {transactionUid}: rejected by the terminal {startResponse.ErrorCode} {startResponse.ErrorDescription}.");
            return Declined(startResponse.ErrorDescription, startResponse.ErrorCode, string.Empty);
        }

        return await AwaitResultAsync(method, transactionUid, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Uses two clocks: total, limited by OperationTimeout, and sinceContact, restarted on every
    /// status reply and limited by RecoveryTimeout. With the defaults, 60 s without any status
    /// reply gives Unknown, and a terminal that keeps answering with a non-idle status gives
    /// Unknown after 150 s.
    /// </summary>
    private async Task<SsiOperationResult> AwaitResultAsync(string method, string transactionUid,
        CancellationToken cancellationToken)
    {
        Stopwatch total = Stopwatch.StartNew();

        Stopwatch sinceContact = Stopwatch.StartNew();

        string? lastLoggedStatus = null;

        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();

            string? status = await GetStatusAsync(cancellationToken).ConfigureAwait(false);

            if (status is not null)
            {
                sinceContact.Restart();

                // Logs only changes of status, not one line per poll.
                if (!string.Equals(status, lastLoggedStatus, StringComparison.OrdinalIgnoreCase))
                {
                    _logger.Info(
                        $"SSI {method} {transactionUid}: terminal status {status} after {total.Elapsed.TotalSeconds:0.0} s.");
                    lastLoggedStatus = status;
                }

                // An idle status ends polling, even on the first poll, and the result is read
                // next.
                if (IsIdle(status)) break;
            }
            else if (sinceContact.Elapsed > _options.RecoveryTimeout)
            {
                _logger.Error($"SSI {method} {transactionUid}: lost contact with the terminal, the result is unknown.");
                return Unknown("The connection with the POS terminal was lost, the result of the operation is unknown.");
            }

            if (total.Elapsed > _options.OperationTimeout)
            {
                _logger.Error(
                    $"SSI {method} {transactionUid}: the terminal is still busy after {_options.OperationTimeout.TotalSeconds:0} s, the result is unknown.");
                return Unknown("The POS terminal did not finish the operation in time, the result of the operation is unknown.");
            }

            await _delay(_options.StatusPollInterval, cancellationToken).ConfigureAwait(false);
        }

        // Retries cover transport failures and busy replies; after three failed tries this yields
        // null.
        SsiResponse? byUid = await SendWithRetryAsync("GetResultByUid",
            new Dictionary<string, object?> { ["transactionUid"] = transactionUid },
            cancellationToken).ConfigureAwait(false);

        if (byUid is null)
        {
            _logger.Error(
                $"SSI {method} {transactionUid}: GetResultByUid failed, the result is unknown.");
            return Unknown("The result of the operation could not be read from the POS terminal.");
        }

        // Accepted only when the reply has no error flag and its transactionUid parameter equals
        // ours exactly.
        if (HasResultOf(byUid, transactionUid)) return FromResult(byUid, transactionUid);

        // The fallback must match the uid too, so the result of another operation is never
        // reported as this one.
        SsiResponse? lastResult = await SendWithRetryAsync("GetLastResult", null, cancellationToken).ConfigureAwait(false);
        if (lastResult is not null && HasResultOf(lastResult, transactionUid))
            return FromResult(lastResult, transactionUid);

        // GetResultByUid errored and the fallback did not match, so the outcome cannot be known.
        if (byUid.Error)
        {
            _logger.Error(
                $"SSI {method} {transactionUid}: GetResultByUid returned {byUid.ErrorCode}, the result is unknown.");
            return Unknown("The result of the operation could not be read from the POS terminal.");
        }

        // GetResultByUid answered without error but for another uid. The operation is declined,
        // using the GetLastResult error details when that reply had the error flag set.
        string description = lastResult is { Error: true } ? lastResult.ErrorDescription : string.Empty;
        string errorCode = lastResult is { Error: true } ? lastResult.ErrorCode : string.Empty;
        _logger.Info($"SSI {method} {transactionUid}: not approved. {errorCode} {description}");
        return Declined(string.IsNullOrEmpty(description) ? "The operation was not approved." : description, errorCode,
            transactionUid);
    }

    private static bool HasResultOf(SsiResponse response, string transactionUid)
    {
        return response is { Error: false } &&
               string.Equals(response.Param("transactionUid"), transactionUid, StringComparison.Ordinal);
    }

    /// <summary>
    /// Trims before comparing: " 00 " and "0000" are approved, while "0", "000" and null are not.
    /// </summary>
    public static bool IsApprovedResponseCode(string responseCode)
    {
        return responseCode is not null && (string.Equals(responseCode.Trim(), SuccessResponseCode, StringComparison.Ordinal) ||
                                       string.Equals(responseCode.Trim(), "00", StringComparison.Ordinal));
    }

    /// <summary>
    /// The message falls back to transactionResult when errorDetails is empty, and it is cleared
    /// for approved results.
    /// </summary>
    private static SsiOperationResult FromResult(SsiResponse response, string transactionUid)
    {
        string responseCode = response.Param("responseCode");
        bool approved = IsApprovedResponseCode(responseCode);

        string errorDetails = response.Param("errorDetails");
        if (string.IsNullOrEmpty(errorDetails)) errorDetails = response.Param("transactionResult");

        return new SsiOperationResult
        {
            Outcome = approved ? SsiOutcome.Approved : SsiOutcome.Declined,
            Rrn = response.Param("rrn"),
            AuthCode = response.Param("authCode"),
            ResponseCode = responseCode,
            ErrorMessage = approved ? string.Empty : errorDetails,
            TransactionUid = transactionUid,
            RawMessage = response.Raw
        };
    }

    /// <summary>
    /// Polls at least once, even with a zero timeout. With the defaults of 10 s and 0.5 s, that is
    /// about 20 polls plus the time each exchange takes.
    /// </summary>
    private async Task<bool> WaitForIdleAsync(TimeSpan timeout, CancellationToken cancellationToken)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (true)
        {
            string? status = await GetStatusAsync(cancellationToken).ConfigureAwait(false);
            if (status is not null && IsIdle(status)) return true;
            if (watch.Elapsed >= timeout) return false;

            await _delay(_options.StatusPollInterval, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Only S00 and S08, in any letter case, count as idle.
    /// </summary>
    private static bool IsIdle(string status)
    {
        return string.Equals(status, "S00", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(status, "S08", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Retries only when there is no reply or the reply is E06. Any other reply, including other
    /// errors, is returned at once. The delay runs only between tries.
    /// </summary>
    private async Task<SsiResponse?> SendWithRetryAsync(string method, Dictionary<string, object?>? parameters,
        CancellationToken cancellationToken, int attempts = 3)
    {
        for (int attempt = 1; attempt <= attempts; attempt++)
        {
            SsiResponse? response = await TrySendAsync(method, parameters, cancellationToken).ConfigureAwait(false);
            if (response is not null && (!response.Error || response.ErrorCode != TerminalBusyErrorCode)) return response;

            if (attempt < attempts)
                await _delay(_options.StatusPollInterval, cancellationToken).ConfigureAwait(false);
        }

        return null;
    }

    /// <summary>
    /// Turns transport failures into a logged null. Cancellation and other exception types still
    /// propagate.
    /// </summary>
    private async Task<SsiResponse?> TrySendAsync(string method, Dictionary<string, object?>? parameters,
        CancellationToken cancellationToken)
    {
        try
        {
            return await SendAsync(method, parameters, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex) when (IsLinkFailure(ex))
        {
            _logger.Warn($"SSI {method}: {ex.GetType().Name} {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// Sends {"method": ..., "params": {...}} and leaves params out when none are given. An
    /// unparseable reply raises InvalidDataException, which IsLinkFailure counts as a transport
    /// failure.
    /// </summary>
    private async Task<SsiResponse> SendAsync(string method, Dictionary<string, object?>? parameters,
        CancellationToken cancellationToken)
    {
        Dictionary<string, object?> request = new() { ["method"] = method };
        if (parameters is not null) request["params"] = parameters;

        string raw = await _transport
            .ExchangeAsync(JsonSerializer.Serialize(request), _options.RequestTimeout, cancellationToken)
            .ConfigureAwait(false);
        if (!SsiResponse.TryParse(raw, out SsiResponse response))
            throw new InvalidDataException("The POS terminal returned a response that is not a valid SSI JSON message.");

        return response;
    }

    /// <summary>
    /// These exception types count as transport problems and make the calling method treat the
    /// exchange as unanswered. All other exceptions reach the caller.
    /// </summary>
    private static bool IsLinkFailure(Exception ex)
    {
        return ex is TimeoutException or IOException or InvalidDataException or InvalidOperationException
            or UnauthorizedAccessException;
    }

    /// <summary>
    /// Also used for local validation failures, which carry an empty transactionUid.
    /// </summary>
    private static SsiOperationResult Declined(string message, string errorCode = "", string transactionUid = "")
    {
        return new SsiOperationResult
        {
            Outcome = SsiOutcome.Declined,
            ErrorMessage = message,
            ErrorCode = errorCode,
            TransactionUid = transactionUid
        };
    }

    private static SsiOperationResult Unknown(string message)
    {
        return new SsiOperationResult { Outcome = SsiOutcome.Unknown, ErrorMessage = message };
    }
}
