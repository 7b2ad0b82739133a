using System.Text.Json;
using MELNOTIX.Libs.SsiPosConnector;
using Xunit;

namespace PeltaZa.Tests.PosConnectors;

/// <summary>Plays the terminal's side of SSI: every request and answer crosses as a real SSI frame.</summary>
internal sealed class FakeSsiTerminal : ISsiTransport
{
    public string Status { get; set; } = "S00";
    /// <summary>
    /// Status takes this value once a Purchase or Refund arrives, so later GetStatus calls report
    /// it.
    /// </summary>
    public string StatusAfterStart { get; set; } = "S00";
    public string ResponseCode { get; set; } = "0000";
    public bool CorruptResult { get; set; }
    public List<JsonElement> Requests { get; } = [];

    public Task StartAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

    public Task<string> ExchangeAsync(string requestJson, TimeSpan timeout, CancellationToken cancellationToken = default)
    {
        // The request is framed and parsed back here, and the reply the same way below, so both
        // directions cross the real SSI framing.
        SsiFrameParser terminalSide = new();
        terminalSide.Append(SsiFrame.Encode(requestJson));
        Assert.True(terminalSide.TryRead(out string received));
        JsonElement request = JsonDocument.Parse(received).RootElement;
        Requests.Add(request);

        string method = request.GetProperty("method").GetString()!;
        if (method is "Purchase" or "Refund") Status = StatusAfterStart;
        string reply = method switch
        {
            "GetStatus" => $$"""{"method":"GetStatus","error":false,"status":"{{Status}}"}""",
            "GetResultByUid" => $$"""{"method":"GetResultByUid","error":false,"params":{"transactionUid":"{{request.GetProperty("params").GetProperty("transactionUid").GetString()}}","responseCode":"{{ResponseCode}}","rrn":"412345678901","authCode":"A1B2C3","errorDetails":"Insufficient funds"} }""",
            _ => $$"""{"method":"{{method}}","error":false}"""
        };

        byte[] frame = SsiFrame.Encode(reply);
        // Flipping the last byte spoils the frame, so the cash desk side reads nothing and the
        // exchange throws the TimeoutException below, as if no reply came.
        if (CorruptResult && method == "GetResultByUid") frame[^1] ^= 0xFF;

        SsiFrameParser cashDeskSide = new();
        cashDeskSide.Append(frame);
        return cashDeskSide.TryRead(out string json)
            ? Task.FromResult(json)
            : throw new TimeoutException("No valid SSI frame within the timeout.");
    }

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}

public class SsiPosServiceTests
{
    private readonly FakeSsiTerminal _terminal = new();

    /// <summary>
    /// The last argument is a delegate that completes at once, so awaiting it costs no time.
    /// </summary>
    private SsiPosService Service(TimeSpan? operationTimeout = null) =>
        new(_terminal, new SsiPosOptions { OperationTimeout = operationTimeout ?? TimeSpan.FromSeconds(5) },
            (_, _) => Task.CompletedTask);

    /// <summary>
    /// 12550 kopecks is 125.50, and it is sent as the string "12550".
    /// </summary>
    private static SsiPurchaseRequest Purchase => new() { AmountKopecks = 12550, MerchantId = "M1", TransactionUid = "uid-1" };

    [Fact]
    public async Task Ping_TerminalAnswers_True()
    {
        Assert.True(await Service().PingAsync());
        Assert.Equal("PingDevice", _terminal.Requests.Single().GetProperty("method").GetString());
    }

    [Fact]
    public async Task Purchase_Approved_ReturnsRrnAndAuthCode()
    {
        SsiOperationResult result = await Service().PurchaseAsync(Purchase);

        Assert.Equal(SsiOutcome.Approved, result.Outcome);
        Assert.Equal("412345678901", result.Rrn);
        Assert.Equal("A1B2C3", result.AuthCode);
        JsonElement sent = _terminal.Requests.Single(r => r.GetProperty("method").GetString() == "Purchase");
        Assert.Equal("12550", sent.GetProperty("params").GetProperty("transAmount").GetString());
    }

    [Fact]
    public async Task Refund_Approved_SendsTheOriginalRrn()
    {
        SsiOperationResult result = await Service().RefundAsync(new SsiRefundRequest
            { AmountKopecks = 500, MerchantId = "M1", TransactionUid = "uid-2", Rrn = "412345678901" });

        Assert.Equal(SsiOutcome.Approved, result.Outcome);
        JsonElement sent = _terminal.Requests.Single(r => r.GetProperty("method").GetString() == "Refund");
        Assert.Equal("412345678901", sent.GetProperty("params").GetProperty("rrn").GetString());
    }

    [Fact]
    public async Task Purchase_DeclinedResponseCode_IsDeclinedWithDetails()
    {
        _terminal.ResponseCode = "0051";

        SsiOperationResult result = await Service().PurchaseAsync(Purchase);

        Assert.Equal(SsiOutcome.Declined, result.Outcome);
        Assert.Equal("Insufficient funds", result.ErrorMessage);
    }

    [Fact]
    public async Task Purchase_ResultFrameUnreadable_IsUnknown()
    {
        _terminal.CorruptResult = true;

        SsiOperationResult result = await Service().PurchaseAsync(Purchase);

        Assert.Equal(SsiOutcome.Unknown, result.Outcome);
        // Each unreadable result counts as no reply. The service asks exactly three times before
        // giving up as Unknown.
        Assert.Equal(3, _terminal.Requests.Count(r => r.GetProperty("method").GetString() == "GetResultByUid"));
    }

    [Fact]
    public async Task Purchase_TerminalStillBusyAfterOperationTimeout_IsUnknown()
    {
        _terminal.StatusAfterStart = "S01";

        // A zero operation timeout with the terminal still busy ends the wait at once, and the
        // result is never asked for.
        SsiOperationResult result = await Service(TimeSpan.Zero).PurchaseAsync(Purchase);

        Assert.Equal(SsiOutcome.Unknown, result.Outcome);
        Assert.DoesNotContain(_terminal.Requests, r => r.GetProperty("method").GetString() == "GetResultByUid");
    }
}

public class ABankSsiPosClientTests
{
    [Theory]
    [InlineData("0000", false, PeltaZa.BL.Pos.PosOutcome.Approved)]
    [InlineData("0051", false, PeltaZa.BL.Pos.PosOutcome.Declined)]
    [InlineData("0000", true, PeltaZa.BL.Pos.PosOutcome.Unknown)]
    public async Task Purchase_TerminalOutcome_KeepsUnknownApartFromDeclined(string responseCode, bool corruptResult, PeltaZa.BL.Pos.PosOutcome expected)
    {
        var terminal = new FakeSsiTerminal { ResponseCode = responseCode, CorruptResult = corruptResult };
        var client = new PeltaZa.BL.Pos.ABankSsiPosClient(new SsiPosService(terminal, new SsiPosOptions(), (_, _) => Task.CompletedTask));

        // 125.5m becomes 12550 kopecks, which is checked below.
        var result = await client.PurchaseAsync(new PeltaZa.BL.Pos.PosPurchaseRequest { Amount = 125.5m, MerchantId = " M1 ", TransactionUid = "uid-3" });

        Assert.Equal(expected, result.Outcome);
        // Rrn comes through only for Approved. Declined and Unknown give an empty string although
        // the terminal sent one.
        Assert.Equal(expected == PeltaZa.BL.Pos.PosOutcome.Approved ? "412345678901" : string.Empty, result.Rrn);
        JsonElement sent = terminal.Requests.Single(r => r.GetProperty("method").GetString() == "Purchase").GetProperty("params");
        Assert.Equal("12550", sent.GetProperty("transAmount").GetString());
    }
}
