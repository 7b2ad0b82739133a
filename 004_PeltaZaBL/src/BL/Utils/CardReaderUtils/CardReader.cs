using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common;
using PeltaZa.BL.Common.LocalSettings;
using PeltaZa.BL.DTO.Common;
using System;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PeltaZa.BL.Utils.CardReaderUtils
{
	/// <summary>
	/// Reads card data from a serial port on a background thread and raises CardDataReceived once
	/// for each terminated line. Only one card is handled at a time, and reads are throttled.
	/// </summary>
	public static class CardReader
	{
		static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);
		private static readonly Lock _sync = new Lock();
		private static readonly TimeSpan _readCooldown = TimeSpan.FromSeconds(2);
		private static DateTime _lastSuccessfulReadAt = DateTime.MinValue;
		/// <summary>
		/// Held from a successful SafeFire until EndProcessing, InternalStop or the delayed
		/// fallback releases it; a count of 0 means a card is in flight.
		/// </summary>
		private static readonly SemaphoreSlim _processingSemaphore = new SemaphoreSlim(1, 1);
		private static volatile bool _isProcessing = false;

		public static bool IsProcessing => _isProcessing;

		/// <summary>
		/// Lets a handler mark work as running; it returns false if the flag is already set.
		/// SafeFire drops cards while the flag is set.
		/// </summary>
		public static bool BeginProcessing()
		{
			using (var scope = _sync.EnterScope())
			{
				if (_isProcessing)
					return false;
				_isProcessing = true;
				return true;
			}
		}

		/// <summary>
		/// The primary release path that handlers call when done. The count check stops a double
		/// release after the delayed fallback has already released.
		/// </summary>
		public static void EndProcessing()
		{
			using (var scope = _sync.EnterScope())
			{
				_isProcessing = false;
				// Release semaphore only if it's currently acquired (count will be 0)
				// This ensures we don't release a semaphore that was already released by SafeFire's Task.Delay fallback
				if (_processingSemaphore.CurrentCount == 0)
				{
					try
					{
						_processingSemaphore.Release();
					}
					catch (SemaphoreFullException)
					{
						// Already released (shouldn't happen due to count check above, but safety)
					}
					catch (Exception ex)
					{
						_logger.Error($"CardReader.EndProcessing: Error releasing semaphore: {ex.Message}", ex);
					}
				}
			}
		}

		public static bool IsHookedByScreen { get; set; } = false;
		public static bool IsHookedByWindow { get; set; } = false;

		public static void RemoveListeners()
		{
			// A no-op handler is put in place of all subscribers, so the event is never null when
			// raised.
			CardDataReceived = (data) => { };
		}
		public static event Action<string> CardDataReceived = (data) => { };

		public static event Action<byte[]> RawBytesReceived = (data) => { };

		private static SerialPort? _port;
		private static CancellationTokenSource? _cts;
		private static Thread? _worker;
		private static bool _running;
		private static string? _currentPortName;
		private static int _currentBaud;
		private static IByteReader? _reader;

		/// <summary>
		/// Start listening on the specified COM port.
		/// </summary>
		public static void StartListen(string portName = "COM3", int baud = 2400)
		{
			using (var scope = _sync.EnterScope())
			{
				// The same port and baud while running is a no-op. A different one stops the
				// current listener first.
				if (_running &&
					string.Equals(_currentPortName, portName, StringComparison.OrdinalIgnoreCase) &&
					_currentBaud == baud)
					return;

				if (_running)
				{
					InternalStop();
				}

				_cts = new CancellationTokenSource();

				_port = new SerialPort(portName, baud, Parity.None, 8, StopBits.One)
				{
					Encoding = Encoding.ASCII,
					ReadTimeout = 500,
					NewLine = "\n"
				};

				try
				{
					_port.Open();
					_currentPortName = portName;
					_currentBaud = baud;
				}
				catch (Exception)
				{
					// A failed open returns with the listener stopped, even if another port was
					// listening before this call.
					return;
				}

				_reader = new SerialPortByteReader(_port); // Wrap real serial

				_running = true;
				// ReadTimeout of 500 ms makes ReadByte wake up regularly, so the loop can notice
				// cancellation within about half a second.
				_worker = new Thread(ReadLoop)
				{
					IsBackground = true,
					Name = "CardReaderThread"
				};
				_worker.Start();
			}
		}

		/// <summary>
		/// Start listening using settings from DeviceSettingsManager.
		/// </summary>
		public static void StartListen()
		{
			try
			{
				var cardReaderSettings = DeviceSettingsManager.CardReader;
				if (cardReaderSettings == null)
					return;

				if (string.IsNullOrWhiteSpace(cardReaderSettings.ComName) || cardReaderSettings.BaudRate <= 0)
					return;

				StartListen(cardReaderSettings.ComName, cardReaderSettings.BaudRate);
			}
			catch
			{
				// Ignore exceptions - device may not be configured
			}
		}



		/// <summary>
		/// Stop the listener and close the port.
		/// </summary>
		public static void StopListen()
		{
			using (var scope = _sync.EnterScope())
			{
				InternalStop();
			}
		}

		/// <summary>
		/// StartListen and StopListen call this while holding _sync. Cancelling _cts ends ReadLoop,
		/// and a held semaphore is released so the next card is not blocked.
		/// </summary>
		private static void InternalStop()
		{
			if (!_running) return;

			try { _cts?.Cancel(); } catch { }
			try { _port?.Close(); } catch { }

			_running = false;
			_currentPortName = null;
			_currentBaud = 0;
			_reader = null;
			_lastSuccessfulReadAt = DateTime.MinValue;
			_isProcessing = false;
			// Release semaphore only if it's currently acquired (count will be 0)
			// This ensures we don't release a semaphore that wasn't acquired
			if (_processingSemaphore.CurrentCount == 0)
			{
				try
				{
					_processingSemaphore.Release();
				}
				catch (SemaphoreFullException)
				{
					// Already released
				}
				catch (Exception ex)
				{
					_logger.Error($"CardReader.InternalStop: Error releasing semaphore: {ex.Message}", ex);
				}
			}
		}
		// -------------------------------------------------
		// Test-only helper
		// -------------------------------------------------
		internal static void SetTestReader(IByteReader reader, CancellationTokenSource cts)
		{
			_reader = reader;
			_cts = cts;
			// Reset processing state for testing
			_lastSuccessfulReadAt = DateTime.MinValue;
			_isProcessing = false;
			// Ensure semaphore is available for tests
			if (_processingSemaphore.CurrentCount == 0)
			{
				try
				{
					_processingSemaphore.Release();
				}
				catch (SemaphoreFullException)
				{
					// Already released
				}
			}
		}

		public static void ReadLoop()
		{
			// The token is taken once, so this loop stops only when the _cts that was current at
			// start is cancelled.
			var token = _cts.Token;
			StringBuilder sb = new StringBuilder();
			var emptyAttempts = 0;
			while (!token.IsCancellationRequested)
			{
				try
				{
					// InternalStop clears _reader, so this falls back to wrapping _port directly.
					int b = (_reader ?? new SerialPortByteReader(_port)).ReadByte();
					// '#' bytes are never buffered, so data coming from this loop never starts
					// with '#'.
					if (b < 0 || b == (int)'#')
						continue;

					// The shift happens before the terminator check, but 10 and 13 are below 57
					// and are never shifted. A read of 60 is stored as 67.
					if (b > 57)
						b += 7;

					byte bb = (byte)b;

					if (bb == 13 || bb == 10)
					{
						// END OF CARD
						if (sb.Length > 0)
						{
							string data = sb.ToString();
							sb.Clear();
							SafeFire(data);
							emptyAttempts = 0;
						}
						else
						{
							emptyAttempts++;
							// After more than 10 empty terminators in a row, each further one
							// waits 10 ms. Resetting to 11 after 1000 keeps the counter bounded
							// and still in the waiting range.
							if (emptyAttempts > 10)
							{
								Thread.Sleep(10);
								if (emptyAttempts > 1000) emptyAttempts = 11;
							}
						}
						continue;
					}
					else
					{
						emptyAttempts = 0;
					}

					// Accumulate character
					sb.Append((char)bb);
					// Raised once for each buffered byte, after the shift. It is not raised for
					// terminators or skipped '#' bytes.
					RawBytesReceived?.Invoke(new byte[] { bb });
				}
				catch (TimeoutException)
				{
				}
				catch (Exception ex)
				{
					// Check if port was closed (device unplugged)
					if (ex.Message == "The port is closed.")
					{
						UxWarningsManagerConnector.AddError.Invoke(new UxResponseError()
						{
							ErrorMessage = $"__CARD_READER_READ_ERROR__:{ex.Message}"
						});
						// Port is closed, stop listening
						InternalStop();
						// InternalStop has cancelled the token, so the loop exits after this
						// pause.
						Thread.Sleep(300);
					}
					else
					{
						_logger.Error($"CardReader.ReadLoop {ex.Message}", ex);
						Thread.Sleep(300);
					}
				}
			}
		}

		/// <summary>
		/// Trims the line and then passes it through three filters in order: the cooldown, the
		/// processing flag and the semaphore. Only then does it raise CardDataReceived.
		/// </summary>
		public static void SafeFire(string data)
		{
			try
			{
				// Remove leading '#'
				if (!string.IsNullOrEmpty(data) && data[0] == '#')
					data = data.Substring(1);

				// Remove trailing character
				if (!string.IsNullOrEmpty(data))
					data = data[..^1];

				// Throttling check (cheap first filter)
				var now = DateTime.UtcNow;
				// Suppressed reads do not move _lastSuccessfulReadAt, so only an accepted card
				// starts a new 2 s cooldown.
				var timeSinceLastRead = now - _lastSuccessfulReadAt;
				if (timeSinceLastRead < _readCooldown)
				{
					_logger.Info($"CardReader: Read throttled. Time since last read: {timeSinceLastRead.TotalMilliseconds}ms (cooldown: {_readCooldown.TotalMilliseconds}ms)");
					return;
				}

				// Lightweight processing flag check (cheap, no wait)
				if (_isProcessing)
				{
					_logger.Info($"CardReader: Event suppressed. Previous card data is still being processed by handlers.");
					return;
				}

				// Try to acquire semaphore (synchronization primitive - expensive)
				// Use timeout 0 for non-blocking check
				if (!_processingSemaphore.Wait(0))
				{
					_logger.Info($"CardReader: Event suppressed. Semaphore not available.");
					return;
				}

				// Semaphore acquired - safe to process
				try
				{
					// Update throttling timestamp
					_lastSuccessfulReadAt = now;

					// Primary release path: handlers should call EndProcessing() when done
					CardDataReceived?.Invoke(data);

					// Fallback: release semaphore after cooldown if handlers didn't call EndProcessing()
					// This ensures the system doesn't get stuck if handlers don't call EndProcessing()
					Task.Delay(_readCooldown, _cts?.Token ?? CancellationToken.None)
						.ContinueWith(_ =>
						{
							try
							{
								// Only release if semaphore is still acquired (handlers didn't call EndProcessing())
								// This is a fallback, not the primary release path
								if (_processingSemaphore.CurrentCount == 0)
								{
									// OnlyOnRanToCompletion skips this when _cts is cancelled; in
									// that case InternalStop has already released the semaphore.
									_logger.Warn($"CardReader: Fallback semaphore release triggered. Handlers should call EndProcessing().");
									using (var scope = _sync.EnterScope())
									{
										_isProcessing = false;
									}
									_processingSemaphore.Release();
								}
							}
							catch (SemaphoreFullException)
							{
								// Already released by handler calling EndProcessing() - this is expected
							}
							catch (Exception ex)
							{
								_logger.Error($"CardReader: Error in fallback semaphore release: {ex.Message}", ex);
							}
						}, TaskContinuationOptions.OnlyOnRanToCompletion);
				}
				catch (Exception ex)
				{
					_logger.Error($"CardReader: Error invoking CardDataReceived: {ex.Message}", ex);
					// Release semaphore on error
					try
					{
						_processingSemaphore.Release();
					}
					catch { }
				}
			}
			catch (Exception ex)
			{
				_logger.Error($"CardReader.SafeFire {ex.Message}", ex);
			}
		}

		// -------------------------------------------------
		// New byte-reader indirection for testability
		// -------------------------------------------------
		internal interface IByteReader
		{
			int ReadByte();
		}

		internal sealed class SerialPortByteReader : IByteReader
		{
			private readonly SerialPort _p;
			public SerialPortByteReader(SerialPort p) => _p = p;
			public int ReadByte() => _p.ReadByte();
		}
	}


}
