/*
 * Routes exceptions from three hooks (the AppDomain, the given WPF dispatcher and unobserved
 * tasks) into one logging method. That method logs a recognised WPF rendering fault as a warning
 * with render details. Everything else is logged as fatal, with the assembly name and version.
 * Dispatcher exceptions are marked handled, so the UI thread keeps running after them.
 */
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using MELNOTIX.Libs.Common.Logging;

namespace PeltaZa.Core;

internal static class GlobalExceptionInterceptor
{
    #region Fields

    private static readonly Logger _logger = new(MethodInfo.GetCurrentMethod()?.DeclaringType);
    #endregion Fields

    #region Public Methods

    public static void SetupUnhandledExceptionInterception(System.Windows.Threading.Dispatcher dispatcher)
    {
        AppDomain.CurrentDomain.UnhandledException += (_, e) => LogUnhandledException(e.ExceptionObject as Exception, "AppDomain.CurrentDomain.UnhandledException");

        if (dispatcher != null)
        {
            dispatcher.UnhandledException += (_, e) =>
            {
                // Setting Handled stops WPF from ending the application, so every dispatcher
                // exception, not only the rendering glitch, is swallowed once it is logged.
                e.Handled = true;
                LogUnhandledException(e.Exception, "Dispatcher.Current.UnhandledException");
            };
        }

        TaskScheduler.UnobservedTaskException += (_, e) => LogUnhandledException(e.Exception, "TaskScheduler.UnobservedTaskException");
    }

    /// <summary>
    /// Recognizes a known WPF rendering glitch (HostVisual disconnect from a render channel).
    /// Such an exception is logged quietly as a warning instead of a fatal error.
    /// </summary>
    internal static bool IsHostVisualDisconnectGlitch(Exception? exception)
    {
        string? stackTrace = exception?.StackTrace;
        return exception is ArgumentOutOfRangeException
            && !string.IsNullOrEmpty(stackTrace)
            && stackTrace.Contains("MultiChannelResource.ReleaseOnChannel", StringComparison.Ordinal)
            && stackTrace.Contains("HostVisual", StringComparison.Ordinal);
    }

    private static void LogUnhandledException(Exception? exception, string source)
    {
        if (IsHostVisualDisconnectGlitch(exception))
        {
            string renderContext;
            try
            {
                // Tier holds the rendering tier in its high word, so shifting by 16 turns
                // 0x00020000 into 2. The try keeps a failing lookup from suppressing the warning.
                renderContext = $"remoteSession={SystemParameters.IsRemoteSession}, renderTier={RenderCapability.Tier >> 16}";
            }
            catch
            {
                renderContext = "context is not available";
            }
            _logger.Warn($"A known WPF rendering glitch was ignored (HostVisual disconnect from a render channel, {source}); the application keeps working. {renderContext}.", exception);
            return;
        }

        string message = $"Unhandled exception ({source})";
        try
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName();
            // When this succeeds it replaces the source-based text, so the fatal entry names the
            // assembly and version but not the hook that caught the exception. The finally block
            // logs the entry either way.
            message = $"Unhandled exception in {assemblyName.Name} v{assemblyName.Version}";
        }
        catch (Exception e)
        {
            _logger.Fatal("Exception in LogUnhandledException", e);
        }
        finally
        {
            _logger.Fatal(message, exception);
        }
    }
    #endregion Public Methods
}
