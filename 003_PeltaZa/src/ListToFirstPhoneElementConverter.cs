using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using PeltaZa.BL.DTO.Persons;

namespace PeltaZa.Converters;

internal class ListToFirstPhoneElementConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only the first element is shown. Null, an empty list, or a first item that is not
        // UxPhone gives null.
        if (value is IList list && list.Count > 0)
        {
            // jeżeli to obiekt UxPhone, zwróć jego numer z prefiksem "+"
            if (list[0] is UxPhone phone)
                return "+" + phone.PhoneNumber;
        }
        return null;
    }

    // Dla bindingówTwoWay zachowamy jedynie oryginalny przepływ do edytowania numeru
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The edit goes into the first UxPhone of the list passed as ConverterParameter, with one
        // leading "+" removed: "+123" is stored as "123".
        if (value is string editedNumber)
        {
            // jeżeli parametr binding to lista, to zaktualizuj wartość pierwszego elementu
            if (parameter is IList<UxPhone> list && list.Count > 0)
                list[0].PhoneNumber = editedNumber.StartsWith("+", StringComparison.Ordinal) ? editedNumber.Substring(1) : editedNumber;
        }
        // DoNothing leaves the bound source untouched; the only update is made through the
        // parameter list.
        return Binding.DoNothing;
    }
    #endregion Public Methods
}
