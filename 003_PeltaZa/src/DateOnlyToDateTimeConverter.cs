/*
 * Converts in both directions by type test alone, and any other input (null included) becomes a
 * null result.
 */
using System.Globalization;
using System.Windows.Data;

namespace PeltaZa.Converters;

/// <summary>
/// Binds a DateOnly source to a DatePicker (DateTime) and back.
/// </summary>
internal class DateOnlyToDateTimeConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The date becomes that day at midnight, with no time zone or DateTimeKind adjustment.
        if (value is DateOnly date)
            return date.ToDateTime(TimeOnly.MinValue);
        return null!;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The time of day is dropped, so any time on a given day converts back to that same
        // DateOnly.
        if (value is DateTime dateTime)
            return DateOnly.FromDateTime(dateTime);
        return null!;
    }
    #endregion Public Methods
}
