/*
 * A test page with three buttons that talk to a card terminal on serial port COM8 through the
 * PBPosConnectorService singleton: a ping, a purchase and a refund. Each handler first checks that
 * COM8 exists and that the service's port is open, returning after an error log if not. Only then
 * does it send the request and wait, up to 5 seconds for the ping and 2 minutes for the card
 * operations. Every result, timeout or exception is only written to the class logger; nothing is
 * shown on screen.
 */
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.PBPosConnector;
using MELNOTIX.Libs.PBPosConnector.DTO;
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using Response = MELNOTIX.Libs.PBPosConnector.DTO.Response;
using Microsoft.Extensions.DependencyInjection;
using System.IO.Ports;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.SamplePage
{
    /// <summary>
    /// The page is built entirely in code and sets its own Content, so no XAML or DataContext is
    /// involved.
    /// </summary>
    internal class SamplePageView : System.Windows.Controls.Page
    {
        /// <summary>
        /// Inside a static field initializer the current method is the static constructor, so
        /// DeclaringType resolves to SamplePageView and log lines are tagged with this class.
        /// </summary>
        private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Lays out the three buttons side by side in a horizontal StackPanel. That panel is
        /// wrapped in a second StackPanel so the row sits centred on the page both ways.
        /// </summary>
        public SamplePageView()
        {

            Wpf.Ui.Controls.Button buttonPing = new()
            {
                Content = "Ping",
                Margin = new Thickness(8)
            };

            // The async lambda turns the Click event into a fire-and-forget call; the handler
            // methods are static, so they use only the shared service and logger and never touch
            // this page.
            buttonPing.Click += async (sender, args) => await Button_ClickAsync();

            Wpf.Ui.Controls.Button buttonPurchase = new()
            {
                Content = "Purchase 1.00 UAH",
                Margin = new Thickness(8)
            };

            buttonPurchase.Click += async (sender, args) => await PurchaseButton_ClickAsync();

            Wpf.Ui.Controls.Button buttonRefund = new()
            {
                Content = "Refund 1.00 UAH",
                Margin = new Thickness(8)
            };

            buttonRefund.Click += async (sender, args) => await RefundButton_ClickAsync();

            StackPanel _grid = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            _grid.Children.Add(buttonPing);
            _grid.Children.Add(buttonPurchase);
            _grid.Children.Add(buttonRefund);

            StackPanel g = new StackPanel();
            g.Children.Add(_grid);
            g.VerticalAlignment = VerticalAlignment.Center;
            g.HorizontalAlignment = HorizontalAlignment.Center;
            Content = g;
        }

        /// <summary>
        /// Sends a ping and logs the terminal's code and response code, or an error if nothing
        /// comes back.
        /// </summary>
        internal static async Task Button_ClickAsync()
        {
            _logger.Debug("Checking if COM8 is available...");

            // Existence of the port on the machine is checked before the open state, so the log
            // tells "no such port" apart from "port present but service not connected".
            if (!PBPosConnectorService.IsComPortAvailable("COM8"))
            {
                _logger.Error("Serial port COM8 is not available on this system.");
                return;
            }

            if (!PBPosConnectorService.Singleton.IsPortOpen)
            {
                _logger.Error("Serial port COM8 is not open. The service may have failed to initialize, or the device was disconnected after startup.");
                return;
            }

            _logger.Debug("Sending Ping to POS...");
            try
            {
                // A null reply means no answer within 5000 ms; exceptions from the send are caught
                // below. After ConfigureAwait(false) the rest may run off the UI thread, which is
                // fine here because it only logs.
                Response.PingResponse? response = await PBPosConnectorService.Singleton
                    .SendPingAsync(timeoutMs: 5000).ConfigureAwait(false);

                if (response != null)
                {
                    // Params can be null, in which case both values print as empty text instead of
                    // throwing.
                    _logger.Info($"Ping response: code={response.Params?.Code}, responseCode={response.Params?.ResponseCode}");
                }
                else
                {
                    _logger.Error("No response from POS terminal (timeout or error).\nPossible reasons: wrong baud rate, device not connected, or device not powered on.");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Ping failed: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Builds a purchase request, waits up to 120 000 ms (2 minutes) for the terminal, and logs
        /// two separate verdicts on the result.
        /// </summary>
        internal static async Task PurchaseButton_ClickAsync()
        {
            _logger.Debug("Checking if COM8 is available...");

            if (!PBPosConnectorService.IsComPortAvailable("COM8"))
            {
                _logger.Error("Serial port COM8 is not available on this system.");
                return;
            }

            if (!PBPosConnectorService.Singleton.IsPortOpen)
            {
                _logger.Error("Serial port COM8 is not open. The service may have failed to initialize, or the device was disconnected after startup.");
                return;
            }

            _logger.Debug("Sending Purchase 1.00 UAH to POS...");
            try
            {
                // Step starts at 0, and every field travels as a string. The empty Discount and
                // SubMerchant are sent rather than omitted.
                PurchaseRequest purchaseRequest = new()
                {
                    Method = "Purchase",
                    Step = 0,
                    Params = new PurchaseRequestParams
                    {
                        Amount = "0.50",
                        Discount = string.Empty,
                        MerchantId = "0",
                        Facepay = "false",
                        SubMerchant = string.Empty,
                    }
                };

                (CardPaymentResponse cardPaymentResponse, Response.PurchaseResponse? purchaseResponse)? result = await PBPosConnectorService.Singleton
                    .SendPurchaseAsync(purchaseRequest, timeoutMs: 120_000).ConfigureAwait(false);

                // A null tuple means the service produced no response at all; otherwise both parts
                // are examined independently, so one can report approval while the other reports
                // failure.
                if (result.HasValue)
                {
                    (CardPaymentResponse cardPayment, Response.PurchaseResponse purchase) = result.Value;

                    // The card-payment summary carries its own Success flag and RRN, separate from
                    // the raw protocol response checked next.
                    if (cardPayment.Success)
                    {
                        _logger.Info($"Purchase approved. RRN={cardPayment.Rrn}");
                    }
                    else
                    {
                        _logger.Error($"Purchase failed. errorMessage={cardPayment.ErrorMessage}");
                    }

                    // The raw response counts as approved only when Error is false and
                    // ResponseCode equals "0000", ignoring case. A null Params makes the
                    // comparison false and falls into the failure log.
                    if (!purchase.Error && string.Equals(purchase.Params?.ResponseCode, "0000", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.Info($"Purchase approved. ApprovalCode={purchase.Params?.ApprovalCode}, RRN={purchase.Params?.Rrn}");
                    }
                    else
                    {
                        _logger.Error($"Purchase failed. responseCode={purchase.Params?.ResponseCode}, error={purchase.Error}, errorDescription={purchase.ErrorDescription}");
                    }
                }
                else
                {
                    _logger.Error("No response from POS terminal for Purchase (timeout or error).");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Purchase failed: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Mirrors the purchase flow for a refund: same port checks, same 2-minute wait, and the
        /// same two-part evaluation of the result.
        /// </summary>
        internal static async Task RefundButton_ClickAsync()
        {
            _logger.Debug("Checking if COM8 is available...");

            if (!PBPosConnectorService.IsComPortAvailable("COM8"))
            {
                _logger.Error("Serial port COM8 is not available on this system.");
                return;
            }

            if (!PBPosConnectorService.Singleton.IsPortOpen)
            {
                _logger.Error("Serial port COM8 is not open. The service may have failed to initialize, or the device was disconnected after startup.");
                return;
            }

            _logger.Debug("Sending Refund 1.00 UAH to POS...");
            try
            {
                // The variable keeps the name purchaseRequest although it holds a RefundRequest.
                // Rrn is sent empty, so no earlier transaction reference is passed.
                RefundRequest purchaseRequest = new()
                {
                    Method = "Refund",
                    Step = 0,
                    Params = new RefundRequestParams
                    {
                        Amount = "1.00",
                        Discount = string.Empty,
                        MerchantId = "0",
                        Rrn = string.Empty,
                        SubMerchant = string.Empty,
                    }
                };

                (CardPaymentResponse cardPaymentResponse, Response.RefundResponse? refundResponse)? result = await PBPosConnectorService.Singleton
                    .SendRefundAsync(purchaseRequest, timeoutMs: 120000).ConfigureAwait(false);

                // As with the purchase, null means no response. The deconstructed refund response
                // is named purchase, and its checks match the purchase branch.
                if (result.HasValue)
                {
                    (CardPaymentResponse cardPayment, Response.RefundResponse purchase) = result.Value;

                    if (cardPayment.Success)
                    {
                        _logger.Info($"Refund approved. RRN={cardPayment.Rrn}");
                    }
                    else
                    {
                        _logger.Error($"Refund failed. errorMessage={cardPayment.ErrorMessage}");
                    }

                    // Approval again requires Error false and a "0000" response code, compared
                    // case-insensitively.
                    if (!purchase.Error && string.Equals(purchase.Params?.ResponseCode, "0000", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.Info($"Refund approved. ApprovalCode={purchase.Params?.ApprovalCode}, RRN={purchase.Params?.Rrn}");
                    }
                    else
                    {
                        _logger.Error($"Refund failed. responseCode={purchase.Params?.ResponseCode}, error={purchase.Error}, errorDescription={purchase.ErrorDescription}");
                    }
                }
                else
                {
                    _logger.Error("No response from POS terminal for Refund (timeout or error).");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Refund failed: {ex.Message}", ex);
            }
        }
    }
}
