/*
 * Receives the refund result fields from JSON, each mapped by its exact attribute name to a string
 * property. Fields absent from the JSON keep their empty-string default, so a reader sees ""
 * rather than null, though an explicit JSON null still sets null.
 */
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Response
{
    public class RefundResponseParams
    {
        /// <summary>
        /// Amount is kept as text; with default serializer settings a JSON number in this field is
        /// not converted, and reading fails with a JsonException.
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; } = string.Empty;

        [JsonPropertyName("approvalCode")]
        public string ApprovalCode { get; set; } = string.Empty;

        [JsonPropertyName("captureReference")]
        public string CaptureReference { get; set; } = string.Empty;

        [JsonPropertyName("cardExpiryDate")]
        public string CardExpiryDate { get; set; } = string.Empty;

        [JsonPropertyName("cardHolderName")]
        public string CardHolderName { get; set; } = string.Empty;

        /// <summary>
        /// Date and time arrive as two separate strings and are not parsed here.
        /// </summary>
        [JsonPropertyName("date")]
        public string Date { get; set; } = string.Empty;

        [JsonPropertyName("discount")]
        public string Discount { get; set; } = string.Empty;

        /// <summary>
        /// The key hstFld63Sf89 must match the JSON exactly, since default reading compares names
        /// case-sensitively.
        /// </summary>
        [JsonPropertyName("hstFld63Sf89")]
        public string HstFld63Sf89 { get; set; } = string.Empty;

        [JsonPropertyName("invoiceNumber")]
        public string InvoiceNumber { get; set; } = string.Empty;

        [JsonPropertyName("issuerName")]
        public string IssuerName { get; set; } = string.Empty;

        [JsonPropertyName("merchant")]
        public string Merchant { get; set; } = string.Empty;

        [JsonPropertyName("pan")]
        public string Pan { get; set; } = string.Empty;

        [JsonPropertyName("posConditionCode")]
        public string PosConditionCode { get; set; } = string.Empty;

        [JsonPropertyName("posEntryMode")]
        public string PosEntryMode { get; set; } = string.Empty;

        [JsonPropertyName("processingCode")]
        public string ProcessingCode { get; set; } = string.Empty;

        [JsonPropertyName("receipt")]
        public string Receipt { get; set; } = string.Empty;

        [JsonPropertyName("responseCode")]
        public string ResponseCode { get; set; } = string.Empty;

        /// <summary>
        /// Uses the same rrn key as RefundRequestParams.
        /// </summary>
        [JsonPropertyName("rrn")]
        public string Rrn { get; set; } = string.Empty;

        [JsonPropertyName("rrnExt")]
        public string RrnExt { get; set; } = string.Empty;

        [JsonPropertyName("terminalId")]
        public string TerminalId { get; set; } = string.Empty;

        [JsonPropertyName("time")]
        public string Time { get; set; } = string.Empty;

        [JsonPropertyName("track1")]
        public string Track1 { get; set; } = string.Empty;

        [JsonPropertyName("txnType")]
        public string TxnType { get; set; } = string.Empty;

        /// <summary>
        /// The key is trnStatus while the one above is txnType; each attribute must keep the exact
        /// spelling found in the JSON, or that field stays empty.
        /// </summary>
        [JsonPropertyName("trnStatus")]
        public string TrnStatus { get; set; } = string.Empty;

        [JsonPropertyName("adv")]
        public string Adv { get; set; } = string.Empty;

        [JsonPropertyName("adv2p")]
        public string Adv2p { get; set; } = string.Empty;

        [JsonPropertyName("bankAcquirer")]
        public string BankAcquirer { get; set; } = string.Empty;

        [JsonPropertyName("paymentSystem")]
        public string PaymentSystem { get; set; } = string.Empty;

        /// <summary>
        /// Keys in the JSON that match no attribute here are skipped by default rather than causing
        /// an error.
        /// </summary>
        [JsonPropertyName("subMerchant")]
        public string SubMerchant { get; set; } = string.Empty;
    }

}
