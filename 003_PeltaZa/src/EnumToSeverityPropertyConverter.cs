/*
 * Maps EnumInfoMessageType onto the InfoBarSeverity an InfoBar expects. Error, Warning and Success
 * keep their names, and Info becomes Informational. Enum values outside these four, and inputs
 * that are not this enum at all, fall back to Informational instead of failing. ConvertBack
 * returns its input unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using PeltaZa.BL.Enums;
using Wpf.Ui.Controls;

namespace PeltaZa.Converters;

internal class EnumToSeverityPropertyConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is EnumInfoMessageType enumInfoMessageType)
        {
            switch (enumInfoMessageType)
            {
                case EnumInfoMessageType.Error:
                    return InfoBarSeverity.Error;

                case EnumInfoMessageType.Warning:
                    return InfoBarSeverity.Warning;

                case EnumInfoMessageType.Info:
                    return InfoBarSeverity.Informational;

                case EnumInfoMessageType.Success:
                    return InfoBarSeverity.Success;
            }
        }

        return InfoBarSeverity.Informational;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
    #endregion Public Methods
}
