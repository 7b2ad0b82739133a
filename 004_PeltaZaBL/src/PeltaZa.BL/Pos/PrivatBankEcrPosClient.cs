/*
 * Adapts the PrivatBank connector library to IPosClient. StartAsync initializes the library's
 * shared connector, and ping, purchase and refund all go through its Singleton, so DisposeAsync
 * disposes that shared connector. Purchase and refund format the amount and merchant id into
 * terminal requests and treat a missing answer or any exception as a decline. They approve only
 * when the card payment succeeds and the terminal response has no error and code 0000. The RRN is
 * returned only for approvals.
 */
using BRIRAREN.Libs.BookKeeping;
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.PBPosConnector;
using MELNOTIX.Libs.PBPosConnector.DTO;
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace PeltaZa.BL.Pos
{
    /// <summary>
    /// Terminal client for PrivatBank (MELNOTIX.Libs.PBPosConnector).
    /// </summary>
    public sealed class PrivatBankEcrPosClient : IPosClient, IAsyncDisposable
    {
        /// <summary>
        /// Two minutes in milliseconds, passed with each purchase and refund request.
        /// </summary>
        public const int OperationTimeoutMs = 120000;

        /// <summary>
        /// Used by ResolveMerchantId when the company has no merchant id.
        /// </summary>
        public const string DefaultMerchantId = "0";

        static readonly Logger _logger = new Logger(typeof(PrivatBankEcrPosClient));

        public PrivatBankEcrPosClient(string comPort, int baudRate)
        {
            _comPort = comPort;
            _baudRate = baudRate;
        }

        string _comPort;
        int _baudRate;

        public EnumPosBankImplementation Implementation => EnumPosBankImplementation.PrivatBankEcr;

        public Task StartAsync(CancellationToken cancellationToken = default)
        {
            _logger.Info($"PrivatBank ECR client: starting on {_comPort}, {_baudRate} baud.");
            // The port and baud rate are fixed per instance; PosTerminalManager creates a new
            // client when either one changes.
            return PBPosConnectorService.Initialize(_comPort, _baudRate, false);
        }

        public async Task<bool> PingAsync(CancellationToken cancellationToken = default)
        {
            PingResponse answer = await PBPosConnectorService.Singleton
                .SendPingAsync(5000)
                .ConfigureAwait(false);

            // A null answer, or one flagged Error, counts as no answer, which TestConnectionAsync
            // reports as a failed check.
            bool ok = answer != null && !answer.Error;

            _logger.Info(answer == null
                ? $"PrivatBank ECR client: PingDevice on {_comPort} got no response."
                : $"PrivatBank ECR client: PingDevice on {_comPort} answered, error={answer.Error}.");

            return ok;
        }

        public async Task<PosOperationResult> PurchaseAsync(PosPurchaseRequest request, CancellationToken cancellationToken = default)
        {
            try
            {
                var terminalRequest = new PurchaseRequest(FormatAmount(request.Amount));
                terminalRequest.Params.MerchantId = ResolveMerchantId(request.MerchantId);

                (CardPaymentResponse cardPayment, PurchaseResponse purchase)? answer =
                    await PBPosConnectorService.Singleton
                        .SendPurchaseAsync(terminalRequest, OperationTimeoutMs)
                        .ConfigureAwait(false);

                // A null tuple means the connector returned no answer, and it is reported as a
                // plain decline.
                if (answer == null)
                {
                    return PosOperationResult.Declined();
                }

                CardPaymentResponse cardPayment = answer.Value.cardPayment;
                PurchaseResponse purchase = answer.Value.purchase;

                // All four conditions are required. For example, Success true with ResponseCode
                // "0000" but Error true is still declined. The code comparison ignores case.
                bool success = cardPayment.Success
                               && purchase != null
                               && !purchase.Error
                               && string.Equals(purchase.Params?.ResponseCode, "0000", StringComparison.OrdinalIgnoreCase);

                // RawMessage is sanitized whether or not the payment succeeded. ErrorMessage
                // prefers the card payment's message, then the terminal's error description, then
                // an empty string.
                return new PosOperationResult
                {
                    Outcome = success ? PosOutcome.Approved : PosOutcome.Declined,
                    Rrn = success ? (cardPayment.Rrn ?? string.Empty) : string.Empty,
                    RawMessage = PosRawSanitizer.Sanitize(cardPayment.Message),
                    ResponseCode = purchase?.Params?.ResponseCode ?? string.Empty,
                    ErrorMessage = success ? string.Empty : (cardPayment.ErrorMessage ?? purchase?.ErrorDescription ?? string.Empty)
                };
            }
            catch
            {
                // SEND ERROR (no communication with the terminal) is treated as a refusal.
                return PosOperationResult.Declined();
            }
        }

        /// <summary>
        /// Mirrors PurchaseAsync, adding the original RRN (empty when null) to the request and
        /// applying the same approval rule to the refund response.
        /// </summary>
        public async Task<PosOperationResult> RefundAsync(PosRefundRequest request, CancellationToken cancellationToken = default)
        {
            try
            {
                var terminalRequest = new RefundRequest
                {
                    Params = new RefundRequestParams
                    {
                        Amount = FormatAmount(request.Amount),
                        MerchantId = ResolveMerchantId(request.MerchantId),
                        Rrn = request.Rrn ?? string.Empty
                    }
                };

                (CardPaymentResponse cardPayment, RefundResponse refund)? answer =
                    await PBPosConnectorService.Singleton
                        .SendRefundAsync(terminalRequest, OperationTimeoutMs)
                        .ConfigureAwait(false);

                if (answer == null)
                {
                    return PosOperationResult.Declined();
                }

                CardPaymentResponse cardPayment = answer.Value.cardPayment;
                RefundResponse refund = answer.Value.refund;

                bool success = cardPayment.Success
                               && refund != null
                               && !refund.Error
                               && string.Equals(refund.Params?.ResponseCode, "0000", StringComparison.OrdinalIgnoreCase);

                return new PosOperationResult
                {
                    Outcome = success ? PosOutcome.Approved : PosOutcome.Declined,
                    Rrn = success ? (cardPayment.Rrn ?? string.Empty) : string.Empty,
                    RawMessage = PosRawSanitizer.Sanitize(cardPayment.Message),
                    ResponseCode = refund?.Params?.ResponseCode ?? string.Empty,
                    ErrorMessage = success ? string.Empty : (cardPayment.ErrorMessage ?? refund?.ErrorDescription ?? string.Empty)
                };
            }
            catch
            {
                // Any exception thrown inside the try block yields a decline, the same as in
                // PurchaseAsync.
                return PosOperationResult.Declined();
            }
        }

        public async ValueTask DisposeAsync()
        {
            _logger.Info($"PrivatBank ECR client: disposing ({_comPort}).");
            // Disposes the library's shared connector rather than anything held by this instance.
            await PBPosConnectorService.DisposeSingleton().ConfigureAwait(false);
        }

        #region Helpers

        /// <summary>
        /// Invariant culture keeps a dot separator and no grouping whatever the machine's locale:
        /// 1234.5 becomes "1234.50".
        /// </summary>
        internal static string FormatAmount(decimal amount)
        {
            return amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The merchant id of the company; when it is missing, DefaultMerchantId is used.
        /// </summary>
        internal static string ResolveMerchantId(string merchantId)
        {
            // Null or whitespace gives "0"; otherwise surrounding spaces are trimmed, so " 42 "
            // becomes "42".
            return string.IsNullOrWhiteSpace(merchantId) ? DefaultMerchantId : merchantId.Trim();
        }

        #endregion
    }
}
