/*
 * Starts the WPF application. The App constructor sets the current directory through FileUtils,
 * loads log4net settings from Config/log4net.config, builds the hosted service container with
 * MainWindow as a singleton, and runs both bootstrappers. OnStartup then publishes the container
 * through ServiceProviderSingleton before starting the host and showing MainWindow. OnExit stops
 * and disposes the host, then the bootstrappers.
 */
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL;
using PeltaZa.BL.Common;
using PeltaZa.Core;
using PeltaZa.Windows.MainWindow.View;
using log4net;
using log4net.Config;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace PeltaZa
{
    public partial class App : Application
    {
        private readonly IHost _host;

        private readonly BootstrapperUx _bootstrapperUx;
        private readonly Bootstrapper _bootstrapperBl;

        private static readonly Logger _logger = new(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Any exception during setup is logged as fatal and swallowed, so construction completes
        /// and later members see only the fields assigned before the failure.
        /// </summary>
        public App()
        {
            try
            {
                // Purpose: reduce noisy native stderr lines from QR libs; errors are re-emitted as managed exceptions
                try
                {
                    Environment.SetEnvironmentVariable("OPENCV_LOG_LEVEL", "ERROR", EnvironmentVariableTarget.Process);
                }
                catch { /* ignore */ }

                // Runs before the log4net path below, which is relative and so resolves against
                // the current directory.
                FileUtils.SetCurrentDirectory();
                var l4n = LogManager.GetRepository(Assembly.GetEntryAssembly());
                _ = XmlConfigurator.Configure(l4n, new FileInfo("Config" + Path.DirectorySeparatorChar + "log4net.config"));

                // MainWindow is registered here so Application_Startup can resolve it from the
                // built host.
                _host = PeltaZaServiceRegistration.HostBuilder().ConfigureServices((_, services) =>
                {
                    services.AddSingleton<MainWindow>();
                }).Build();

                var depRep = LogManager.GetRepository(Assembly.GetEntryAssembly());
                _ = XmlConfigurator.Configure(depRep, new FileInfo("Config" + Path.DirectorySeparatorChar + "log4net.config"));
                _bootstrapperUx = new BootstrapperUx();
                BootstrapperUx.Initialize();

                _bootstrapperBl = new Bootstrapper();
                _bootstrapperBl.Initialize();

                _logger.Info("Application started");
            }
            catch (Exception ex)
            {
                _logger.Fatal("Application terminated unexpectedly", ex);
            }
        }

        private async void Application_Startup()
        {
            try
            {
                // Setup unhandled exception interception for WPF components
                GlobalExceptionInterceptor.SetupUnhandledExceptionInterception(Dispatcher);

                await _host.StartAsync(CancellationToken.None).ConfigureAwait(false);

                _host.Services.GetService<MainWindow>().Show();
            }
            catch (Exception ex)
            {
                _logger.Fatal("Application terminated unexpectedly - Host.Start", ex);
                // Exit code -1 marks a failed start.
                Current.Shutdown(-1);
            }
        }

        /// <summary>
        /// The provider is published before Application_Startup so services resolved through
        /// ServiceProviderSingleton are available once the host starts; Initialize throws if it is
        /// called a second time.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            ServiceProviderSingleton.Instance.Initialize(_host.Services);
            // Returns here at the first await that does not complete at once, so base.OnStartup
            // can run before the host has started and the window is shown.
            Application_Startup();
            base.OnStartup(e);
        }

        /// <summary>
        /// Each step's failure is swallowed so base.OnExit always runs; StopAsync waits at most 3
        /// seconds.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                try
                {
                    _host?.StopAsync(TimeSpan.FromSeconds(3)).GetAwaiter().GetResult();
                }
                catch { }
                try
                {
                    _host?.Dispose();
                }
                catch { }

                Bootstrapper.OnStop();

                _bootstrapperBl.Dispose();
                _bootstrapperUx.Dispose();
            }
            catch { }

            base.OnExit(e);
        }
    }
}
