/*
 * Wire shape of a ping reply, named in lower camel case by the attributes. PosListener sends it
 * with its own default serializer options, while TryParse reads one back from text and reports
 * failure through its out error instead of throwing.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Response;

public class PingResponse
{
    [JsonPropertyName("method")]
    public string Method { get; set; } = "PingDevice";

    [JsonPropertyName("step")]
    public int Step { get; set; }

    [JsonPropertyName("params")]
    public PingResponseParams Params { get; set; } = new();

    [JsonPropertyName("error")]
    public bool Error { get; set; }

    [JsonPropertyName("errorDescription")]
    public string ErrorDescription { get; set; } = string.Empty;

    /// <summary>
    /// Used only by TryParse; case-insensitive matching lets it accept "Method" as well as
    /// "method".
    /// </summary>
    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        WriteIndented = false
    };

    public static bool TryParse(string json, out PingResponse? resp, out string? error)
    {
        try
        {
            resp = JsonSerializer.Deserialize<PingResponse>(json, _jsonOptions);
            // Deserialize returns null for the JSON literal null, which is reported as "Empty
            // message" rather than success.
            if (resp is null) { error = "Empty message"; return false; }
            error = string.Empty;
            return true;
        }
        catch (Exception ex) { resp = null; error = ex.Message; return false; }
    }
}
