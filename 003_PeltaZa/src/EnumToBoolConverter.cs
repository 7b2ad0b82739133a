/*
 * Lets a group of bool targets, each with its own enum name as parameter, share a single enum
 * source. Only the target that turns true writes its name back.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PeltaZa.Converters;

/// <summary>
/// True when the bound enum value has the name given as converter parameter.
/// </summary>
internal class EnumToBoolConverter : IValueConverter
{
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null)
            return false;
        // Compares names, not numbers, ignoring case, so Cash with the parameter "cash" gives
        // true.
        return string.Equals(value.ToString(), parameter.ToString(), StringComparison.OrdinalIgnoreCase);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Unwrapping Nullable lets a nullable enum property be bound as well as a plain one.
        Type enumType = Nullable.GetUnderlyingType(targetType) ?? targetType;
        if (value is bool b && b && parameter != null && enumType.IsEnum)
            return Enum.Parse(enumType, parameter.ToString()!, true);
        // False, null, a missing parameter or a non-enum target leave the source unchanged. This
        // way unchecking one option does not overwrite the value set by another.
        return Binding.DoNothing;
    }
    #endregion Public Methods
}
