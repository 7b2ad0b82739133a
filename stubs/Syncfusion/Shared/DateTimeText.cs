// Stand-in for Syncfusion's date and time editors: the text of a date, and a date read back from a text.
using System.Globalization;

namespace Syncfusion.Windows.Shared;

internal static class DateTimeText
{
    public static string Show(DateTime? value, string format) => value?.ToString(format, CultureInfo.CurrentCulture) ?? string.Empty;

    /// <summary>The date typed in the given format (or any the culture reads), or null when the text is no date.</summary>
    public static DateTime? Read(string text, string format)
    {
        if (DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out var exact))
        {
            return exact;
        }

        return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var any) ? any : null;
    }
}
