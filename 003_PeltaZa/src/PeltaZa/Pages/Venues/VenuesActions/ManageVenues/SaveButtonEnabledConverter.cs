/*
 * Turns the save button's two bound inputs into its enabled state: true only when the first value
 * is boolean true and the second is a non-blank string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PeltaZa.Pages.Venues.VenuesActions.ManageVenues
{
    public class SaveButtonEnabledConverter : IMultiValueConverter
    {
        public object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Any other count gives false, and a non-bool first value counts as no changes; [true,
            // " "] gives false, [true, "Hall"] gives true.
            if (values.Length != 2)
                return false;

            bool hasChanges =
                values[0] is bool b1 && b1;

            string name =
                values[1] as string;

            return hasChanges &&
                   !string.IsNullOrWhiteSpace(name);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
