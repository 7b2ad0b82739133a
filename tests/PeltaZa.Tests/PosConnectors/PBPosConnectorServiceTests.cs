/*
 * Runs the connector service as a WebSocket server and checks ping, purchase and refund round
 * trips against a simulated terminal that connects to it as a client. The fixture starts the
 * service singleton once for the test class, retrying while the fixed port is busy, and disposes
 * it afterwards. Each test builds a PosListener over a TerminalWebSocketTransport, registers the
 * handlers for the commands it should answer, and then sends through Service. WhenConnected
 * retries a send while the service has not yet taken the terminal's socket.
 */
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Channels;
using MELNOTIX.Libs.PBPosConnector;
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using Xunit;

namespace PeltaZa.Tests.PosConnectors;

/// <summary>The terminal's end of the service's WebSocket: a client of ws://localhost:8088/pos/.</summary>
internal sealed class TerminalWebSocketTransport : IPosTransport
{
    private readonly ClientWebSocket _socket = new();
    /// <summary>
    /// Unbounded, so the receive loop never waits for a reader; each received frame becomes one
    /// string.
    /// </summary>
    private readonly Channel<string> _incoming = Channel.CreateUnbounded<string>();

    public string Name => "test terminal";
    public ChannelReader<string> Incoming => _incoming.Reader;

    public async Task StartAsync(CancellationToken ct)
    {
        using CancellationTokenSource connectTimeout = new(5000);
        // The connect uses its own 5 s timeout rather than ct, so an absent server fails the start
        // after 5 s.
        await _socket.ConnectAsync(new Uri("ws://localhost:8088/pos/"), connectTimeout.Token);
        // Background receive loop that stops when a Close frame arrives. Each ReceiveAsync result
        // is decoded on its own, so a message longer than 8192 bytes reaches Incoming as several
        // strings.
        _ = Task.Run(async () =>
        {
            byte[] buffer = new byte[8192];
            WebSocketReceiveResult res;
            while ((res = await _socket.ReceiveAsync(buffer, CancellationToken.None)).MessageType != WebSocketMessageType.Close)
                await _incoming.Writer.WriteAsync(Encoding.UTF8.GetString(buffer, 0, res.Count));
        });
    }

    /// <summary>
    /// Each call sends data as one complete UTF-8 text frame.
    /// </summary>
    public Task SendAsync(string data, CancellationToken ct = default) =>
        _socket.SendAsync(Encoding.UTF8.GetBytes(data), WebSocketMessageType.Text, true, CancellationToken.None);

    // The receive loop ends when the service answers the close; the client then waits up to 1 s
    // for the server to drop the connection, which needs no waiting here.
    public ValueTask DisposeAsync() =>
        new(_socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "done", CancellationToken.None));
}

public sealed class PBPosConnectorFixture : IAsyncLifetime
{
    // The service's port 8088 is fixed: another test run on this machine may hold it for a while.
    public async Task InitializeAsync()
    {
        // On HttpListenerException it retries 150 times, 200 ms apart (about 30 s); the failure on
        // attempt 150 propagates. The singleton is disposed before each retry so the next
        // Initialize starts fresh.
        for (int attempt = 0; ; attempt++)
            try { await PBPosConnectorService.Initialize(useWebSocket: true); return; }
            catch (HttpListenerException) when (attempt < 150)
            {
                await PBPosConnectorService.DisposeSingleton();
                await Task.Delay(200);
            }
    }

    public Task DisposeAsync() => PBPosConnectorService.DisposeSingleton();
}

public class PBPosConnectorServiceTests : IClassFixture<PBPosConnectorFixture>
{
    private static PBPosConnectorService Service => PBPosConnectorService.Singleton;

    /// <summary>
    /// Every handler is registered before StartAsync, so the terminal can answer commands from its
    /// first message.
    /// </summary>
    private static async Task<PosListener> TerminalAsync(params IPosCommandHandler[] handlers)
    {
        PosListener terminal = new(new TerminalWebSocketTransport());
        foreach (IPosCommandHandler handler in handlers) terminal.Register(handler);
        await terminal.StartAsync();
        return terminal;
    }

    // The service's side takes the socket a moment after the terminal's handshake completes.
    private static async Task<T> WhenConnected<T>(Func<Task<T>> exchange)
    {
        // Retries on InvalidOperationException up to 100 times, 20 ms apart (about 2 s), and lets
        // the 101st failure propagate. Any other exception ends the test at once.
        for (int attempt = 0; ; attempt++)
            try { return await exchange(); }
            catch (InvalidOperationException) when (attempt < 100) { await Task.Delay(20); }
    }

    [Fact]
    public async Task Ping_TerminalAnswers_ReturnsItsResponse()
    {
        await using PosListener terminal = await TerminalAsync(new PingHandler());

        var ping = await WhenConnected(() => Service.SendPingAsync(2000));

        Assert.NotNull(ping);
        Assert.False(ping.Error);
        Assert.Equal("0000", ping.Params.ResponseCode);
    }

    [Fact]
    public async Task Ping_AfterATerminalDroppedWithoutClosing_TheNextTerminalAnswers()
    {
        // Connects and aborts without a close handshake, leaving the service with a dead socket;
        // the test then checks that a later terminal still answers the ping.
        using (ClientWebSocket dropped = new())
        {
            await dropped.ConnectAsync(new Uri("ws://localhost:8088/pos/"), CancellationToken.None);
            dropped.Abort();
        }
        await using PosListener terminal = await TerminalAsync(new PingHandler());

        Assert.NotNull(await WhenConnected(() => Service.SendPingAsync(2000)));
    }

    [Fact]
    public async Task Purchase_TerminalApproves_Success()
    {
        await using PosListener terminal = await TerminalAsync(new PurchaseHandler());

        var result = await WhenConnected(() => Service.SendPurchaseAsync(new PurchaseRequest("125.50"), 2000));

        Assert.NotNull(result);
        Assert.True(result.Value.Item1.Success);
        Assert.Equal("125.50", result.Value.Item2.Params.Amount);
        Assert.Equal("999999", result.Value.Item2.Params.ApprovalCode);
    }

    [Fact]
    public async Task Refund_TerminalApproves_Success()
    {
        await using PosListener terminal = await TerminalAsync(new RefundHandler());
        RefundRequest request = new() { Params = { Amount = "40.00", Rrn = "412345678901" } };

        var result = await WhenConnected(() => Service.SendRefundAsync(request, 2000));

        Assert.NotNull(result);
        Assert.True(result.Value.Item1.Success);
        Assert.Equal("40.00", result.Value.Item2.Params.Amount);
    }

    [Fact]
    public async Task Purchase_NoPurchaseAnswerWithinTimeout_ReturnsNull()
    {
        // Without a purchase handler the terminal only answers "methodNotImplemented".
        await using PosListener terminal = await TerminalAsync();

        // The short 300 ms timeout makes the expected null come back quickly.
        var result = await WhenConnected(() => Service.SendPurchaseAsync(new PurchaseRequest("125.50"), 300));

        Assert.Null(result);
        Assert.Contains(terminal.GetLog(), line => line.Contains("methodNotImplemented"));
    }
}
