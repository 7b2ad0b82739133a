/*
 * Gives a binding true for any non-null value and false for null.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PeltaZa.Converters;

internal class NullToBoolConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value != null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The converter is one-way. UnsetValue makes a two-way binding write nothing back.
        return DependencyProperty.UnsetValue;
    }
    #endregion Public Methods
}
