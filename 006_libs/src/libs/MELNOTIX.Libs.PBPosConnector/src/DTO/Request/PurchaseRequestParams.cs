/*
 * Carries the purchase fields; every value, even merchantId "0" and facepay "false", is a string,
 * so each is written as a quoted JSON string rather than a number or boolean.
 */
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Request
{
    public class PurchaseRequestParams
    {
        [JsonPropertyName("amount")]
        public string Amount { get; set; } = string.Empty;

        [JsonPropertyName("discount")]
        public string Discount { get; set; } = string.Empty;

        [JsonPropertyName("merchantId")]
        public string MerchantId { get; set; } = "0";

        [JsonPropertyName("facepay")]
        public string Facepay { get; set; } = "false";

        [JsonPropertyName("subMerchant")]
        public string SubMerchant { get; set; } = string.Empty;
    }
}
