/*
 * Builds the PingDevice message as compact single-line JSON, with step defaulting to 0, so ToJson
 * gives for example {"method":"PingDevice","step":0}.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Request
{
    public class PingMessage
    {
        [JsonPropertyName("method")]
        public string Method { get; set; } = "PingDevice";

        [JsonPropertyName("step")]
        public int Step { get; set; }

        public string ToJson()
        {
            return JsonSerializer.Serialize(this, _jsonOptions);
        }

        /// <summary>
        /// The case-insensitive flag only matters when reading JSON, so it does not change what
        /// ToJson writes.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonOptions = new()
        {
            PropertyNameCaseInsensitive = true,
            WriteIndented = false,
        };
    }
}
