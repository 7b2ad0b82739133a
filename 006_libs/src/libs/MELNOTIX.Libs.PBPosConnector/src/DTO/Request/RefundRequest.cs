/*
 * Holds a Refund command for compact JSON; with only the default constructor, params start from
 * the RefundRequestParams defaults and step stays 0 unless the caller sets them.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Request
{
    public class RefundRequest
    {
        [JsonPropertyName("method")]
        public string Method { get; set; } = "Refund";

        [JsonPropertyName("params")]
        public RefundRequestParams Params { get; set; } = new();

        [JsonPropertyName("step")]
        public int Step { get; set; }

        public string ToJson()
        {
            return JsonSerializer.Serialize(this, _jsonOptions);
        }

        private static readonly JsonSerializerOptions _jsonOptions = new()
        {
            PropertyNameCaseInsensitive = true,
            WriteIndented = false,
        };
    }
}
