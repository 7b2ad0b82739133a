/*
 * Gives a binding true when the bound value is a collection holding exactly one item.
 */
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PeltaZa.Converters;

internal class CountEqualsOneConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A list of one item gives true; empty, two items, null or a non-ICollection value give
        // false.
        return value is ICollection collection && collection.Count == 1;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The converter is one-way. UnsetValue makes a two-way binding write nothing back.
        return DependencyProperty.UnsetValue;
    }
    #endregion Public Methods
}
