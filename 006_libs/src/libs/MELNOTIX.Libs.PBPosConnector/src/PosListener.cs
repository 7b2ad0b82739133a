/*
 * Receives text messages from an IPosTransport, hands each to the first registered handler that
 * accepts its method, and sends the reply back through the same transport. StartAsync starts the
 * transport and then one background pump that reads Incoming until the channel completes or the
 * linked token is cancelled; DisposeAsync stops the pump before disposing the transport. Pings
 * take a separate path that answers with a PingResponse, while other text is parsed as PosMessage.
 * Parse failures, missing handlers and handler exceptions are answered with error or service
 * replies instead of ending the loop, and outgoing JSON and transport errors are queued for
 * GetLog.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;

namespace MELNOTIX.Libs.PBPosConnector;

public sealed class PosListener : IAsyncDisposable
{
    private readonly IPosTransport _transport;
    /// <summary>
    /// Checked in registration order, so the first handler whose CanHandle matches wins. The pump
    /// reads this list without locking, so handlers are best registered before StartAsync.
    /// </summary>
    private readonly List<IPosCommandHandler> _handlers = [];
    /// <summary>
    /// Owned by the listener; DisposeAsync cancels it to stop the pump even when the caller's token
    /// never fires.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();
    /// <summary>
    /// Concurrent because the pump task writes while GetLog callers read from other threads;
    /// nothing removes entries, so it grows for the listener's lifetime.
    /// </summary>
    private readonly ConcurrentQueue<string> _log = new();
    private Task? _pumpTask;
    /// <summary>
    /// Combines _cts with the caller's token; disposed only after the pump has finished using it.
    /// </summary>
    private CancellationTokenSource? _linkedCts;

    public PosListener(IPosTransport transport)
    {
        _transport = transport;
    }

    public void Register(IPosCommandHandler handler) => _handlers.Add(handler);

    /// <summary>
    /// Returns a snapshot, so entries added later do not appear in an already returned sequence.
    /// </summary>
    public IEnumerable<string> GetLog() => _log.ToArray();

    public async Task StartAsync(CancellationToken externalCt = default)
    {
        // Cancelling either DisposeAsync's source or the caller's token stops both the transport's
        // reader and the pump.
        _linkedCts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, externalCt);
        // Awaited first, so a transport that cannot start throws out of StartAsync and no pump is
        // created.
        await _transport.StartAsync(_linkedCts.Token);
        // StartAsync returns once the pump is scheduled; the task is kept so DisposeAsync can
        // await it.
        _pumpTask = Task.Run(() => PumpAsync(_linkedCts.Token), _linkedCts.Token);
    }

    /// <summary>
    /// Ends normally when the transport completes its channel; on cancellation ReadAllAsync throws
    /// OperationCanceledException, which faults this task and is swallowed in DisposeAsync.
    /// </summary>
    private async Task PumpAsync(CancellationToken ct)
    {
        await foreach (string raw in _transport.Incoming.ReadAllAsync(ct))
        {
            // Transports post read failures as text with this prefix; they are logged but never
            // answered, since no request produced them.
            if (raw.StartsWith("__TRANSPORT_ERROR__"))
            {
                _log.Enqueue(raw);
                continue;
            }

            bool isPing = false;
            string? method = null;
            // Only a probe for the method name; parse errors are ignored so malformed text falls
            // through to PosMessage.TryParse. Example: the text hello throws here, isPing stays
            // false, and the peer receives a "Parse error:" PosMessage.
            try
            {
                using JsonDocument doc = JsonDocument.Parse(raw);
                if (doc.RootElement.TryGetProperty("method", out JsonElement methodProp))
                {
                    method = methodProp.GetString();
                    // A non-string method value makes GetString throw; the empty catch then leaves
                    // isPing false and the message takes the generic path.
                    isPing = string.Equals(method, "PingDevice", StringComparison.OrdinalIgnoreCase) ||
                             string.Equals(method, "Ping", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch { }

            // Every outcome on this path is a PingResponse, so the peer gets the ping shape back
            // even when no handler exists or deserialization fails.
            if (isPing)
            {
                PingMessage? ping = null;
                object resp;
                try
                {
                    ping = JsonSerializer.Deserialize<PingMessage>(raw);
                    // method cannot be null here, since isPing required it to equal one of two
                    // literal names.
                    IPosCommandHandler? h = _handlers.FirstOrDefault(h => h.CanHandle(method!));
                    if (h is null)
                    {
                        // No handler registered: an error ping with code 99 and responseCode 1999.
                        resp = new PingResponse
                        {
                            Method = method!,
                            Step = 0,
                            Params = new PingResponseParams { Code = "99", ResponseCode = "1999" },
                            Error = true,
                            ErrorDescription = "Ping handler not implemented"
                        };
                    }
                    else
                    {
                        resp = await h.HandleAsync(ping!, ct);
                    }
                }
                catch (Exception ex)
                {
                    // Deserialization or handler failures give responseCode 1998 with the
                    // exception text appended to the description.
                    resp = new PingResponse
                    {
                        Method = method ?? "PingDevice",
                        Step = 0,
                        Params = new PingResponseParams { Code = "99", ResponseCode = "1998" },
                        Error = true,
                        ErrorDescription = "Ping internal error: " + ex.Message
                    };
                }
                await SafeSendPingResponse((PingResponse)resp, ct);
                continue;
            }

            // Non-ping text that is not valid PosMessage JSON, or is the literal null, gets a
            // parse-error reply and is not dispatched.
            if (!PosMessage.TryParse(raw, out PosMessage? posRequest, out string? err))
            {
                PosMessage errMsg = BuildParseError(err);
                await SafeSend(errMsg, ct);
                continue;
            }

            object respPm;
            try
            {
                // The shown handlers compare method names case-insensitively, so "purchase" and
                // "Purchase" reach the same handler.
                IPosCommandHandler? h = _handlers.FirstOrDefault(h => h.CanHandle(posRequest!.Method));
                if (h is null)
                {
                    // An unknown method is not flagged as an error: the reply is a ServiceMessage
                    // with error false, msgType methodNotImplemented and the original method name.
                    respPm = BuildNotImplemented(posRequest!.Method);
                }
                else
                {
                    // Purchase and refund are re-read from the raw text into the typed requests
                    // their handlers require; any other method receives the generic PosMessage.
                    // Example: "PURCHASE" lowercases to "purchase", so a PurchaseRequest is built
                    // and handed to the matched handler.
                    object request = posRequest!.Method.ToLowerInvariant() switch
                    {
                        "purchase" => JsonSerializer.Deserialize<PurchaseRequest>(raw)!,
                        "refund" => JsonSerializer.Deserialize<RefundRequest>(raw)!,
                        _ => posRequest!
                    };
                    respPm = await h.HandleAsync(request, ct);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from typed deserialization or from the handler become an error reply
                // under the request's method with responseCode 1998.
                respPm = BuildInternalError(posRequest!.Method, ex);
            }
            await SafeSend(respPm, ct);
        }
    }

    private async Task SafeSend(object msg, CancellationToken ct)
    {
        // Default options, so property names come from each DTO's JsonPropertyName attributes.
        string json = JsonSerializer.Serialize(msg);
        // Logged before sending, so a TX entry exists even when the send then fails.
        _log.Enqueue("TX:" + json);
        try
        {
            await _transport.SendAsync(json, ct);
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            _log.Enqueue("TX_ERROR:" + ex.Message);
        }
    }

    private Task SafeSendPingResponse(PingResponse resp, CancellationToken ct)
    {
        return SafeSend(resp, ct);
    }

    /// <summary>
    /// Reply for unparseable input: method Unknown, code 99, responseCode 1999, and the parser's
    /// message after "Parse error: ".
    /// </summary>
    private static PosMessage BuildParseError(string? details) => new()
    {
        Method = "Unknown",
        Step = 0,
        Params = new Dictionary<string, string>
        {
            ["code"] = "99",
            ["responseCode"] = "1999"
        },
        Error = true,
        ErrorDescription = "Parse error: " + details
    };

    private static PosMessage BuildNotImplemented(string method) => new()
    {
        Method = "ServiceMessage",
        Step = 0,
        Params = new Dictionary<string, string>
        {
            ["msgType"] = "methodNotImplemented",
            ["originalMethod"] = method
        },
        Error = false,
        ErrorDescription = ""
    };

    private static PosMessage BuildInternalError(string method, Exception ex) => new()
    {
        Method = method,
        Step = 0,
        Params = new Dictionary<string, string>
        {
            ["code"] = "99",
            ["responseCode"] = "1998"
        },
        Error = true,
        ErrorDescription = "Internal error" + (ex is OperationCanceledException ? string.Empty : ": " + ex.Message)
    };

    public async ValueTask DisposeAsync()
    {
        // Cancelling first wakes the pump's ReadAllAsync so the await below can finish.
        _cts.Cancel();
        if (_pumpTask is not null)
        {
            try { await _pumpTask.ConfigureAwait(false); } catch { }
            _pumpTask = null;
        }
        // Disposed only after the pump has stopped, so no running code still holds its token; the
        // transport is disposed last.
        if (_linkedCts is not null)
        {
            _linkedCts.Dispose();
            _linkedCts = null;
        }
        await _transport.DisposeAsync();
    }
}
