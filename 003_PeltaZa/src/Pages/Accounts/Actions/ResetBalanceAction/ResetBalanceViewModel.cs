using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace PeltaZa.Pages.Accounts.Actions.ResetBalanceAction;

/// <summary>
/// ViewModel and converters used by reset balance page
/// </summary>
internal partial class ResetBalanceActionView
{
    #region data contexts

    /// <summary>
    /// Simple model that exposes a single Description property with INotifyPropertyChanged notifications
    /// </summary>
    internal class ResetBalanceModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until the first edit. The converter treats null as empty.
        /// </summary>
        private string _description; // Backing field for Description

        /// <summary>
        /// Free-text description used to confirm the reset action
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                // Only raise notification when value actually changes
                if (!string.Equals(_description, value, StringComparison.Ordinal))
                {
                    // Reached only when the value changes under ordinal comparison, so unchanged
                    // values raise no notification and do not re-run the converter.
                    _description = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Description)));
                }
            }
        }

        /// <summary>
        /// Raised when a bound property value changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }

    #endregion

    #region converters

    /// <summary>
    /// Converts a string Description into a boolean enabled state
    /// </summary>
    private sealed class DescriptionNotEmptyToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Returns true when the source string is not null, empty or whitespace
        /// </summary>
        /// <param name="value">Source value expected to be string</param>
        /// <param name="targetType">Target type - unused</param>
        /// <param name="parameter">Converter parameter - unused</param>
        /// <param name="culture">Culture - unused</param>
        /// <returns>True when Description is not empty; otherwise false</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Null becomes a null string, which the check below treats as empty.
                var text = value?.ToString();
                // For example, "  " gives false and " ok " gives true.
                return !string.IsNullOrWhiteSpace(text);
            }
            catch
            {
                // Any conversion error results in disabled state for safety
                return false;
            }
        }

        /// <summary>
        /// Conversion back is not supported (one-way)
        /// </summary>
        /// <param name="value">Unused</param>
        /// <param name="targetType">Unused</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Unused</param>
        /// <returns>Not supported</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The IsEnabled binding is OneWay, so this is never called.
            throw new NotSupportedException();
        }
    }
    #endregion
}
