/*
 * Routes a prepared receipt by its content type, trimmed and compared without case. PNG data is
 * printed at the Pos58 page size under the receipt id, plain text is accepted with no action, and
 * any other type is logged as an error. Exceptions are logged, never rethrown.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Utils;
using PeltaZa.BL;

namespace PeltaZa.Handlers
{
    internal static class PreparedReceiptHandler
    {
        private static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public static void Handle(UxPreparedReceipt prepared)
        {
            if (prepared == null) return;

            try
            {
                var ct = (prepared.ContentType ?? string.Empty).Trim();

                if (ct.Equals("image/png", StringComparison.OrdinalIgnoreCase))
                {
                    var b64 = prepared.Base64Data ?? string.Empty;
                    // A blank payload is dropped without printing or logging anything.
                    if (!string.IsNullOrWhiteSpace(b64))
                        XpsPrinterController.PrintBase64Png(b64, (int)BL.Enums.PrinterPageSize.Pos58, prepared.ReceiptId);
                    return;
                }

                // Both "text/plain" and the reversed "plain/text" spelling count as plain text.
                if (ct.Equals("text/plain", StringComparison.OrdinalIgnoreCase) || ct.Equals("plain/text", StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                _logger.Error($"PreparedReceiptHandler.Error: Unsupported type {ct}");
            }
            catch (Exception ex)
            {   
                _logger.Error($"PreparedReceiptHandler.Error: {ex.Message}", ex);
            }
        }
    }
}
