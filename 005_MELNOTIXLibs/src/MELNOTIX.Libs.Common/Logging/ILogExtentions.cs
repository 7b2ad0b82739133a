/*
 * Adds Trace-level logging to log4net's ILog and ignores calls on a null log; the one-argument
 * form passes no exception.
 */
using System;
using System.Reflection;
using log4net;
using log4net.Core;

namespace MELNOTIX.Libs.Common.Logging
{
	public static class ILogExtentions
	{
		public static void Trace(this ILog log, object message, Exception exception)
		{
			if (log != null)
			{
				log.Logger.Log(MethodBase.GetCurrentMethod()?.DeclaringType, Level.Trace, message, exception);
			}
		}

		public static void Trace(this ILog log, object message)
		{
			if (log != null)
			{
				log.Trace(message, (Exception) null);
			}
		}
	}
}
