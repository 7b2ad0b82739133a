/*
 * Shows enum values as localized text looked up in MessagesRepository.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using PeltaZa.BL.Repository;

namespace PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers {
    public class EnumToStringConverter : IValueConverter {
        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null || parameter == null) return null;

            // parameter must be a Type, or this cast throws.
            string enumTypeName = ((Type)parameter).Name;
            string enumValue = value.ToString();

            // The key is the enum type name without a leading 'Enum', then an underscore and the
            // value name. For example, type EnumStatus with value Active gives 'Status_Active'.
            var resourceKey = $"{(enumTypeName.StartsWith("Enum") ? enumTypeName.Substring(4) : enumTypeName)}_{enumValue}";

            return MessagesRepository.Instance.Get(resourceKey);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) return DependencyProperty.UnsetValue;
            // Enum.Parse accepts a member name or number; any other text throws.
            return Enum.Parse(targetType, value.ToString());
        }
    }
}
