/*
 * Accepts WebSocket clients through an HttpListener and exposes each received message as text on
 * an unbounded Incoming channel. StartAsync starts the listener and a background accept loop that
 * serves one client at a time: non-WebSocket requests get status 400, an upgrade is accepted, its
 * socket is stored for SendAsync, and ReceiveLoop runs until that client closes or fails before
 * the next request is taken. DisposeAsync aborts the socket, stops the listener and completes
 * Incoming.
 */
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Channels;

namespace MELNOTIX.Libs.PBPosConnector;

public sealed class WebSocketTransport : IPosTransport, IAsyncDisposable
{
    private readonly HttpListener _listener;
    private readonly Channel<string> _incoming = Channel.CreateUnbounded<string>();
    private WebSocket? _socket;

    public WebSocketTransport(string prefix = "http://localhost:8088/pos/")
    {
        _listener = new HttpListener();
        _listener.Prefixes.Add(prefix);
    }

    public string Name => "WebSocket(ws://localhost:8088/pos)";
    public ChannelReader<string> Incoming => _incoming.Reader;

    public async Task StartAsync(CancellationToken ct)
    {
        _listener.Start();
        _ = Task.Run(async () =>
        {
            while (!ct.IsCancellationRequested)
            {
                // GetContextAsync takes no token, so a waiting accept is not interrupted by ct
                // alone.
                var ctx = await _listener.GetContextAsync();
                if (!ctx.Request.IsWebSocketRequest)
                {
                    ctx.Response.StatusCode = 400;
                    ctx.Response.Close();
                    continue;
                }
                try
                {
                    var wsCtx = await ctx.AcceptWebSocketAsync(null);
                    _socket = wsCtx.WebSocket;
                    // Awaited inline, so a second client is not accepted until this one's loop
                    // returns; SendAsync always targets the most recently stored socket.
                    await ReceiveLoop(_socket, ct);
                }
                catch (Exception) when (!ct.IsCancellationRequested)
                {
                    // client dropped; keep accepting new connections
                }
            }
        }, ct);
    }

    private async Task ReceiveLoop(WebSocket socket, CancellationToken ct)
    {
        // Fragments are collected until EndOfMessage; a 10,000-byte message needs at least three
        // reads of at most 4096 bytes each.
        var buffer = new byte[4096];
        var ms = new MemoryStream();
        while (!ct.IsCancellationRequested && socket.State == WebSocketState.Open)
        {
            // The reused stream is reset per message so bytes of the previous message do not carry
            // over.
            ms.SetLength(0);
            WebSocketReceiveResult res;
            do
            {
                res = await socket.ReceiveAsync(buffer, ct);
                if (res.MessageType == WebSocketMessageType.Close)
                {
                    // A close frame is answered with a normal closure and ends this client's loop.
                    await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "bye", ct);
                    return;
                }
                ms.Write(buffer, 0, res.Count);
            } while (!res.EndOfMessage);

            // Text and binary messages alike are decoded as UTF-8.
            string msg = Encoding.UTF8.GetString(ms.ToArray());
            await _incoming.Writer.WriteAsync(msg, ct);
        }
    }

    public async Task SendAsync(string data, CancellationToken ct)
    {
        // Throws when no client has connected yet or the current one is no longer open.
        if (_socket is null || _socket.State != WebSocketState.Open)
            throw new InvalidOperationException("WebSocket not connected");
        byte[] bytes = Encoding.UTF8.GetBytes(data);
        await _socket.SendAsync(bytes, WebSocketMessageType.Text, true, ct);
    }

    public async ValueTask DisposeAsync()
    {
        // Each step is wrapped separately so a failure in one does not skip the rest; completing
        // Incoming lets ReadAllAsync consumers finish.
        try { _socket?.Abort(); } catch { }
        try { _listener.Stop(); } catch { }
        _incoming.Writer.TryComplete();
        await Task.CompletedTask;
    }
}
