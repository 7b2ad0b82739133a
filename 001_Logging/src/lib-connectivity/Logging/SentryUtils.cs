/*
 * Adds Sentry error reporting to a .NET host's logging when the SENTRY_DSN environment variable is
 * set, and otherwise only logs that Sentry is disabled. When enabled, it binds the "Sentry" config
 * section and sets event options. A before-send hook strips module data and stamps the trace and
 * span ids from the current request context. A handler subscribed to the logger turns forwarded
 * log messages into Sentry events.
 */
using System.Reflection;
using MELNOTIX.Libs.Common.Config;
using MELNOTIX.Libs.Common.Extensions;
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.Common.Rpc;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Sentry;
using Sentry.Extensions.Logging;

namespace MELNOTIX.Libs.Connectivity.Logging;

public static class SentryUtils
{
	private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);

	public static IHostBuilder UseSentry(this IHostBuilder builder)
	{
		return builder.ConfigureLogging((_, logging) =>
		{
			string? dsn = Environment.GetEnvironmentVariable("SENTRY_DSN");
			// A missing or empty DSN skips all Sentry setup, including the forwarding handler
			// subscription below.
			if (dsn.IsNullOrEmpty())
			{
				_logger.Info("Sentry is disabled");
				return;
			}
			logging.Services.Configure<SentryLoggingOptions>(AppSettingsUtils.AppSettings.GetSection("Sentry"));
			logging.AddSentry(m =>
			{
				m.SendDefaultPii = false;
				m.MinimumBreadcrumbLevel = LogLevel.Information;
				m.MinimumEventLevel = LogLevel.Error;
				m.TracesSampleRate = 0.0;
				m.StackTraceMode = StackTraceMode.Enhanced;
				m.IsGlobalModeEnabled = false;
				m.ServerName = AppSettingsUtils.AppSettings["KUBERNETES_POD_NAME"]!;
				m.Release = AppSettingsUtils.AppSettings["LB_SERVICE_NAME"]! + ":" + AppSettingsUtils.AppSettings["LB_SERVICE_VERSION"]!;
				m.DefaultTags["app"] = AppSettingsUtils.AppSettings["LB_SERVICE_NAME"]!;
				m.SetBeforeSend((sentryEvent, hint) =>
				{
					sentryEvent.Modules.Clear();
                    sentryEvent.DebugImages?.Clear();
					string? traceId = RequestContext.Get(true).TraceId;
					// Only a 32-character trace id is parsed; any other value, including null,
					// gets a fresh random id so the event still carries one.
					sentryEvent.Contexts.Trace.TraceId = traceId?.Length == 32 ? SentryId.Parse(traceId) : Guid.NewGuid();
					sentryEvent.Contexts.Trace.SpanId = new SpanId(RequestContext.Get(true).SpanId);
					return sentryEvent;
				});
			});
			// This subscription sits inside the configure callback, so the handler is added again
			// each time this logging configuration runs.
			Logger.ForwardLogMsgDelegate += SentryLogHandler;
		});
	}

	private static void SentryLogHandler(object? sender, ForwardLogMsgEventArgs e)
	{
		SentryEvent sentryEvent = new(e.Exception)
		{
			Message = e.LogMsg
		};
		// Any level other than Warning, Error or Fatal is reported as Warning.
		sentryEvent.Level = e.LogLevel switch
		{
			EnumLogEntryLevel.Warning => SentryLevel.Warning,
			EnumLogEntryLevel.Error => SentryLevel.Error,
			EnumLogEntryLevel.Fatal => SentryLevel.Fatal,
			_ => SentryLevel.Warning
		};
		SentrySdk.CaptureEvent(sentryEvent);
	}
}
