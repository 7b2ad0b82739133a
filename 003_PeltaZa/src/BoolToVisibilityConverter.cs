/*
 * Turns a bool into a visibility for a binding and back, so that only true shows the element and
 * every other value collapses it.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PeltaZa.Converters;

internal class BoolToVisibilityConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only a boxed true gives Visible. False, null and any non-bool value give Collapsed, so
        // the element is removed from layout and Hidden is never produced.
        return value is bool b && b ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only Visible maps back to true. Hidden, Collapsed and any non-Visibility value all give
        // false.
        return value is Visibility visibility && visibility == Visibility.Visible;
    }
    #endregion Public Methods
}
