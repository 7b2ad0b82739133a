/*
 * Tests the static POS terminal manager and the PrivatBank client. For the manager,
 * InitializeAsync swaps its device-settings provider and client factory for recording ones, and
 * each test opens a shift through ApplyAsync and checks which client, if any, the manager hands
 * out. ShutdownAsync after each test clears that static state. For the client, a local terminal
 * listener with ping and purchase handlers is started, the test waits until the PrivatBank
 * connector singleton answers a ping, and then buys through PrivatBankEcrPosClient to see how the
 * terminal's response code becomes an outcome.
 */
using BRIRAREN.Libs.BookKeeping;
using MELNOTIX.Libs.PBPosConnector;
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;
using PeltaZa.BL.Common.LocalSettings;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Pos;
using PeltaZa.Tests.PosConnectors;
using Xunit;

namespace PeltaZa.Tests.CashDesk;

// The POS terminal manager is static and the PrivatBank service a singleton on ws://localhost:8088:
// these tests run alone, after the parallel ones.
[CollectionDefinition("CashDeskPos", DisableParallelization = true)]
public class CashDeskPosCollection : ICollectionFixture<PBPosConnectorFixture>
{
}

/// <summary>The terminal's answer to a purchase: the response code it was given, with an RRN.</summary>
internal sealed class TerminalPurchaseHandler(string responseCode) : IPosCommandHandler
{
    /// <summary>
    /// Handles only Purchase; PingHandler covers pings.
    /// </summary>
    public bool CanHandle(string method) => method == "Purchase";

    public Task<object> HandleAsync(object request, CancellationToken ct)
    {
        var purchase = (PurchaseRequest)request;
        // Echoes the request's step and amount and always returns the same RRN, so only the
        // response code varies between tests.
        return Task.FromResult<object>(new PurchaseResponse
        {
            Step = purchase.Step,
            Params = new PurchaseResponseParams { Amount = purchase.Params.Amount, ResponseCode = responseCode, Rrn = "412345678901" }
        });
    }
}

/// <summary>
/// An IPosClient that records the bank implementation and port the manager chose, and whether it
/// was started.
/// </summary>
internal sealed class RecordingPosClient(EnumPosBankImplementation implementation, string comPort, bool failToStart = false) : IPosClient
{
    public EnumPosBankImplementation Implementation => implementation;
    public string ComPort => comPort;
    public bool Started { get; private set; }

    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        // Behaves like a terminal whose port cannot be opened.
        if (failToStart) throw new IOException("The port is busy.");
        Started = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// A ping succeeds only after a successful start.
    /// </summary>
    public Task<bool> PingAsync(CancellationToken cancellationToken = default) => Task.FromResult(Started);
    public Task<PosOperationResult> PurchaseAsync(PosPurchaseRequest request, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task<PosOperationResult> RefundAsync(PosRefundRequest request, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}

[Collection("CashDeskPos")]
public class CashDeskPosTests : IAsyncLifetime
{
    /// <summary>
    /// Every client the factory builds, so a test can tell whether the manager created one at all.
    /// </summary>
    private readonly List<RecordingPosClient> _created = [];
    /// <summary>
    /// Read inside the lambdas at call time, so a test can change the port or the start failure
    /// before it opens the shift.
    /// </summary>
    private string _comPort = "COM4";
    private bool _failToStart;

    public Task InitializeAsync()
    {
        // Provider and factory are static, so they are set again for each test, which xUnit runs
        // on a new class instance.
        PosTerminalManager.DeviceSettingsProvider = () => new DeviceSettings { ComName = _comPort, BaudRate = 115200 };
        PosTerminalManager.ClientFactory = (implementation, comPort, _) =>
        {
            var client = new RecordingPosClient(implementation, comPort, _failToStart);
            _created.Add(client);
            return client;
        };
        return Task.CompletedTask;
    }

    /// <summary>
    /// Shuts the manager down so the next test starts with no client.
    /// </summary>
    public Task DisposeAsync() => PosTerminalManager.ShutdownAsync();

    /// <summary>
    /// The merchant id has surrounding spaces, to show the manager trims them.
    /// </summary>
    private static Task OpenShiftWith(EnumPosBankImplementation implementation) =>
        PosTerminalManager.ApplyAsync(new UxPosTerminalSettings { PosBankImplementation = implementation, MerchantId = " M1 " });

    [Fact]
    public async Task OpenShift_CompanyTerminalOnThisDesk_CardPaymentGoesToItsStartedClient()
    {
        await OpenShiftWith(EnumPosBankImplementation.ABankSsi);

        var client = await PosTerminalManager.GetClientAsync();

        var created = Assert.Single(_created);
        Assert.Same(created, client);
        Assert.True(created.Started);
        Assert.Equal((EnumPosBankImplementation.ABankSsi, "COM4"), (created.Implementation, created.ComPort));
        // " M1 " is kept as M1.
        Assert.Equal("M1", PosTerminalManager.MerchantId);
        Assert.True(PosTerminalManager.IsCardPaymentAvailable);
    }

    [Fact]
    public async Task OpenShift_CompanyWithoutBankImplementation_NoCardPayment()
    {
        // Undefined means the company has no card terminal, so no client is built.
        await OpenShiftWith(EnumPosBankImplementation.Undefined);

        Assert.Null(await PosTerminalManager.GetClientAsync());
        Assert.False(PosTerminalManager.IsCardPaymentAvailable);
        Assert.Empty(_created);
    }

    [Fact]
    public async Task OpenShift_NoComPortOnThisDesk_NoCardPayment()
    {
        // An empty port name in the desk settings is enough to skip the client, even with a real
        // bank implementation.
        _comPort = string.Empty;
        await OpenShiftWith(EnumPosBankImplementation.PrivatBankEcr);

        Assert.Null(await PosTerminalManager.GetClientAsync());
        Assert.Empty(_created);
    }

    [Fact]
    public async Task OpenShift_TerminalFailsToStart_NoClientForThePayment()
    {
        _failToStart = true;
        // ApplyAsync completes without throwing when StartAsync fails, and the failed client is
        // not handed out.
        await OpenShiftWith(EnumPosBankImplementation.PrivatBankEcr);

        Assert.Null(await PosTerminalManager.GetClientAsync());
    }

    private static async Task<PosOperationResult> PurchaseOnPrivatBankTerminal(string responseCode)
    {
        // The listener plays the PrivatBank terminal over the websocket transport.
        await using PosListener terminal = new(new TerminalWebSocketTransport());
        terminal.Register(new PingHandler());
        terminal.Register(new TerminalPurchaseHandler(responseCode));
        // After the start, the loop retries the ping every 20 ms; once 100 retries (about two
        // seconds) have failed, the InvalidOperationException reaches the test.
        await terminal.StartAsync();
        // The service takes the socket a moment after the terminal's handshake.
        for (int attempt = 0; ; attempt++)
            try { await PBPosConnectorService.Singleton.SendPingAsync(2000); break; }
            catch (InvalidOperationException) when (attempt < 100) { await Task.Delay(20); }

        // Not disposed: disposing the client disposes the service of the fixture.
        PrivatBankEcrPosClient client = new("COM9", 115200);
        // The handler echoes the amount of 125.5 back in its answer.
        return await client.PurchaseAsync(new PosPurchaseRequest { Amount = 125.5m, MerchantId = "M1" });
    }

    [Fact]
    public async Task PrivatBankPurchase_TerminalApproves_ApprovedWithRrn()
    {
        // Response code 0000 is the one the terminal uses for an approval here.
        var result = await PurchaseOnPrivatBankTerminal("0000");

        Assert.Equal(PosOutcome.Approved, result.Outcome);
        Assert.Equal("412345678901", result.Rrn);
    }

    [Fact]
    public async Task PrivatBankPurchase_TerminalRefuses_DeclinedWithoutRrn()
    {
        var result = await PurchaseOnPrivatBankTerminal("1001");

        Assert.Equal(PosOutcome.Declined, result.Outcome);
        // The handler always sends an RRN, but a declined purchase comes back with an empty one
        // and keeps the terminal's code.
        Assert.Equal(string.Empty, result.Rrn);
        Assert.Equal("1001", result.ResponseCode);
    }
}
