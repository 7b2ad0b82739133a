// Stand-in for Microsoft.ApplicationInsights.Log4NetAppender (not served here): a log4net appender
// that sends each logging event to the TelemetryClient which LogUtils puts into its field `telemetryClient`.
using System.Collections.Generic;
using log4net.Appender;
using log4net.Core;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;

namespace Microsoft.ApplicationInsights.Log4NetAppender
{
    public sealed class ApplicationInsightsAppender : AppenderSkeleton
    {
        private TelemetryClient telemetryClient;

        protected override void Append(LoggingEvent loggingEvent)
        {
            // This stub never creates a client, so events are dropped until one is put in the
            // field; the library's appender makes its own TelemetryClient when its options are
            // activated.
            if (telemetryClient == null)
            {
                return;
            }

            var properties = new Dictionary<string, string>
            {
                ["LoggerName"] = loggingEvent.LoggerName,
                ["ThreadName"] = loggingEvent.ThreadName,
            };
            if (loggingEvent.ExceptionObject != null)
            {
                telemetryClient.TrackException(loggingEvent.ExceptionObject, properties);
                return;
            }

            telemetryClient.TrackTrace(RenderLoggingEvent(loggingEvent), ToSeverity(loggingEvent.Level), properties);
        }

        private static SeverityLevel ToSeverity(Level level)
        {
            if (level >= Level.Critical) return SeverityLevel.Critical;
            if (level >= Level.Error) return SeverityLevel.Error;
            if (level >= Level.Warn) return SeverityLevel.Warning;
            if (level >= Level.Info) return SeverityLevel.Information;
            return SeverityLevel.Verbose;
        }
    }
}
