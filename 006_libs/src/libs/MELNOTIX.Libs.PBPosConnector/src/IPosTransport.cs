using System.Threading.Channels;

namespace MELNOTIX.Libs.PBPosConnector
{
    /// <summary>
    /// انتزاع حمل و نقل پیام بین بانک‌دستگاه و اپلیکیشن:
    /// COM / TCP / Proxy-WS / ... همگی با این اینترفیس کار می‌کنند.
    /// </summary>
    public interface IPosTransport : IAsyncDisposable
    {
        string Name { get; }

        Task StartAsync(CancellationToken ct);
        Task SendAsync(string data, CancellationToken ct = default);

        /// <summary>
        /// Each message is delivered to one reader only; a message read by one loop is not seen by
        /// another.
        /// </summary>
        ChannelReader<string> Incoming { get; }
    }

}
