using System.Globalization;
using System.Windows.Data;

namespace PeltaZa.Converters;

/// <summary>
/// Shows the bound text with the converter parameter put in front of it (e.g. "+" before a phone number)
/// and takes it off again on the way back.
/// </summary>
internal class StringAddConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        string text = value?.ToString() ?? string.Empty;
        string prefix = parameter?.ToString() ?? string.Empty;
        if (text.Length == 0 || text.StartsWith(prefix, StringComparison.Ordinal))
            return text;
        return prefix + text;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        string text = value?.ToString() ?? string.Empty;
        string prefix = parameter?.ToString() ?? string.Empty;
        if (prefix.Length > 0 && text.StartsWith(prefix, StringComparison.Ordinal))
            return text.Substring(prefix.Length);
        return text;
    }
    #endregion Public Methods
}
