using System.Text.RegularExpressions;

namespace PeltaZa.BL.Pos;

/// <summary>
/// Scrubs terminal answers before they are stored or shown: the values of the keys that carry card
/// material are replaced with <see cref="Mask"/>, the rest of the answer stays readable.
/// </summary>
public static partial class PosRawSanitizer
{
    public const string Mask = "***";

    /// <summary>
    /// Matches the values of the keys that carry card data inside a terminal answer document: the
    /// magnetic-stripe tracks (<c>track1</c>, <c>track2</c>, <c>track3</c>), PIN / OTP blocks and CVV.
    /// Case-insensitive key match, any JSON whitespace around <c>:</c>.
    /// </summary>
    [GeneratedRegex(@"(""(?:track1|track2|track3|pinBlock|otpCode|cvv|cvv2)""\s*:\s*)""(?:[^""\\]|\\.)*""", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    private static partial Regex SensitiveJsonValue();

    public static string Sanitize(string raw)
    {
        // Null and empty both give an empty string, so callers never get null back.
        if (string.IsNullOrEmpty(raw))
            return string.Empty;

        // $1 keeps the key, colon and whitespace. Only the quoted string value, escaped quotes
        // included, is replaced with the mask.
        return SensitiveJsonValue().Replace(raw, "$1\"" + Mask + "\"");
    }
}
