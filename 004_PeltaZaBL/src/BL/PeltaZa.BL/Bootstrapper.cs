/*
 * Starts and stops the business layer's services. Initialize sets request headers from the user's
 * language, blocks until UX messages are fetched, then starts the card reader, logging failures
 * instead of rethrowing them. Dispose shuts down the POS terminal manager and stops the card
 * reader, guarded by a flag.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Grpc.Messages;
using PeltaZa.BL.Pos;
using PeltaZa.BL.Utils.CardReaderUtils;
using System;
using System.Reflection;

namespace PeltaZa.BL
{
	public class Bootstrapper : IDisposable
	{
		private static readonly Logger _logger =
			new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

		private bool _disposed;

		public void Initialize()
		{
			_logger.Info("Bootstrapper.Initialize - Enter");
			try
			{
				InitServiceHandlersBasedOnApplicationConfiguration();
			
				// Blocks the calling thread until the async call finishes. If it throws, the outer
				// catch logs the error and the card reader start below is skipped.
				GetUxMessagesService.CallApiHubAsync().GetAwaiter().GetResult();

				try { CardReader.StartListen(); }
				catch (Exception ex) { _logger.Warn("CardReader auto-start failed: " + ex.Message); }
			}
			catch (Exception ex)
			{
				_logger.Error(ex.Message, ex);
			}

			_logger.Info("Bootstrapper.Initialize - Exit");
		}

		private static void InitServiceHandlersBasedOnApplicationConfiguration()
		{
			try
			{
				String language = Common.UserSettings.UserSettingsManager.LanguageCode;
				Grpc.JTHeaders.Initialize(null, language);
			}
			catch (Exception ex)
			{
				_logger.Error(ex.Message, ex);
			}
		}

		public static void OnStop()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		 
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				// If this shutdown throws, _disposed stays false, so a later Dispose runs the
				// shutdown again. Errors from stopping the card reader are discarded.
				PosTerminalManager.ShutdownAsync().GetAwaiter().GetResult();
				try { CardReader.StopListen(); } catch { }
			}

			_disposed = true;
			_logger.Info("Bootstrapper.Dispose - Exit");
		}
	}
}
