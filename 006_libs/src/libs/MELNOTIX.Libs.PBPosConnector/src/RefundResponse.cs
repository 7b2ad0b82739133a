/*
 * Wire shape of a refund reply: method, step, a RefundResponseParams block, and an error flag with
 * description, named in lower camel case by the attributes. TryParse and ToJson share private
 * options that match names case-insensitively and write compact JSON; TryParse reports failure
 * through its out error instead of throwing, with "Empty message" for the JSON literal null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MELNOTIX.Libs.PBPosConnector.DTO.Response;

public class RefundResponse
{
    [JsonPropertyName("method")]
    public string Method { get; set; } = "Refund";

    [JsonPropertyName("step")]
    public int Step { get; set; }

    [JsonPropertyName("params")]
    public RefundResponseParams Params { get; set; } = new();

    [JsonPropertyName("error")]
    public bool Error { get; set; }

    [JsonPropertyName("errorDescription")]
    public string ErrorDescription { get; set; } = string.Empty;

    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        WriteIndented = false
    };

    public static bool TryParse(string json, out RefundResponse? resp, out string? error)
    {
        try
        {
            resp = JsonSerializer.Deserialize<RefundResponse>(json, _jsonOptions);
            if (resp is null) { error = "Empty message"; return false; }
            error = string.Empty;
            return true;
        }
        catch (Exception ex) { resp = null; error = ex.Message; return false; }
    }

    /// <summary>
    /// PosListener does not call this; it serializes replies with default options, which yield the
    /// same attribute-defined names.
    /// </summary>
    public string ToJson() => JsonSerializer.Serialize(this, _jsonOptions);
}
