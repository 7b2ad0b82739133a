using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace PeltaZa.Pages.Accounts.Actions.CreateAccountIdentifier;

/// <summary>
/// ViewModel and converters used by create account identifier page
/// </summary>
internal partial class CreateAccountIdentifierView
{
    #region data contexts

    /// <summary>
    /// Simple model that exposes Identifier and Reason properties with INotifyPropertyChanged notifications
    /// </summary>
    internal class CreateAccountIdentifierModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until the first edit. The converter and the click handler both accept null.
        /// </summary>
        private string _identifier; // Backing field for Identifier
        private string _reason;     // Backing field for Reason

        /// <summary>
        /// Account identifier value to be created
        /// </summary>
        public string Identifier
        {
            get => _identifier;
            set
            {
                // The ordinal comparison skips notifications for unchanged values. Null versus ""
                // still counts as a change and notifies.
                if (!string.Equals(_identifier, value, StringComparison.Ordinal))
                {
                    _identifier = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Identifier)));
                }
            }
        }

        /// <summary>
        /// Reason or description explaining why the identifier is being created
        /// </summary>
        public string Reason
        {
            get => _reason;
            set
            {
                if (!string.Equals(_reason, value, StringComparison.Ordinal))
                {
                    _reason = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Reason)));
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
    /// Determines whether the Confirm button is enabled, both Identifier and Reason must be non-empty
    /// </summary>
    private sealed class ConfirmEnabledMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returns true when both Identifier and Reason are not null, empty or whitespace
        /// </summary>
        /// <param name="values">Bound values, expected [0] = Identifier (string), [1] = Reason (string)</param>
        /// <param name="targetType">Target type - unused</param>
        /// <param name="parameter">Converter parameter - unused</param>
        /// <param name="culture">Culture - unused</param>
        /// <returns>True when both values are non-empty; otherwise false</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A missing slot or a null value is read as empty, which disables the button.
                var identifier = values != null && values.Length > 0 ? values[0]?.ToString() : string.Empty;
                var reason = values != null && values.Length > 1 ? values[1]?.ToString() : string.Empty;

                // For example, ("ab", " ") gives false and ("ab", "x") gives true.
                return !string.IsNullOrWhiteSpace(identifier) && !string.IsNullOrWhiteSpace(reason);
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
        /// <param name="targetTypes">Unused</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Unused</param>
        /// <returns>Not supported</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The multi-binding is OneWay, so this is never called.
            throw new NotSupportedException();
        }
    }
    #endregion
}
