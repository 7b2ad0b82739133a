/*
 * Shows an element only while a bound collection has items. A non-generic ICollection with a Count
 * above zero gives Visible; null, an empty collection, or anything not implementing ICollection
 * gives Collapsed. ConvertBack always returns Collapsed.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace PeltaZa.Converters;

internal class CollectionToVisibilityConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is System.Collections.ICollection collection && collection.Count > 0)
        {
            return Visibility.Visible;
        }

        return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Visibility.Collapsed;
    }
    #endregion Public Methods
}
