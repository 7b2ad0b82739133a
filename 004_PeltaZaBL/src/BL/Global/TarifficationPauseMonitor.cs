/*
 * Tracks whether tariffication is paused by polling the server every 20 seconds and exposes the
 * latest pause as CurrentPause. Start launches a background loop that calls RefreshAsync, which
 * fetches the state over a new gRPC channel, maps it and passes the pause to Apply. Apply stores
 * the pause and raises Changed, on the WPF dispatcher when an application exists. Stop cancels the
 * loop, and Apply can also be called directly to push a known state.
 */
using AutoMapper;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using PeltaZa.BL.Grpc;
using Grpc.Net.Client;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Global
{
    public sealed class TarifficationPauseMonitor
    {
        public const string TarifficationPausedErrorCode = "TarifficationPaused";

        private static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(20);

        private readonly IMapper _mapper;
        private CancellationTokenSource? _cts;

        public TarifficationPauseMonitor(IMapper mapper)
        {
            _mapper = mapper;
        }

        public static TarifficationPauseMonitor? Instance { get; private set; }

        public UxTarifficationPause? CurrentPause { get; private set; }
        public bool IsPaused => CurrentPause is not null;

        public event Action? Changed;

        public void Start()
        {
            // Instance is set to this monitor on every Start, even when its loop is already
            // running.
            Instance = this;

            // A second Start while running only updates Instance and does not start another loop.
            if (_cts is not null)
            {
                return;
            }

            _cts = new CancellationTokenSource();
            var cts = _cts;
            var token = cts.Token;
            // The loop holds its own token, so once Stop cancels it and clears _cts, that loop
            // exits at its next check or delay even if Start creates a new one.
            _ = Task.Run(async () =>
            {
                while (!token.IsCancellationRequested)
                {
                    await RefreshAsync().ConfigureAwait(false);

                    try
                    {
                        await Task.Delay(PollInterval, token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        break;
                    }
                }
            }, token);
        }

        public void Stop()
        {
            _cts?.Cancel();
            _cts = null;
        }

        public async Task RefreshAsync()
        {
            try
            {
                using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
                var response = await GrpcServices.SendGetTarifficationPauseState(channel, new TarifficationPauseRequest()).ConfigureAwait(false);
                // A null response or one carrying errors leaves CurrentPause unchanged rather than
                // clearing it.
                if (response is null || response.Errors.Count > 0)
                {
                    return;
                }

                var mapped = _mapper.Map<UxTarifficationPauseResponse>(response);

                Apply(mapped.CurrentPause);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so one failed poll does not end the loop.
                _logger.Error(ex);
            }
        }

        public void Apply(UxTarifficationPause? currentPause)
        {
            CurrentPause = currentPause;

            var dispatcher = Application.Current?.Dispatcher;
            // Without a running WPF application, Changed is raised synchronously on the calling
            // thread.
            if (dispatcher is null)
            {
                Changed?.Invoke();
                return;
            }

            _ = dispatcher.BeginInvoke(() =>
            {
                Changed?.Invoke();
            });
        }
    }
}
