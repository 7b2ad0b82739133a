/*
 * Carries the refund fields as strings; rrn defaults to an empty string and is sent as "" unless
 * set, and a property set to null is written as JSON null.
 */
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Request
{
    public class RefundRequestParams
    {
        [JsonPropertyName("amount")]
        public string Amount { get; set; } = string.Empty;

        [JsonPropertyName("discount")]
        public string Discount { get; set; } = string.Empty;

        [JsonPropertyName("merchantId")]
        public string MerchantId { get; set; } = "0";

        [JsonPropertyName("rrn")]
        public string Rrn { get; set; } = string.Empty;

        [JsonPropertyName("subMerchant")]
        public string SubMerchant { get; set; } = string.Empty;
    }
}
