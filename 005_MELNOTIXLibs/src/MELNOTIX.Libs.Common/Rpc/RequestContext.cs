/*
 * Carries per-request identifiers (request, trace, span, sampling flag) and locale codes,
 * serialized with protobuf-net by member number, and keeps the current context per thread. The
 * constructors fill missing values: request and span ids become fresh random hex ids, the trace id
 * falls back to the request id, country to "US" and language to "en". Set, Reset and
 * CreateNewTrace replace the thread's value and also pass it to Telemetry.SetupLoggingAndTracing,
 * so the thread-local is changed only through them.
 */
using System.Diagnostics;
using System.Threading;
using MELNOTIX.Libs.Common.Telemetry;
using ProtoBuf;

namespace MELNOTIX.Libs.Common.Rpc
{
	[ProtoContract]
	public class RequestContext
	{
		[ProtoMember(1)]
		public string RequestId { get; init; }

		[ProtoMember(2)]
		public string? TraceId { get; init; }

		[ProtoMember(3)]
		public string? SpanId { get; init; }

		[ProtoMember(4)]
		public bool IsSampled { get; init; }
		
		[ProtoMember(5)]
		public string LanguageCode { get; init; }
		
		[ProtoMember(6)]
		public string CountryCode { get; init; }

		public RequestContext()
			: this(requestId: null, traceId:null, spanId: null, sampled: true)
		{
		}

		public RequestContext(string? requestId, string? traceId, string? spanId, bool sampled)
			: this(requestId, traceId, spanId, sampled, null, null)
		{
		}
		
		public RequestContext(string? requestId, string? traceId, string? spanId, bool sampled, string? countryCode , string? languageCode)
		{
			RequestId = requestId ?? CreateRandomTraceId();
			TraceId = traceId ?? RequestId;
			SpanId = spanId ?? CreateRandomSpanId();
			IsSampled = sampled;
			CountryCode = countryCode ?? "US";
			LanguageCode = languageCode ?? "en";
		}

		/// <summary>
		/// Derives a child context: ids, sampling and locale come from rc, and only the span
		/// changes. A null rc gives fresh ids, sampling true and the default locale.
		/// </summary>
		public RequestContext(RequestContext? rc, string? spanId)
		{
			RequestId = rc?.RequestId ?? CreateRandomTraceId();
			TraceId = rc?.TraceId ?? RequestId;
			SpanId = spanId ?? CreateRandomSpanId();
			IsSampled = rc?.IsSampled ?? true;
			CountryCode = rc?.CountryCode ?? "US";
			LanguageCode = rc?.LanguageCode ?? "en";
		}
		
		/// <summary>
		/// Keeps all of rc's ids, span included, and replaces only the locale; a null code falls
		/// back to "US" or "en", not to rc's value.
		/// </summary>
		private RequestContext(RequestContext? rc, string? countryCode, string? languageCode)
		{
			RequestId = rc?.RequestId ?? CreateRandomTraceId();
			TraceId = rc?.TraceId ?? RequestId;
			SpanId = rc?.SpanId ?? CreateRandomSpanId();
			IsSampled = rc?.IsSampled ?? true;
			CountryCode = countryCode ?? "US";
			LanguageCode = languageCode ?? "en";
		}
		

		public static string CreateRandomTraceId() => ActivityTraceId.CreateRandom().ToHexString();

		internal static string CreateRandomSpanId() => ActivitySpanId.CreateRandom().ToHexString();

		/// <summary>
		/// One context per thread; the value does not follow async continuations that resume on
		/// another thread.
		/// </summary>
		private static readonly ThreadLocal<RequestContext?> _threadLocal = new ThreadLocal<RequestContext?>();

		public static RequestContext? Get(bool autoCreateNew = true)
		{
			if (_threadLocal.Value != null)
			{ 
				return _threadLocal.Value;
			}

			if (autoCreateNew)
			{
				CreateNewTrace();
			}

			return _threadLocal.Value;
		}

		public static void CreateNewTrace()
		{
			var traceId = CreateRandomTraceId();
			var spanId = CreateRandomSpanId();
			Set(new RequestContext(requestId: traceId, traceId: traceId, spanId, sampled: true));
		}

		public static string GetLanguageCode()
		{
			return Get(autoCreateNew: false)?.LanguageCode ?? "en";
		}
		
		/// <summary>
		/// With no current context, this creates one with fresh random ids.
		/// </summary>
		public static void SetCultureInfo(string countryCode, string languageCode)
		{
			var rc = Get(autoCreateNew: false);
			
			Set(new RequestContext(rc, countryCode, languageCode));
		}
		
		public static void Set(RequestContext? rc)
		{
			_threadLocal.Value = rc;
			Telemetry.Telemetry.SetupLoggingAndTracing(rc);
		}

		public static void Set(RequestContext? rc, Activity? activity)
		{
			_threadLocal.Value = rc;
			Telemetry.Telemetry.SetupLoggingAndTracing(rc, activity);
		}

		public static void Reset()
		{
			_threadLocal.Value = null;
			Telemetry.Telemetry.SetupLoggingAndTracing(null,null);
		}
	}
}
