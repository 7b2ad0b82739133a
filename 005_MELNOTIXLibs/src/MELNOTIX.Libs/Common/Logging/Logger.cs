using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace MELNOTIX.Libs.Common.Logging
{
	/// <summary>
	/// Writes to one backend per instance: the Microsoft ILogger once a factory is set via
	/// InitializeLogging, otherwise log4net.
	/// </summary>
	public class Logger : IDisposable
	{
		/// <summary>
		/// Null once an ILogger has been created.
		/// </summary>
		private log4net.ILog _log4NetLogger;

		private ILogger _msLogger;
		/// <summary>
		/// Shared by all instances; instances made before InitializeLogging switch from log4net on
		/// their next Log or Is*Enabled call.
		/// </summary>
		private static ILoggerFactory _msLoggerFactory;
		private readonly string _name;
		/// <summary>
		/// Each constructor sets exactly one of _name and _type.
		/// </summary>
		private readonly Type _type;

		private bool _disposed;


		#region Initialization


		/// <summary>
		/// Takes effect lazily; already-created ILoggers are kept even if a different factory is
		/// set later.
		/// </summary>
		public static void InitializeLogging(ILoggerFactory loggerFactory)
		{
			_msLoggerFactory = loggerFactory;
		}

		#endregion // Initialization



		#region Logger Creation




		/// <summary>
		/// Instantiates a new instance of Logger for the given name that
		/// calls into log4net.  The instance is NOT threadsafe, so should
		/// only be used within a single thread.
		/// </summary>
		/// <param name="name">Name for the logger.  This is usually the
		/// full name of the calling type.</param>
		public Logger(string name)
		{
			ArgumentNullException.ThrowIfNull(name);
			// save off this logger's (type's) name
			_name = name;
			// log4net is only set up when no factory exists yet.
			if (GetOrCreateILogger() is null)
			{
				// make the log4net logger that we'll be calling into
				_log4NetLogger = log4net.LogManager.GetLogger(name);
			}
		}

		/// <summary>
		/// Instantiates a new instance of Logger for the given type that
		/// calls into log4net.  The instance is NOT threadsafe, so should
		/// only be used within a single thread.
		/// </summary>
		/// <param name="type">Type for the logger.  This is usually the
		/// type of the calling code.</param>
		public Logger(Type type)
		{
			ArgumentNullException.ThrowIfNull(type);
			// save off this logger's (type's) name
			_type = type;
			if (GetOrCreateILogger() is null)
			{
				// make the log4net logger that we'll be calling into
				_log4NetLogger = log4net.LogManager.GetLogger(type);
			}
		}


		#endregion // Logger Creation

		/// <summary>
		/// Static and raised only by Warn, Error and Fatal (including their Format overloads),
		/// whether or not the level is enabled. Handlers run synchronously on the logging thread,
		/// so an exception they throw reaches the caller.
		/// </summary>
		public static event EventHandler<ForwardLogMsgEventArgs> ForwardLogMsgDelegate;


		#region Members Mirrored From log4net

		public void Alert(string message, Exception exception)
		{
			Log(log4net.Core.Level.Alert, message, exception);
		}

		public void Alert(string message)
		{
			Log(log4net.Core.Level.Alert, message);
		}

		public void Notice(string message)
		{
			Log(log4net.Core.Level.Notice, message);
		}

		public void Trace(string message)
		{
			Log(log4net.Core.Level.Trace, message);
		}

		public void Debug(string message)
		{
			Log(log4net.Core.Level.Debug, message);
		}

		public void Debug(string message, Exception exception)
		{
			Log(log4net.Core.Level.Debug, message, exception);
		}

		public void DebugFormat(string format, params object[] args)
		{
			var message = string.Format(CultureInfo.InvariantCulture, format, args);
			Debug(message);
		}

		public void DebugFormat(string format, object arg0)
		{
			// Passing the culture routes this call to the provider overload with arg0 as the
			// params array.
			DebugFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		public void DebugFormat(IFormatProvider provider, string format, params object[] args)
		{
			var message = string.Format(provider, format, args);
			Debug(message);
		}

		public void DebugFormat(string format, object arg0, object arg1, object arg2)
		{
			DebugFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		public void DebugFormat(string format, object arg0, object arg1)
		{
			DebugFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		public void Info(string message)
		{
			Log(log4net.Core.Level.Info, message);
		}

		public void Info(string message, Exception exception)
		{
			Log(log4net.Core.Level.Info, message, exception);
		}

		public void InfoFormat(string format, params object[] args)
		{
			var message = string.Format(CultureInfo.InvariantCulture, format, args);
			Info(message);
		}

		public void InfoFormat(string format, object arg0)
		{
			InfoFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		public void InfoFormat(IFormatProvider provider, string format, params object[] args)
		{
			var message = string.Format(provider, format, args);
			Info(message);
		}

		public void InfoFormat(string format, object arg0, object arg1, object arg2)
		{
			InfoFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		public void InfoFormat(string format, object arg0, object arg1)
		{
			InfoFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		public void Warn(string message)
		{
			ArgumentNullException.ThrowIfNull(message);
			Log(log4net.Core.Level.Warn, message);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = message, LogLevel = EnumLogEntryLevel.Warning});
		}

		public void Warn(string message, Exception exception)
		{
			ArgumentNullException.ThrowIfNull(message);
			
			ArgumentNullException.ThrowIfNull(exception);
			Log(log4net.Core.Level.Warn, message, exception);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = message, Exception = exception, LogLevel = EnumLogEntryLevel.Warning});
		}

		public void WarnFormat(string format, params object[] args)
		{
			var message = string.Format(CultureInfo.InvariantCulture, format, args);
			Warn(message);
		}

		public void WarnFormat(string format, object arg0)
		{
			WarnFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		public void WarnFormat(IFormatProvider provider, string format, params object[] args)
		{
			var message = string.Format(provider, format, args);
			Warn(message);
		}

		public void WarnFormat(string format, object arg0, object arg1, object arg2)
		{
			WarnFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		public void WarnFormat(string format, object arg0, object arg1)
		{
			WarnFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}
		
		public void Error(string message)
		{
			ArgumentNullException.ThrowIfNull(message);
			Log(log4net.Core.Level.Error, message);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = message, LogLevel = EnumLogEntryLevel.Error});
		}

		public void Error(Exception exception)
		{
			ArgumentNullException.ThrowIfNull(exception);

			// The forwarded text adds inner exception and stack trace; the logged message is only
			// exception.Message, with the exception object passed alongside.
			var msg = exception.Message;
			if (exception.InnerException != null)
			{
				msg += " InnerException:" + exception.InnerException?.ToString();
			}
			if (!String.IsNullOrEmpty(exception.StackTrace))
			{
				msg += " StackTrace:" + exception.StackTrace;
			}
			
			Log(log4net.Core.Level.Error, exception.Message, exception);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = msg, Exception = exception, LogLevel = EnumLogEntryLevel.Error});
		}

		public void Error(string message, Exception exception)
		{
			ArgumentNullException.ThrowIfNull(message);
			ArgumentNullException.ThrowIfNull(exception);
			
			var msg = message;
			if (exception.InnerException != null)
			{
				msg += " InnerException:" + exception.InnerException?.ToString();
			}
			if (!String.IsNullOrEmpty(exception.StackTrace))
			{
				msg += " StackTrace:" + exception.StackTrace;
			}
			Log(log4net.Core.Level.Error, message, exception);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = msg, Exception = exception, LogLevel = EnumLogEntryLevel.Error});
		}

		public void ErrorFormat(string format, params object[] args)
		{
			// Error and Fatal format overloads reject an empty format; the Debug, Info and Warn
			// ones pass it straight to string.Format.
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			string message = string.Format(CultureInfo.InvariantCulture, format, args);
			Error(message);
		}

		public void ErrorFormat(string format, object arg0)
		{
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			
			ArgumentNullException.ThrowIfNull(arg0);
			ErrorFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
		{
			ArgumentNullException.ThrowIfNull(provider);
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			string message = string.Format(provider, format, args);
			Error(message);
		}

		public void ErrorFormat(string format, object arg0, object arg1, object arg2)
		{
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			
			ArgumentNullException.ThrowIfNull(arg0);
			
			ArgumentNullException.ThrowIfNull(arg1);
			
			ArgumentNullException.ThrowIfNull(arg2);
			ErrorFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		public void ErrorFormat(string format, object arg0, object arg1)
		{
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			
			ArgumentNullException.ThrowIfNull(arg0);
			
			ArgumentNullException.ThrowIfNull(arg1);
			ErrorFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		public void Fatal(string message)
		{
			ArgumentNullException.ThrowIfNull(message);
			Log(log4net.Core.Level.Fatal, message);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = message, LogLevel = EnumLogEntryLevel.Fatal});
		}

		public void Fatal(string message, Exception exception)
		{
			ArgumentNullException.ThrowIfNull(message);
			
			ArgumentNullException.ThrowIfNull(exception);
			Log(log4net.Core.Level.Fatal, message, exception);
			ForwardLogMsgDelegate?.Invoke(this, new ForwardLogMsgEventArgs() {LogMsg = message, Exception = exception, LogLevel = EnumLogEntryLevel.Fatal});
		}
		
		/// <summary>
		/// exception may be null. Each backend checks its own enabled level, and at most one of
		/// them is non-null.
		/// </summary>
		public void Log(log4net.Core.Level logLevel, string message, Exception exception = null)
		{
			var logger = GetOrCreateILogger();
			if (logger is not null)
			{
				var logLevelMs = AsILoggerLevel(logLevel);
				if (logger.IsEnabled(logLevelMs))
				{
					logger.Log(logLevelMs, exception, message);
				}
			}

			if (_log4NetLogger?.Logger.IsEnabledFor(logLevel) ?? false)
			{
				// The declaring type is Logger, which marks for log4net where the caller's stack
				// frames begin for location info.
				_log4NetLogger.Logger.Log(MethodBase.GetCurrentMethod()?.DeclaringType, logLevel, message, exception);
			}
		}

		/// <summary>
		/// Creates the ILogger at most once per instance.
		/// </summary>
		private ILogger GetOrCreateILogger()
		{
			if (_msLoggerFactory is not null && _msLogger is null)
			{
				if (_name is not null)
				{
					_msLogger = _msLoggerFactory.CreateLogger(_name);
				}

				if (_type is not null)
				{
					_msLogger = _msLoggerFactory.CreateLogger(_type);
				}

				// Cleared so that no message is written to both backends.
				_log4NetLogger = null;
			}
			
			return _msLogger;
		}

		private bool IsEnabled(log4net.Core.Level logLevel)
		{
			if (GetOrCreateILogger()?.IsEnabled(AsILoggerLevel(logLevel)) ?? false)
			{
				return true;
			}
			
			return _log4NetLogger?.Logger.IsEnabledFor(logLevel) ?? false;
		}

		/// <summary>
		/// Checks run from most to least severe, so each threshold only catches levels not matched
		/// above. Alert and Fatal map to Critical, Notice to Information, and anything below Debug
		/// to Trace.
		/// </summary>
		private static LogLevel AsILoggerLevel(log4net.Core.Level logLevel)
		{
			if (logLevel is null || logLevel.Value == log4net.Core.Level.Off.Value)
			{
				return LogLevel.None;
			}

			if (logLevel.Value >= log4net.Core.Level.Critical.Value)
			{
				return LogLevel.Critical;	
			}

			if (logLevel.Value >= log4net.Core.Level.Error.Value)
			{
				return LogLevel.Error;	
			}

			if (logLevel.Value == log4net.Core.Level.Warn.Value)
			{
				return LogLevel.Warning;	
			}

			if (logLevel.Value >= log4net.Core.Level.Info.Value)
			{
				return LogLevel.Information;	
			}

			if (logLevel.Value == log4net.Core.Level.Debug.Value)
			{
				return LogLevel.Debug;	
			}

			return LogLevel.Trace;
		}
		

		public void FatalFormat(string format, params object[] args)
		{
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			string message = string.Format(CultureInfo.InvariantCulture, format, args);
			Fatal(message);
		}

		public void FatalFormat(string format, object arg0)
		{
			if (String.IsNullOrEmpty(format))
			{
				throw new ArgumentException("'format' cannot be null or empty", nameof(format));
			}
			
			ArgumentNullException.ThrowIfNull(arg0);
			FatalFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		/// <summary>
		/// No format check here, unlike the other FatalFormat overloads.
		/// </summary>
		public void FatalFormat(IFormatProvider provider, string format, params object[] args)
		{
			string message = string.Format(provider, format, args);
			Fatal(message);
		}

		public void FatalFormat(string format, object arg0, object arg1, object arg2)
		{
			FatalFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		public void FatalFormat(string format, object arg0, object arg1)
		{
			FatalFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		public bool IsDebugEnabled => IsEnabled(log4net.Core.Level.Debug);

		public bool IsInfoEnabled => IsEnabled(log4net.Core.Level.Info);

		public bool IsNoticeEnabled => IsEnabled(log4net.Core.Level.Notice);

		public bool IsWarnEnabled => IsEnabled(log4net.Core.Level.Warn);

		public bool IsErrorEnabled => IsEnabled(log4net.Core.Level.Error);

		/// <summary>
		/// Checks Critical, which maps to the same ILogger level as Fatal.
		/// </summary>
		public bool IsFatalEnabled => IsEnabled(log4net.Core.Level.Critical);

		#endregion // Members Mirrored From log4net

		#region Convenience and overload members

		#region Time related methods

		/// <summary>
		/// Strings to be used as a role of the logger - just as convenience for LogElapsed(). 
		/// </summary>
		public enum EntryType
		{
			/// <summary>
			/// INFO ONLY
			/// </summary>
			Info,

			/// <summary>
			/// WARN ONLY
			/// </summary>
			Warning,

			/// <summary>
			/// ERROR ONLY
			/// </summary>
			Error
		}

		/// <summary>
		/// Convenience API to track stopwatch information
		/// </summary>
		/// <param name="sw">stopwatch object (started already)</param>
		/// <param name="actionDescription">description of the action</param>
		/// <param name="details">anything you want</param>
		/// <param name="entryType">type of the entry to write to the log - Info, Warning or Error</param>
		public void LogElapsed(Stopwatch sw, string actionDescription, object details = null, EntryType entryType = EntryType.Info)
		{
			ArgumentNullException.ThrowIfNull(sw);
			if (string.IsNullOrEmpty(actionDescription))
			{
				throw new ArgumentException("'actionDescription' cannot be null or empty", nameof(actionDescription));
			}
			// A null details prints as empty, e.g. "Load, Elapsed 00:00:01.2000000. ".
			WriteToLog(entryType, "{0}, Elapsed {1}. {2}",
					   actionDescription,
					   sw.Elapsed, details
					  );
		}

		/// <summary>
		/// Convenience API to log stopwatch information if it's above the threshold
		/// </summary>
		/// <param name="sw">stopwatch object (started already)</param>
		/// <param name="actionDescription">description of the action</param>
		/// <param name="thresholdMilliseconds">threshold int millisec: if elapsed time exceeds it, logging occurs</param>
		/// <param name="details">anything goes</param>
		/// <param name="entryType">type of the entry to write to the log Info, Warning or Error</param>
		public void LogElapsed(Stopwatch sw, string actionDescription, int thresholdMilliseconds, object details = null, EntryType entryType = EntryType.Warning)
		{
			// For example, 500 becomes a 0.5 s threshold.
			LogElapsed(sw, actionDescription, TimeSpan.FromMilliseconds(thresholdMilliseconds), details, entryType);
		}

		/// <summary>
		/// Convenience API to log stopwatch information if it's above the threshold
		/// </summary>
		/// <param name="sw">stopwatch object (started already)</param>
		/// <param name="actionDescription">description of the action</param>
		/// <param name="threshold">threshold timespan: if watch elapsed time exceeds it, log entry is written</param>
		/// <param name="details">anything goes</param>
		/// <param name="entryType">type of the entry to write to the log Info, Warning or Error</param>
		public void LogElapsed(Stopwatch sw, string actionDescription, TimeSpan threshold, object details = null, EntryType entryType = EntryType.Warning)
		{
			ArgumentNullException.ThrowIfNull(sw);
			if (string.IsNullOrEmpty(actionDescription))
			{
				throw new ArgumentException("'actionDescription' cannot be null or empty", nameof(actionDescription));
			}
			// Read once, so the logged value is the one that was compared.
			var elapsed = sw.Elapsed;
			// Strictly greater: an elapsed time equal to the threshold is not logged.
			if (elapsed > threshold)
			{
				WriteToLog(entryType, "{0} -> {1} (Expected {2}). {3}",
						   actionDescription,
						   elapsed, threshold, details
						  );
			}
		}

		/// <summary>
		/// Writes a log entry
		/// </summary>
		/// <param name="entryType">Info /Warning /Error - controls the level of the entry</param>
		/// <param name="formatString">format for the message</param>
		/// <param name="args">args for the message</param>
		protected virtual void WriteToLog(EntryType entryType, string formatString, params object[] args)
		{
			if (entryType == EntryType.Info)
			{
				this.InfoFormat(CultureInfo.InvariantCulture, formatString, args);
			}
			else if (entryType == EntryType.Warning)
			{
				this.WarnFormat(CultureInfo.InvariantCulture, formatString, args);
			}
			else if (entryType == EntryType.Error)
			{
				// This goes through ErrorFormat, so an empty formatString throws here, whereas the
				// Info and Warning paths accept it.
				this.ErrorFormat(CultureInfo.InvariantCulture, formatString, args);
			}
			else
			{
				// Reached only for enum values cast from numbers outside the three names.
				throw new ArgumentOutOfRangeException("Unhandled entryType:" + entryType.ToString());
			}
		}

		#endregion // Time related methods

		#endregion // Convenience and overload members

		#region IDisposable (dispose model as described in MSDN for future-proofing)

		/// <summary>
		///	We're disposable...so have a Dispose() public method
		/// </summary>
		public void Dispose()
		{
			// No resources are held; logging still works after Dispose, since _disposed is read
			// only in Dispose(bool).
			Dispose(true);

			// tell the GC that the Finalize process no longer needs
			// to be run for this object - this should have been called
			// as a result of Dispose being called
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Obligatory Dispose(bool) method pattern for future-proofing.
		/// Should never need to call this since Dispose() will have been
		/// called as a result of normal disposal, and no destructor will
		/// have been called in that circumstance due to the call to 
		/// SuppressFinalize.
		/// </summary>
		/// <param name="disposing">true if the object is being disposed 
		/// properly rather than through the finalizer (garbage collection)</param>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			// say that we've disposed ourselves
			_disposed = true;
		}
		#endregion // IDisposable
	}

	/// <summary>
	/// Event payload for ForwardLogMsgDelegate. LogMsg may include inner exception and stack trace
	/// text, and Exception is null for message-only calls.
	/// </summary>
	public class ForwardLogMsgEventArgs : EventArgs
	{
		public string LogMsg { get; set; }

		public Exception Exception { get; set; }
		public EnumLogEntryLevel LogLevel { get; set; }
	}
}
