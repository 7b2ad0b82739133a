using System.Security.Cryptography;
using System.Text;

namespace MELNOTIX.Libs.Common.Utils;

public static class StringUtils
{
    // 32 hex characters: the MD5 hash of the string.
    public static string GetHashAsString32(string? value)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(value ?? string.Empty));
        return Convert.ToHexString(hash);
    }

    // The MD5 hash of the string as a Guid: 32 lowercase hex digits, or the 8-4-4-4-12 form with dashes.
    public static string NewGuid(string? value, bool withDashes)
    {
        return Guid.Parse(GetHashAsString32(value)).ToString(withDashes ? "D" : "N");
    }
}
