/*
 * Result codes inside a ping reply; the defaults are the success pair "00"/"0000", while
 * PosListener's own error pings set "99" with "1999" or "1998".
 */
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Response;

public class PingResponseParams
{
    [JsonPropertyName("code")]
    public string Code { get; set; } = "00";

    [JsonPropertyName("responseCode")]
    public string ResponseCode { get; set; } = "0000";
}
