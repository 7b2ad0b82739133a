/*
 * Turns a seconds count and a duration type from a WPF multi-binding into a culture-formatted
 * whole count of that unit. Convert coerces the first value (int, rounded double or parsed string,
 * else 0) and the second (enum or name, else Second), then hands both to ConvertSecondsToDuration;
 * ConvertBack is not supported.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using System.Globalization;
using System.Windows.Data;

namespace PeltaZa.Converters {
    /// <summary>
    /// This class serves as custom converter from seconds to the specified time duration type.
    /// </summary>
    internal class SecondsToDurationByTypeConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter,
            CultureInfo culture) {
            // With fewer than two bound values the result is an empty string, not "0".
            if (values == null || values.Length < 2) {
                return string.Empty;
            }

            // Value
            int value = 0;
            var vObj = values[0];
            if (vObj is int vInt) {
                value = vInt;
            } else if (vObj is double vDouble) {
                // Midpoints round toward positive infinity: 2.5 becomes 3 and -2.5 becomes -2.
                value = (int)Math.Round(vDouble,
                    MidpointRounding.ToPositiveInfinity);
            } else if (vObj is string vString &&
                int.TryParse(vString, NumberStyles.Integer, culture, out int vParsed)) {
                value = vParsed;
            }

            // Duration type
            var durationType = EnumTimeDurationType.Second;
            var tObj = values[1];
            if (tObj is EnumTimeDurationType tEnum) {
                durationType = tEnum;
            } else if (tObj is string tString &&
                Enum.TryParse<EnumTimeDurationType>(tString, true, out var parsedDurType)) {
                durationType = parsedDurType;
            }

            int converted = ConvertSecondsToDuration(value, durationType);

            return converted.ToString(culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        public static int ConvertSecondsToDuration(int value,
            EnumTimeDurationType durationType) {
            // Ceiling counts any partial unit as a whole one: 61 seconds as Minute gives 2, 3600
            // as Hour gives 1. Undefined gives 0, and any other unlisted value throws.
            return durationType switch {
                EnumTimeDurationType.Second =>
                    value,
                EnumTimeDurationType.Minute => (int)Math.Ceiling(value / 60d),
                EnumTimeDurationType.Hour => (int)Math.Ceiling(value / 3600d),
                EnumTimeDurationType.Day => (int)Math.Ceiling(value / 86400d),
                EnumTimeDurationType.Undefined => 0,
                _ => throw new ArgumentOutOfRangeException(nameof(durationType),
                    $"Unsupported duration type: {durationType}"),
            };
        }
    }
}
