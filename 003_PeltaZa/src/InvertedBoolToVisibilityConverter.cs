/*
 * Passes the negated bool to an inner BoolToVisibilityConverter, which picks the Visibility. Null
 * and non-bool inputs count as false, so they are passed on as true. ConvertBack negates the inner
 * converter's result and returns false when that result is not a bool.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace PeltaZa.Converters;

internal class InvertedBoolToVisibilityConverter : IValueConverter
{
    #region Private Fields

    readonly BoolToVisibilityConverter _inner = new();
    #endregion Private Fields

    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // odwracamy
        bool v = value is bool b && b;
        return _inner.Convert(!v, targetType, parameter, culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var result = _inner.ConvertBack(value, targetType, parameter, culture);
        return result is bool b ? !b : false;
    }
    #endregion Public Methods
}
