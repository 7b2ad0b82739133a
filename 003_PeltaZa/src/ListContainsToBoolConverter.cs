/*
 * Convert returns false for every input and ignores both value and parameter. ConvertBack negates
 * a bool coming from the target and returns DependencyProperty.UnsetValue for any other value, so
 * nothing is written to the source.
 */
using PeltaZa.BL.DTO.Persons;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace PeltaZa.Converters;

internal class ListContainsToBoolConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool boolValue)
            return !boolValue;
        return DependencyProperty.UnsetValue;
    }
    #endregion Public Methods
}
