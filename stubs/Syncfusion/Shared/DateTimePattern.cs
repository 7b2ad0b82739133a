// Stand-in for Syncfusion.Shared.WPF (Syncfusion.Windows.Shared.DateTimePattern): how a date is shown.
namespace Syncfusion.Windows.Shared;

public enum DateTimePattern
{
    /// <summary>No standard pattern: the CustomPattern is used.</summary>
    None,
    ShortTime,
    ShortDateTime,
    FullDateTime,
    RFC1123,
}

internal static class DateTimePatterns
{
    /// <summary>The .NET format string for the pattern.</summary>
    public static string Format(DateTimePattern pattern, string customPattern) => pattern switch
    {
        DateTimePattern.ShortTime => "t",
        DateTimePattern.ShortDateTime => "g",
        DateTimePattern.FullDateTime => "F",
        DateTimePattern.RFC1123 => "R",
        _ => string.IsNullOrEmpty(customPattern) ? "G" : customPattern,
    };
}
