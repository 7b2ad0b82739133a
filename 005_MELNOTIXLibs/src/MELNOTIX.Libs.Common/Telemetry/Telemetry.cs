/*
 * Wraps a unit of work in a System.Diagnostics activity and, once InitializeApplicationInsights
 * has registered a client, in a matching Application Insights request or dependency operation.
 * StartTrace and StartNewSpan both go through Trace, which starts the activity under a parent
 * rebuilt from RequestContext ids and installs a new current RequestContext. EndTrace or Dispose
 * must then run to stop and flush the operations, stop the activity and restore the parent
 * context.
 */
using System.Diagnostics;
using MELNOTIX.Libs.Common.Rpc;
using MELNOTIX.Libs.Common.Utils;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using RequestContext = MELNOTIX.Libs.Common.Rpc.RequestContext;
using Activity = System.Diagnostics.Activity;

namespace MELNOTIX.Libs.Common.Telemetry;

public class Telemetry : IDisposable
{
    /// <summary>
    /// StartActivity on this source returns null when no listener samples the activity, which is
    /// why Activity is nullable throughout.
    /// </summary>
    public static readonly ActivitySource ActivitySource = new("BRIRAREN");
    private readonly IOperationHolder<Microsoft.ApplicationInsights.DataContracts.RequestTelemetry>? _requestTelemetryOperation;

    private readonly IOperationHolder<Microsoft.ApplicationInsights.DataContracts.DependencyTelemetry>?
        _dependencyTelemetryOperation;

    private readonly RequestContext? _parentContext;

    /// <summary>
    /// Null until InitializeApplicationInsights runs; every Application Insights call below is
    /// null-guarded, so without it only activities are produced.
    /// </summary>
    private static TelemetryClient? ApplicationInsightsTelemetryClient { get; set; }

    public static void InitializeApplicationInsights(TelemetryClient appInsightsTelemetryClient)
    {
        ApplicationInsightsTelemetryClient = appInsightsTelemetryClient;
        LogUtils.InitializeApplicationInsightsAppender(appInsightsTelemetryClient);
    }

    public static Telemetry StartTrace(string name, RequestContext? parentContext)
    {
        var (requestContext, activity) = Trace(name, parentContext);
        // The operation id is the new context's trace id and its parent is the caller's span id,
        // so Application Insights and the activity share one trace.
        var requestTelemetryOperation =
            ApplicationInsightsTelemetryClient?.StartOperation<Microsoft.ApplicationInsights.DataContracts.RequestTelemetry>(
                name, requestContext.TraceId, parentContext?.SpanId);
        return new Telemetry(activity, requestTelemetryOperation, parentContext);
    }

    public static Telemetry StartNewSpan(string name)
    {
        // Unlike StartTrace, the parent comes from RequestContext.Get rather than from the caller,
        // and the operation is recorded as a dependency, not a request.
        var parentContext = RequestContext.Get(true);
        var (requestContext, activity) = Trace(name, parentContext);
        var dependencyTelemetryOperation
            = ApplicationInsightsTelemetryClient?.StartOperation<Microsoft.ApplicationInsights.DataContracts.DependencyTelemetry>(
                name, requestContext.TraceId, parentContext.SpanId);
        return new Telemetry(activity, dependencyTelemetryOperation, parentContext);
    }

    private static (RequestContext, Activity?) Trace(string name, RequestContext? parentContext)
    {
        // With no parent, both ids are random and the trace flags stay None, so a fresh trace is
        // not marked as sampled.
        var activity = ActivitySource.StartActivity(
            name,
            kind: ActivityKind.Internal,
            parentContext: new ActivityContext(
                // 如果传入的 request 有 TraceId 则使用，否则生成新的
                parentContext?.TraceId != null
                    ? CreateActivityTraceIdFromString(parentContext.TraceId)
                    : ActivityTraceId.CreateRandom(),
                //  如果传入的 request 有 SpanId 则使用，否则生成新的
                parentContext?.SpanId != null
                    ? CreateActivitySpanIdFromString(parentContext.SpanId)
                    : ActivitySpanId.CreateRandom(),
                parentContext?.IsSampled is true ? ActivityTraceFlags.Recorded : ActivityTraceFlags.None
            )
        );

        // Falls back to the parent's span id when no activity was started.
        var requestContext = new RequestContext(parentContext, activity?.SpanId.ToHexString() ?? parentContext?.SpanId);
        RequestContext.Set(requestContext, activity);
        return (requestContext, activity);
    }

    internal static ActivityTraceId CreateActivityTraceIdFromString(string traceId)
    {
        // Example: "4BF9" loses its uppercase B and F, leaving "49", which pads to 30 zeros
        // followed by 49; an id that comes back null is replaced by a random one.
        traceId = AdjustId(traceId, 32);
        return traceId != null ? ActivityTraceId.CreateFromString(traceId) : ActivityTraceId.CreateRandom();
    }

    internal static ActivitySpanId CreateActivitySpanIdFromString(string spanId)
    {
        spanId = AdjustId(spanId, 16);
        return spanId != null ? ActivitySpanId.CreateFromString(spanId) : ActivitySpanId.CreateRandom();
    }

    /// <summary>
    /// Keeps only 0-9 and a-f, then left-pads with zeros or keeps the first expectedLength
    /// characters, so uppercase hex digits are dropped rather than converted.
    /// </summary>
    public static string? AdjustId(string value, int expectedLength)
    {
        // 只保留只允许的字符
        value = new string(value?.Where(IsHexLowerChar).ToArray());

        if (value.Length < expectedLength)
            value = value.PadLeft(expectedLength, '0');

        if (value.Length > expectedLength)
            value = value.Substring(0, expectedLength);

        // All-zero ids are invalid in W3C trace context, so null tells callers to generate a
        // random id; input with no lowercase hex digits also ends here.
        if (value.All(c => c == '0'))
            value = null;
        return value;
    }

    private static bool IsHexLowerChar(char c)
    {
        return c is >= '0' and <= '9' or >= 'a' and <= 'f';
    }

    public static void SetupLoggingAndTracing(RequestContext? ctx, Activity? activity)
    {
        SetupLog4Net(ctx);
        Activity.Current = activity;
    }

    public static void SetupLoggingAndTracing(RequestContext? ctx)
    {
        SetupLog4Net(ctx);
        var activity = Activity.Current;

        // Baggage, unlike tags, flows to child activities, so RequestId is stored both ways.
        if (activity != null)
        {
            activity.SetTag("RequestId", ctx?.RequestId);
            activity.SetBaggage("RequestId", ctx?.RequestId);
            activity.SetBaggage("OperationId", ctx?.TraceId);
        }
    }

    private static void SetupLog4Net(RequestContext? ctx)
    {
        var prop = log4net.ThreadContext.Properties;
        prop["requestId"] = ctx?.RequestId;
        prop["traceId"] = ctx?.TraceId;
        prop["spanId"] = ctx?.SpanId;
    }

    public Activity? Activity { get; }

    /// <summary>
    /// At most one of the two operation fields is set, chosen by which constructor overload runs;
    /// the other stays null.
    /// </summary>
    private Telemetry(Activity? activity,
        IOperationHolder<Microsoft.ApplicationInsights.DataContracts.RequestTelemetry>? requestTelemetryOperation,
        RequestContext? parentContext)
    {
        Activity = activity;
        _requestTelemetryOperation = requestTelemetryOperation;
        _parentContext = parentContext;
    }

    private Telemetry(Activity? activity,
        IOperationHolder<Microsoft.ApplicationInsights.DataContracts.DependencyTelemetry>? dependencyTelemetryOperation,
        RequestContext? parentContext)
    {
        Activity = activity;
        _dependencyTelemetryOperation = dependencyTelemetryOperation;
        _parentContext = parentContext;
    }

    public void Exception(Exception? exception, string? description = null)
    {
        // An explicit description takes priority over the exception message for the activity
        // status.
        Error(description ?? exception?.Message);
        ApplicationInsightsTelemetryClient?.TrackException(exception);
    }

    public void Error(string? description)
    {
        Activity?.SetStatus(ActivityStatusCode.Error, description);
    }

    public void Success(string? description = null)
    {
        Activity?.SetStatus(ActivityStatusCode.Ok, description);
    }

    public void EndTrace()
    {
        if (ApplicationInsightsTelemetryClient != null)
        {
            if (_requestTelemetryOperation != null)
                ApplicationInsightsTelemetryClient.StopOperation(_requestTelemetryOperation);

            if (_dependencyTelemetryOperation != null)
                ApplicationInsightsTelemetryClient.StopOperation(_dependencyTelemetryOperation);

            // 刷新数据到 Application Insights
            ApplicationInsightsTelemetryClient.Flush();
        }

        // Runs after the operations are stopped and flushed; the caller's context is then
        // reinstated, or cleared when there was none, so later logs and spans attach to the caller
        // again.
        Activity?.Stop();

        if (_parentContext != null)
            RequestContext.Set(_parentContext);
        else
            RequestContext.Reset();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing) EndTrace();
        Activity?.Dispose();
    }
}
