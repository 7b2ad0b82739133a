using PeltaZa.BL.Common.LocalSettings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace PeltaZa.BL.Utils
{
	public static class XpsPrinterController
	{
		/// <summary>
		/// Gets the paths of all available printers.
		/// </summary>
		/// <returns>A dictionary of printer names and their paths.</returns>
		public static Dictionary<string, string> GetAvailablePrinterPaths()
		{
			// Names are compared case-insensitively, so a later queue with the same name
			// overwrites the earlier entry.
			var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

			try
			{
				// Get all print queues (local and network)
				var printServer = new LocalPrintServer();
				var printQueues = printServer.GetPrintQueues();

				foreach (var queue in printQueues)
				{
					// A queue that throws is skipped, and a failed enumeration gives an empty
					// result.
					try
					{
						// Refresh queue data
						queue.Refresh();

						var printerPath = ToPrinterPath(queue);
						
						if (!string.IsNullOrWhiteSpace(printerPath) && !string.IsNullOrWhiteSpace(queue.Name))
						{
							result[queue.Name] = printerPath;
						}
					}
					catch
					{
						// Skip printers that cannot be queried
						continue;
					}
				}
			}
			catch
			{
				// Return empty dictionary if enumeration fails
			}

			return result;
		}

		private static string ToPrinterPath(PrintQueue q)
		{
			try
			{
				// Windows UNC path for network printers: \\PrintServer\PrintQueueName
				var server = q.HostingPrintServer?.Name;
				// Any queue with a named hosting server gets the UNC form, for example server
				// PRN01 and queue Receipt give \\PRN01\Receipt.
				if (!string.IsNullOrWhiteSpace(server))
				{
					if (!server.StartsWith(@"\\", StringComparison.InvariantCultureIgnoreCase))
						server = @"\\" + server;
					return server + "\\" + q.Name;
				}

				// Return full path if available (includes server and queue name)
				if (!string.IsNullOrWhiteSpace(q.FullName))
				{
					return q.FullName;
				}

				// Fallback: return queue name only
				return q.Name;
			}
			catch
			{
				// Last resort: return queue name or empty string
				return q?.Name ?? string.Empty;
			}
		}

		private static readonly Object _lock = new Object();

		/// <summary>
		/// Prints a Base64 PNG image to the configured printer (or the default printer).
		/// </summary>
		public static bool PrintBase64Png(string base64Png, string jobName = null)
		{
			var printerSettings = DeviceSettingsManager.XpsPrinter ?? new ExternalPrinterSettings();
			// The numeric value of PageSize is used as the receipt width in millimetres.
			double receiptWidthInMm = (int)printerSettings.PageSize;
			return PrintBase64Png(base64Png, receiptWidthInMm, jobName);
		}

		/// <summary>
		/// Prints a Base64 PNG image to the configured printer (or the default printer).
		/// </summary>
		public static bool PrintBase64Png(string base64Png, double receiptWidthInMm, string jobName = null)
		{
			if (string.IsNullOrWhiteSpace(base64Png))
				return false;

			// WPF and XPS objects need an STA thread. The call blocks until printing ends, and
			// every failure becomes a false return.
			try
			{
				// Ensure UI work happens on STA thread
				if (Application.Current?.Dispatcher != null)
				{
					if (Application.Current.Dispatcher.CheckAccess())
					{
						PrintBase64Core(base64Png, receiptWidthInMm, jobName);
					}
					else
					{
						Application.Current.Dispatcher.Invoke(() => PrintBase64Core(base64Png, receiptWidthInMm, jobName));
					}
				}
				else
				{
					// No WPF app — spawn STA thread
					Exception error = null;
					var done = new System.Threading.ManualResetEvent(false);

					var thread = new System.Threading.Thread(() =>
					{
						try
						{
							PrintBase64Core(base64Png, receiptWidthInMm, jobName);
						}
						catch (Exception ex)
						{
							error = ex;
						}
						finally
						{
							done.Set();
						}
					})
					{
						IsBackground = true
					};
					thread.SetApartmentState(System.Threading.ApartmentState.STA);
					thread.Start();
					done.WaitOne();

					// The worker's exception is rethrown here so the catch below returns false.
					if (error != null)
						throw error;
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		//--- RAW printing core ---
		private static void PrintBase64Core(string base64Png, double receiptWidthInMm, string jobName)
		{
			// A missing printer or bad image throws, and PrintBase64Png turns that into false.
			var queue = ResolvePrintQueue();
			if (queue == null)
				throw new InvalidOperationException("Printer not found.");

			var writer = PrintQueue.CreateXpsDocumentWriter(queue);

			// Build image scaled to the receipt width
			var img = BuildImageFromBase64(base64Png, receiptWidthInMm);
			if (img == null)
				throw new InvalidOperationException("Invalid image data.");

			var doc = BuildFixedDocumentForImageRaw(img);

			// Write directly to spooler
			writer.Write(doc);
		}

		private static PrintQueue ResolvePrintQueue()
		{
			try
			{
				var printerPath = DeviceSettingsManager.XpsPrinter?.PrinterPath?.Trim();
				
				if (!string.IsNullOrWhiteSpace(printerPath))
				{
					// Handle UNC paths (network printers)
					if (printerPath.StartsWith(@"\\"))
					{
						// UNC format: \\PrintServer\PrintQueueName
						var rest = printerPath.Substring(2);
						// "\\SRV\Queue" splits into server "\\SRV" and queue "Queue". "\\SRV" with
						// no queue part falls back to the default printer.
						var separatorIndex = rest.IndexOf('\\');
						if (separatorIndex > 0)
						{
							var serverName = @"\\" + rest.Substring(0, separatorIndex);
							var queueName = rest.Substring(separatorIndex + 1);
							return new PrintQueue(new PrintServer(serverName), queueName);
						}
					}
					else
					{
						// Local printer
						return new PrintQueue(new LocalPrintServer(), printerPath);
					}
				}
				
				// Fallback: use default printer
				return new LocalPrintServer().DefaultPrintQueue;
			}
			catch
			{
				// Last fallback: return null and let caller handle it
				return null;
			}
		}

		/// <summary>
		/// Build an Image from Base64 PNG.
		/// Optionally scales the image so that its width matches targetWidthMm (in millimeters).
		/// </summary>
		private static Image BuildImageFromBase64(string base64, double targetWidthMm = 0)
		{
			try
			{
				using var ms = new MemoryStream(Convert.FromBase64String(base64));

				var src = new BitmapImage();
				src.BeginInit();
				// OnLoad decodes the whole stream during EndInit, so disposing ms afterwards keeps
				// the image valid. Freeze makes it usable from other threads.
				src.CacheOption = BitmapCacheOption.OnLoad;
				src.StreamSource = ms;
				src.EndInit();
				src.Freeze();

				double widthPx = src.PixelWidth;
				double heightPx = src.PixelHeight;

				if (targetWidthMm > 0)
				{
					// 80 mm gives 80*96/25.4 ≈ 302.4 px. A 576x1000 image gets ratio ≈ 0.525 and a
					// height of ≈ 525 px. A width of 0 or below keeps the pixel size.
					double targetWidthPx = targetWidthMm * 96.0 / 25.4; // 96 DPI
					if (targetWidthPx != widthPx)
					{
						double ratio = targetWidthPx / widthPx;
						widthPx = targetWidthPx;
						heightPx = src.PixelHeight * ratio;
					}
				}

				var image = new Image
				{
					Source = src,
					Stretch = Stretch.Uniform
				};

				image.HorizontalAlignment = HorizontalAlignment.Center;
				image.VerticalAlignment = VerticalAlignment.Center;

				// Size rendering object (NOT pixel data)
				image.Width = widthPx;
				image.Height = heightPx;

				return image;
			}
			catch
			{
				// Bad Base64 or undecodable image data gives null.
				return null;
			}
		}

		/// <summary>
		/// Build a one-page A4 FixedDocument with your image inside margins.
		/// </summary>
		private static FixedDocument BuildFixedDocumentForImage(Image image)
		{
			const double dpi = 96;
			double pageWidth = 8.27 * dpi;
			double pageHeight = 11.69 * dpi;

			var doc = new FixedDocument
			{
				DocumentPaginator = { PageSize = new Size(pageWidth, pageHeight) }
			};

			var pageContent = new PageContent();
			var page = new FixedPage { Width = pageWidth, Height = pageHeight };

			image.Width = pageWidth - 40;
			image.Height = pageHeight - 40;

			FixedPage.SetLeft(image, 20);
			FixedPage.SetTop(image, 20);

			page.Children.Add(image);
			((IAddChild)pageContent).AddChild(page);
			doc.Pages.Add(pageContent);

			return doc;
		}

		private static FixedDocument BuildFixedDocumentForImageRaw(Image image)
		{
			if (!(image.Source is BitmapSource))
				throw new InvalidOperationException("Image source must be BitmapSource.");

			// The page takes the image size, so the page size follows the receipt width set in
			// BuildImageFromBase64.
			double pageWidth = image.Width;
			double pageHeight = image.Height;

			var doc = new FixedDocument
			{
				DocumentPaginator = { PageSize = new Size(pageWidth, pageHeight) }
			};

			var pageContent = new PageContent();
			var page = new FixedPage
			{
				Width = pageWidth,
				Height = pageHeight
			};

			// Leave small margins if needed
			image.Width = pageWidth - 40;
			// Leaves a 20-unit margin on each side, for example a 302x525 page holds a 262x485
			// image at (20,20). Stretch.Uniform keeps the aspect ratio inside that box. Sides of
			// 40 or less leave no room for the image.
			image.Height = pageHeight - 40;

			FixedPage.SetLeft(image, 20);
			FixedPage.SetTop(image, 20);

			page.Children.Add(image);
			((IAddChild)pageContent).AddChild(page);
			doc.Pages.Add(pageContent);

			return doc;
		}
	}
}
