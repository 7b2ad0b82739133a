namespace MELNOTIX.Libs.SsiPosConnector;

/// <summary>
/// Contract for a wire transport to a terminal running the SSI protocol. A transport exchanges only
/// un-enveloped JSON strings.
///
/// <see cref="StartAsync"/> waits for the terminal to be ready to receive. <see cref="ExchangeAsync"/>
/// sends a request and returns the terminal's response within the given timeout. A transport must
/// honour the cancellation token and propagate cancellation.
/// </summary>
public interface ISsiTransport : System.IAsyncDisposable
{
    System.Threading.Tasks.Task StartAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Await StartAsync first so the terminal is ready to receive. The timeout bounds only this one
    /// exchange, apart from the token, which cancels it outright.
    /// </summary>
    System.Threading.Tasks.Task<string> ExchangeAsync(string requestJson, System.TimeSpan timeout, System.Threading.CancellationToken cancellationToken = default);
}
