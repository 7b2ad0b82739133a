/*
 * Owns the single card-terminal client and serializes the public operations through one semaphore.
 * ApplyAsync stores the company implementation and RefreshAsync re-reads the port settings, and
 * both call EnsureClientLockedAsync. That method starts a client only when the implementation is
 * known and the port and baud rate are filled in, and keeps the running one while its
 * implementation, port and baud key is unchanged. GetClientAsync starts a client lazily, and
 * TestConnectionAsync releases it to probe with throwaway clients, then rebuilds it. Slow steps
 * and gate waits log a warning every five seconds.
 */
using BRIRAREN.Libs.BookKeeping;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common.LocalSettings;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Repository;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace PeltaZa.BL.Pos
{
    /// <summary>
    /// Singleton manager of the POS terminal client.
    /// The implementation is company dependent: if the company does not have the bank implementation enabled,
    /// no terminal operation is available and the client is disposed.
    /// All terminal operations are performed serially, by the same client instance. Only one operation can be in progress.
    /// </summary>
    public static class PosTerminalManager
    {
        /// <summary>
        /// Period of the repeated "still running" warnings from ReportWhileRunningAsync: a step
        /// lasting 12 s gets warnings near 5 s and 10 s.
        /// </summary>
        static readonly TimeSpan SlowStepInterval = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Deadline of the token handed to PingAsync during a probe. When it surfaces as
        /// OperationCanceledException, that candidate counts as not answering.
        /// </summary>
        static readonly TimeSpan ProbeTimeout = TimeSpan.FromSeconds(8);

        static readonly Logger _logger = new Logger(typeof(PosTerminalManager));

        /// <summary>
        /// Initial and maximum count of 1, so it acts as an async mutex; _client, _clientKey and
        /// _settings are assigned only while it is held.
        /// </summary>
        static readonly SemaphoreSlim _gate = new SemaphoreSlim(1, 1);
        /// <summary>
        /// The running client, or null. It is set only after StartAsync succeeds, together with
        /// _clientKey.
        /// </summary>
        static IPosClient _client;
        /// <summary>
        /// "Implementation|ComName|BaudRate" of the running client, compared in
        /// EnsureClientLockedAsync to decide whether the client can be kept. It is empty whenever
        /// _client is null.
        /// </summary>
        static string _clientKey = string.Empty;
        /// <summary>
        /// Replaced as a whole by ApplyAsync and ShutdownAsync rather than changed in place.
        /// </summary>
        static UxPosTerminalSettings _settings = new UxPosTerminalSettings();

        // Who currently holds (or is about to take) the gate - used only for diagnostics.
        static volatile string _gateOwner = string.Empty;

        /// <summary>
        /// Creates the terminal client.
        /// </summary>
        public static Func<EnumPosBankImplementation, string, int, IPosClient> ClientFactory { get; set; } = CreateClient;

        /// <summary>
        /// The terminal settings taken from this computer.
        /// </summary>
        public static Func<DeviceSettings> DeviceSettingsProvider { get; set; } =
            () => DeviceSettingsManager.PosTerminal;

        /// <summary>
        /// Part of the current company implementation.
        /// </summary>
        public static EnumPosBankImplementation Implementation => _settings.PosBankImplementation;

        /// <summary>
        /// Part of the current company implementation.
        /// </summary>
        public static string MerchantId => _settings.MerchantId ?? string.Empty;

        /// <summary>
        /// The company has the bank implementation enabled - a terminal operation is permitted.
        /// </summary>
        public static bool IsAllowed => Implementation != EnumPosBankImplementation.Undefined;

        /// <summary>
        /// The terminal settings of this computer are filled in.
        /// </summary>
        public static bool IsConfigured
        {
            get
            {
                try
                {
                    // Any exception from the provider is treated as not configured, so the
                    // availability checks do not throw from here. For example, ComName "COM3" with
                    // BaudRate 0, or a blank ComName, is not configured.
                    DeviceSettings device = DeviceSettingsProvider();
                    return device != null && !string.IsNullOrWhiteSpace(device.ComName) && device.BaudRate > 0;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// A terminal operation can be performed now.
        /// </summary>
        public static bool IsCardPaymentAvailable => IsAllowed && IsConfigured;

        /// <summary>
        /// Applies the company implementation from the open cash desk shift.
        /// Starts the client if something is missing.
        /// </summary>
        public static async Task ApplyAsync(UxPosTerminalSettings settings)
        {
            // A null settings object behaves like an undefined implementation with an empty
            // merchant id, which makes EnsureClientLockedAsync dispose any running client.
            EnumPosBankImplementation implementation = settings?.PosBankImplementation ?? EnumPosBankImplementation.Undefined;
            string merchantId = settings?.MerchantId?.Trim() ?? string.Empty;
            _logger.Info($"PosTerminalManager.ApplyAsync: settings from the server: " +
                         $"implementation={implementation}, merchantId='{merchantId}' " +
                         $"(previous: {_settings.PosBankImplementation}, '{_settings.MerchantId}').");

            await EnterGateAsync(nameof(ApplyAsync)).ConfigureAwait(false);
            try
            {
                // A fresh object holds the trimmed merchant id, so Implementation and MerchantId
                // return the new values as soon as it is assigned.
                _settings = new UxPosTerminalSettings
                {
                    PosBankImplementation = implementation,
                    MerchantId = merchantId
                };

                // A new client is built only if the key changed; an unchanged implementation, port
                // and baud rate keep the running client.
                await EnsureClientLockedAsync(nameof(ApplyAsync)).ConfigureAwait(false);
            }
            finally
            {
                ExitGate(nameof(ApplyAsync));
            }
        }

        /// <summary>
        /// The terminal settings were saved - rebuild the client with the new ComName/Baudrate.
        /// </summary>
        public static async Task RefreshAsync()
        {
            await EnterGateAsync(nameof(RefreshAsync)).ConfigureAwait(false);
            try
            {
                // New ComName or BaudRate values are picked up through the key comparison: a
                // different port yields a different key and therefore a new client.
                await EnsureClientLockedAsync(nameof(RefreshAsync)).ConfigureAwait(false);
            }
            finally
            {
                ExitGate(nameof(RefreshAsync));
            }
        }

        /// <summary>
        /// The client for the current company implementation, or null if card payments are not available.
        /// The client is started lazily - on the first terminal operation.
        /// </summary>
        public static async Task<IPosClient> GetClientAsync()
        {
            await EnterGateAsync(nameof(GetClientAsync)).ConfigureAwait(false);
            try
            {
                // Two checks are needed. This one attempts a start; the next one catches a start
                // that was skipped or failed and left _client null.
                if (_client == null)
                {
                    _logger.Info("PosTerminalManager.GetClientAsync: there is no active client, trying to start it.");
                    await EnsureClientLockedAsync(nameof(GetClientAsync)).ConfigureAwait(false);
                }

                if (_client == null)
                {
                    _logger.Warn($"PosTerminalManager.GetClientAsync: no client is available " +
                                 $"(allowed={IsAllowed}, configured={IsConfigured}, implementation={_settings.PosBankImplementation}).");
                }

                // Callers get null rather than an exception when card payments are unavailable or
                // the start failed.
                return _client;
            }
            finally
            {
                ExitGate(nameof(GetClientAsync));
            }
        }

        /// <summary>
        /// Probes the terminal for the settings screen "Check" button.
        /// With the company implementation known - only that implementation.
        /// Without it (the terminal was opened outside a cash desk shift, the server has no answer yet) -
        /// every supported implementation, one by one, until one of them answers.
        /// </summary>
        public static async Task<bool> TestConnectionAsync(string comPort, int baudRate)
        {
            // With a known company implementation, only that one is tried. Otherwise ABankSsi is
            // tried before PrivatBankEcr, and the loop stops at the first one that answers.
            EnumPosBankImplementation[] candidates = IsAllowed
                ? new[] { _settings.PosBankImplementation }
                : new[] { EnumPosBankImplementation.ABankSsi, EnumPosBankImplementation.PrivatBankEcr };

            _logger.Info($"PosTerminalManager.TestConnectionAsync: port={comPort}, baud={baudRate}, " +
                         $"implementations to try: {string.Join(", ", candidates)} " +
                         $"{(IsAllowed ? "(of the company)." : "(the company implementation is not known yet: no cash desk shift was opened).")}");

            await EnterGateAsync(nameof(TestConnectionAsync)).ConfigureAwait(false);
            try
            {
                // The probe and the active client must never talk to the port at the same time.
                await DisposeClientLockedAsync(nameof(TestConnectionAsync)).ConfigureAwait(false);

                foreach (EnumPosBankImplementation implementation in candidates)
                {
                    // Each probe disposes its own client before the next candidate is tried.
                    if (await ProbeAsync(implementation, comPort, baudRate).ConfigureAwait(false))
                    {
                        _logger.Info($"PosTerminalManager.TestConnectionAsync: the terminal answered the ping " +
                                     $"({implementation} on {comPort}, {baudRate}).");
                        return true;
                    }
                }

                _logger.Warn($"PosTerminalManager.TestConnectionAsync: the terminal did not answer on {comPort}, " +
                             $"{baudRate} baud (tried: {string.Join(", ", candidates)}).");
                return false;
            }
            finally
            {
                try
                {
                    // Runs on every exit path, so the regular client is rebuilt from the saved
                    // device settings rather than from the probed port and baud rate. A failure
                    // here is only logged, so the gate is still released.
                    await EnsureClientLockedAsync(nameof(TestConnectionAsync) + " (restore)").ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _logger.Warn($"PosTerminalManager: restoring the client failed: {ex.Message}", ex);
                }

                ExitGate(nameof(TestConnectionAsync));
            }
        }

        /// <summary>
        /// Uses a throwaway client separate from _client. It returns true only if StartAsync
        /// completes and PingAsync reports success, and it turns every exception into false.
        /// </summary>
        static async Task<bool> ProbeAsync(EnumPosBankImplementation implementation, string comPort, int baudRate)
        {
            IPosClient client = null;
            try
            {
                // Goes through ClientFactory, so a replaced factory is also used for probes.
                client = ClientFactory(implementation, comPort, baudRate);
                if (client == null)
                {
                    _logger.Warn($"PosTerminalManager.TestConnectionAsync: no client for the implementation {implementation}.");
                    return false;
                }

                await StepAsync($"test client StartAsync ({implementation} on {comPort})",
                    () => client.StartAsync()).ConfigureAwait(false);

                // The token is created after StartAsync, so the eight-second limit covers the ping
                // alone.
                using (var cts = new CancellationTokenSource(ProbeTimeout))
                {
                    bool answered = await StepAsync($"test client PingAsync ({implementation} on {comPort})",
                        () => client.PingAsync(cts.Token)).ConfigureAwait(false);

                    _logger.Info($"PosTerminalManager.TestConnectionAsync: {implementation} on {comPort}: " +
                                 $"the terminal {(answered ? "answered" : "did not answer")} the ping.");

                    return answered;
                }
            }
            catch (OperationCanceledException)
            {
                // Reached when the probe token fires and the client reports cancellation while
                // pinging.
                _logger.Warn($"PosTerminalManager.TestConnectionAsync: {implementation} on {comPort}: " +
                             $"no answer within {ProbeTimeout.TotalSeconds:0} s.");
                return false;
            }
            catch (Exception ex)
            {
                _logger.Warn($"PosTerminalManager.TestConnectionAsync ({implementation} on {comPort}) failed: {ex.Message}", ex);
                return false;
            }
            finally
            {
                // The test client is disposed on every outcome, including a successful answer,
                // before TestConnectionAsync restores the regular client.
                if (client != null)
                {
                    await SafeDisposeAsync(client, "test client").ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// The application is shutting down.
        /// </summary>
        public static async Task ShutdownAsync()
        {
            await EnterGateAsync(nameof(ShutdownAsync)).ConfigureAwait(false);
            try
            {
                // The settings are reset before disposal, so later availability checks start from
                // a default settings object.
                _settings = new UxPosTerminalSettings();
                await DisposeClientLockedAsync(nameof(ShutdownAsync)).ConfigureAwait(false);
            }
            finally
            {
                ExitGate(nameof(ShutdownAsync));
            }
        }

        #region Internals

        /// <summary>
        /// Must run with the gate held; every shown caller enters it first. Disposes the client
        /// when card payments are unavailable, keeps it when the key matches, and otherwise
        /// replaces it with a newly started one. Start failures are logged and swallowed, leaving
        /// _client null.
        /// </summary>
        static async Task EnsureClientLockedAsync(string caller)
        {
            // Availability needs both a known implementation and filled-in port settings; without
            // them any running client is released.
            if (!IsCardPaymentAvailable)
            {
                _logger.Info($"PosTerminalManager.{caller}: card payments are not available " +
                             $"(allowed={IsAllowed}, implementation={_settings.PosBankImplementation}, " +
                             $"configured={IsConfigured}), no client is needed.");
                await DisposeClientLockedAsync(caller).ConfigureAwait(false);
                return;
            }

            DeviceSettings device = DeviceSettingsProvider();
            EnumPosBankImplementation implementation = _settings.PosBankImplementation;
            // Example: PrivatBankEcr on COM3 at 115200 baud gives "PrivatBankEcr|COM3|115200".
            // Changing only the baud rate gives a different key and forces a restart.
            string key = $"{implementation}|{device.ComName}|{device.BaudRate}";

            // A running client with the same key is kept as it is, without a restart.
            if (_client != null && key == _clientKey)
            {
                _logger.Debug($"PosTerminalManager.{caller}: the active client is up to date ({key}).");
                return;
            }

            // The old client is disposed before the new one is created, so the two are not open at
            // the same time.
            await DisposeClientLockedAsync(caller).ConfigureAwait(false);

            IPosClient client = null;
            try
            {
                client = ClientFactory(implementation, device.ComName, device.BaudRate);
                // A factory returning null, as for an unsupported implementation, leaves _client
                // null without throwing.
                if (client == null)
                {
                    _logger.Warn($"PosTerminalManager.{caller}: no client for the implementation {implementation}.");
                    return;
                }

                await StepAsync($"client StartAsync ({implementation} on {device.ComName}, {device.BaudRate})",
                    () => client.StartAsync()).ConfigureAwait(false);

                // Assigned only after a successful start, so a failed start cannot leave a
                // half-started client in _client.
                _client = client;
                _clientKey = key;
                _logger.Info($"POS terminal client started: {implementation} on {device.ComName}.");
            }
            catch (Exception ex)
            {
                // Failures from the factory or from StartAsync are logged and not rethrown, so
                // callers such as ApplyAsync complete normally with no client.
                _logger.Error($"POS terminal client ({implementation} on {device.ComName}) could not be started: {ex.Message}", ex);

                // A client that was created but failed to start was never stored in _client, so it
                // is disposed here.
                if (client != null)
                {
                    await SafeDisposeAsync(client, "client that failed to start").ConfigureAwait(false);
                }

                _client = null;
                _clientKey = string.Empty;
            }
        }

        static async Task DisposeClientLockedAsync(string caller)
        {
            // The fields are cleared before the await, so even a failed disposal leaves the
            // manager without a client to hand out.
            IPosClient client = _client;
            string key = _clientKey;

            _client = null;
            _clientKey = string.Empty;

            if (client != null)
            {
                _logger.Info($"PosTerminalManager.{caller}: disposing the active client ({key}).");
                await SafeDisposeAsync(client, "active client").ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Does not throw: disposal errors are logged as warnings. The dispose call still gets
        /// StepAsync's timing and stall warnings.
        /// </summary>
        static async Task SafeDisposeAsync(IPosClient client, string what)
        {
            try
            {
                await StepAsync($"{what} DisposeAsync ({client.Implementation})", async () =>
                {
                    await client.DisposeAsync().ConfigureAwait(false);
                    return true;
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.Warn($"POS terminal client dispose failed: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Default factory. Unsupported values, including Undefined, give null, which callers log
        /// as "no client for the implementation".
        /// </summary>
        static IPosClient CreateClient(EnumPosBankImplementation implementation, string comPort, int baudRate)
        {
            switch (implementation)
            {
                case EnumPosBankImplementation.PrivatBankEcr:
                    return new PrivatBankEcrPosClient(comPort, baudRate);

                case EnumPosBankImplementation.ABankSsi:
                    return new ABankSsiPosClient(comPort, baudRate);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Serial execution: exactly one terminal operation can be in progress.
        /// A step that does not finish is reported every few seconds, so in the logs it is obvious which step is stuck and for how long.
        /// </summary>
        static async Task EnterGateAsync(string caller)
        {
            // Fast path: a zero-timeout Wait takes a free gate synchronously and logs nothing.
            if (_gate.Wait(0))
            {
                _gateOwner = caller;
                return;
            }

            // The owner is read once before waiting, so the messages name the holder seen at that
            // moment even if the gate changes hands.
            string owner = _gateOwner;

            var watch = Stopwatch.StartNew();
            _logger.Warn($"PosTerminalManager.{caller}: waiting for the gate, it is held by '{owner}'.");

            using (var cts = new CancellationTokenSource())
            {
                // Fire-and-forget reporter that ends when the token is cancelled in the finally
                // block below.
                _ = ReportWhileRunningAsync(
                    $"PosTerminalManager.{caller}: still waiting for the gate held by '{owner}'", watch, cts.Token);

                try
                {
                    await _gate.WaitAsync().ConfigureAwait(false);
                }
                finally
                {
                    // Cancelled even when WaitAsync throws, so the reporter does not outlive the
                    // wait.
                    cts.Cancel();
                }

                _gateOwner = caller;
                _logger.Info($"PosTerminalManager.{caller}: the gate was acquired after {watch.ElapsedMilliseconds} ms.");
            }
        }

        static void ExitGate(string caller)
        {
            // The owner is cleared before Release, so this clearing cannot overwrite the name set
            // by the next holder.
            _gateOwner = string.Empty;
            _gate.Release();
        }

        /// <summary>
        /// Logs a start line, then a finish or failure line with the elapsed milliseconds, plus
        /// periodic warnings while the action runs. Exceptions are rethrown unchanged.
        /// </summary>
        static async Task<T> StepAsync<T>(string step, Func<Task<T>> action)
        {
            var watch = Stopwatch.StartNew();
            _logger.Info($"PosTerminalManager: {step} ...");

            using (var cts = new CancellationTokenSource())
            {
                _ = ReportWhileRunningAsync($"PosTerminalManager: {step} is still running", watch, cts.Token);

                try
                {
                    T result = await action().ConfigureAwait(false);
                    _logger.Info($"PosTerminalManager: {step} finished in {watch.ElapsedMilliseconds} ms.");
                    return result;
                }
                catch (Exception ex)
                {
                    _logger.Warn($"PosTerminalManager: {step} failed after {watch.ElapsedMilliseconds} ms: " +
                                 $"{ex.GetType().Name}: {ex.Message}");
                    // Rethrown so that callers such as ProbeAsync and EnsureClientLockedAsync
                    // decide how to handle the failure.
                    throw;
                }
                finally
                {
                    cts.Cancel();
                }
            }
        }

        /// <summary>
        /// Adapts a plain Task action to the generic overload by returning a dummy true.
        /// </summary>
        static Task StepAsync(string step, Func<Task> action)
        {
            return StepAsync(step, async () =>
            {
                await action().ConfigureAwait(false);
                return true;
            });
        }

        /// <summary>
        /// Loops until cancelled. The cancellation exception from Task.Delay is swallowed, so the
        /// discarded task does not fault on normal shutdown of the loop.
        /// </summary>
        static async Task ReportWhileRunningAsync(string message, Stopwatch watch, CancellationToken cancellationToken)
        {
            try
            {
                while (true)
                {
                    await Task.Delay(SlowStepInterval, cancellationToken).ConfigureAwait(false);
                    _logger.Warn($"{message} ({watch.Elapsed.TotalSeconds:0} s).");
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        #endregion
    }
}
