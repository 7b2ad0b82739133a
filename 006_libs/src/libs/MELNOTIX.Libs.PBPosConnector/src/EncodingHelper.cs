using System.Text;

namespace MELNOTIX.Libs.PBPosConnector;

// Вибір кодування для відповіді POS.
// Пробуємо UTF-8 (строго) → CP1251 → KOI8-U → CP866 і обираємо варіант із найбільшою
// кількістю кириличних букв діапазону \u0400-\u04FF. Так уникаємо кракозябр, коли POS
// надсилає текст українською без явного зазначення кодування.
internal static class EncodingHelper
{
    private static readonly Encoding Utf8Strict;
    private static readonly Encoding Cp1251;
    private static readonly Encoding Koi8u;
    private static readonly Encoding Ibm866;

    static EncodingHelper()
    {
        // Throwing on invalid bytes is what makes the UTF-8 attempt fail on single-byte Cyrillic
        // input and fall through to the code pages.
        Utf8Strict = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false,
                                      throwOnInvalidBytes: true);
        try { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }
        catch { /* вже зареєстровано */ }
        Cp1251 = Encoding.GetEncoding(1251);
        Koi8u = Encoding.GetEncoding("koi8-u");
        Ibm866 = Encoding.GetEncoding(866);
    }

    /// <summary>
    /// Pure ASCII and empty input also decode as UTF-8 and are returned from the first step.
    /// </summary>
    public static string DecodeBest(byte[] data)
    {
        // 1) строгий UTF-8 виграє, якщо декодується без винятків
        try { return Utf8Strict.GetString(data); }
        catch { }

        // 2) пробуємо CP1251 / KOI8-U / CP866 і обираємо з найбільшою кількістю кириличних символів
        var cp1251 = Cp1251.GetString(data);
        var koi = Koi8u.GetString(data);
        var cp866 = Ibm866.GetString(data);

        var s1 = Score(cp1251);
        var sk = Score(koi);
        var sc = Score(cp866);

        // CP1251 wins a tie with KOI8-U, and KOI8-U wins a tie with CP866 when both beat CP1251.
        // Scores 5, 5, 3 return CP1251; scores 2, 5, 5 return KOI8-U.
        if (sk > s1 && sk >= sc) return koi;
        if (sc > s1 && sc >= sk) return cp866;
        return cp1251;
    }

    /// <summary>
    /// Counts characters in U+0400–U+04FF; every other character adds nothing.
    /// </summary>
    private static int Score(string s)
    {
        int n = 0;
        foreach (var ch in s)
            if (ch >= '\u0400' && ch <= '\u04FF') n++;
        return n;
    }
}
