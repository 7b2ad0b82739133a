/*
 * Widens the bound whole number to double for display and rounds the entered double back to an int
 * on the way back. Null passes through as null both ways.
 */
using System.Globalization;
using System.Windows.Data;

namespace PeltaZa.Converters;

/// <summary>
/// Binds an integer source to a double target (NumberBox value) and back.
/// </summary>
internal class DoubleToIntConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
            return null!;
        // The binding's culture is used in case the value arrives as a string.
        return System.Convert.ToDouble(value, culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
            return null!;
        // Midpoints round away from zero: 2.5 gives 3, -2.5 gives -3 and 2.4 gives 2.
        return (int)Math.Round(System.Convert.ToDouble(value, culture), MidpointRounding.AwayFromZero);
    }
    #endregion Public Methods
}
