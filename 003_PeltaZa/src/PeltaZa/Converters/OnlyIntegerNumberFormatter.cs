using Wpf.Ui.Controls;

namespace PeltaZa.Converters {
    /// <summary>
    /// This class serves as the custom format for the integer-type number box. It displays only
    /// the integer part of the number.
    /// </summary>
    internal class OnlyIntegerNumberFormatter : Wpf.Ui.Controls.INumberFormatter {
        /// <summary>
        /// Formats the specified double value by converting it to an integer.
        /// </summary>
        /// <param name="value"> The number to format. Can be null.</param>
        /// <returns>A string representation of the integer value of double.</returns>
        public string FormatDouble(double? value) => Convert.ToInt32(value).ToString();

        /// <summary>
        /// Formats the specified integer value.
        /// </summary>
        /// <param name="value"> The value to format. Can be null.</param>
        /// <returns>A string representation of the specified value; an empty string if the value is null.</returns>
        public string? FormatInt(int? value) => value.ToString();

        /// <summary>
        /// Formats the specified unsigned integer value.
        /// </summary>
        /// <param name="value"> The value to format. Can be null.</param>
        /// <returns>A string representation of the specified value; an empty string if the value is null.</returns>
        public string? FormatUInt(uint? value) => value.ToString();
    }
}
