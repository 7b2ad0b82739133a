/*
 * Decides whether the cash desk save action is enabled from four bound values given in a fixed
 * order: a changes flag, a name, a company id and a payment provider.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.Pages.CashDesks.Administration
{
    internal class SaveCashDeskEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Fewer than four values gives false. A flag that is not a bool counts as false, and a
            // company id that is not an int counts as 0.
            if (values == null || values.Length < 4)
                return false;

            bool hasChanges = values[0] is bool b ? b : false;
            bool hasName = !string.IsNullOrWhiteSpace(values[1]?.ToString());
            var companyId = values[2] is int companyIdValue ? companyIdValue : 0;
            bool hasCompany = companyId != 0;

            // A null provider or EnumPaymentProvider.Undefined disables saving. For example,
            // (true, "Main", 5, Undefined) gives false.
            bool hasProvider = values[3] != null && !values[3].Equals(EnumPaymentProvider.Undefined);

            // Все условия должны быть выполнены
            return hasChanges && hasName && hasCompany && hasProvider;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The binding is one-way only, so any attempt to write a value back throws.
            throw new NotSupportedException();
        }
    }
}
