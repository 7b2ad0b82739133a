/*
 * Holds a Purchase command with its params and turns it into compact JSON; the amount constructor
 * fills params with the same defaults as PurchaseRequestParams, so only the amount differs.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Request
{
    public class PurchaseRequest
    {
        [JsonPropertyName("method")]
        public string Method { get; set; } = "Purchase";

        [JsonPropertyName("step")]
        public int Step { get; set; }

        [JsonPropertyName("params")]
        public PurchaseRequestParams Params { get; set; } = new();

        /// <summary>
        /// Lets a caller or a serializer create the object first and set its properties afterwards.
        /// </summary>
        public PurchaseRequest() { }

        /// <summary>
        /// Amount is passed through as text without checks; new PurchaseRequest("15000") yields
        /// params amount "15000", merchantId "0", facepay "false" and empty discount and
        /// subMerchant.
        /// </summary>
        public PurchaseRequest(string amount)
        {
            Method = "Purchase";
            Step = 0;
            Params = new PurchaseRequestParams
            {
                Amount = amount,
                Discount = string.Empty,
                MerchantId = "0",
                Facepay = "false",
                SubMerchant = string.Empty
            };
        }

        private static readonly JsonSerializerOptions _jsonOptions = new()
        {
            PropertyNameCaseInsensitive = true,
            WriteIndented = false,
        };

        public string ToJson()
        {
            return JsonSerializer.Serialize(this, _jsonOptions);
        }
    }
}
