/*
 * Generic envelope for any POS message: method name, step, a flat string-to-string params map, and
 * an error flag with description. ToJson and TryParse use default serializer options, so names
 * match case-sensitively through the attributes; TryParse never throws, returning false with the
 * exception message, or "Empty message" for the JSON literal null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector;

public class PosMessage
{
    [JsonPropertyName("method")]
    public string Method { get; set; } = string.Empty;

    [JsonPropertyName("step")]
    public int Step { get; set; }

    /// <summary>
    /// Values must be JSON strings; numbers or nested objects under params make TryParse fail.
    /// </summary>
    [JsonPropertyName("params")]
    public Dictionary<string, string> Params { get; set; }

    [JsonPropertyName("error")]
    public bool Error { get; set; }

    [JsonPropertyName("errorDescription")]
    public string ErrorDescription { get; set; } = string.Empty;

    public string ToJson() => JsonSerializer.Serialize(this);

    public static bool TryParse(string json, out PosMessage? msg, out string? error)
    {
        try
        {
            msg = JsonSerializer.Deserialize<PosMessage>(json);
            if (msg is null)
            {
                error = "Empty message";
                return false;
            }
            error = string.Empty;
            return true;
        }
        catch (Exception ex)
        {
            msg = null;
            error = ex.Message;
            return false;
        }
    }
}
