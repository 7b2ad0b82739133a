/*
 * Injects a TelemetryClient into every Application Insights log4net appender of the entry
 * assembly's repository by writing the appender's non-public telemetryClient field through
 * reflection.
 */
using System.Reflection;
using log4net;
using log4net.Appender;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Log4NetAppender;

namespace MELNOTIX.Libs.Common.Utils;

public static class LogUtils
{
    public static void InitializeApplicationInsightsAppender(TelemetryClient telemetryClient)
    {
        foreach (IAppender appender in
                 LogManager.GetRepository(Assembly.GetEntryAssembly()).GetAppenders())
            if (appender is ApplicationInsightsAppender)
            {
                SetPrivateField(appender, "telemetryClient", telemetryClient);
            }
    }

    private static void SetPrivateField(object o, string field, object value)
    {
        // If the field is not found, GetField returns null and the assignment is silently skipped.
        o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(o, value);
    }
}
