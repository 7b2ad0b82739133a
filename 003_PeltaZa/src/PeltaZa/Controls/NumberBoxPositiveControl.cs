/*
 * A Wpf.Ui NumberBox that re-parses its text on each change, turns negatives into 0 while
 * IsPositive is set, and pushes Value and Text to their bindings at once.
 */
using Wpf.Ui.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PeltaZa.Controls {
    internal class NumberBoxPositiveControl : NumberBox {
        public bool IsPositive { get; set; } = true;

        public NumberBoxPositiveControl() {
            this.Style = (Style)Application.Current.FindResource("DefaultUiNumberBoxStyle");
            this.TextChanged += NumberBoxControl_TextChanged;
        }

        private void NumberBoxControl_TextChanged(object sender, TextChangedEventArgs e) {
            NumberBox target = e.Source as NumberBox;

            try {
                // double.Parse follows the current culture. Unparsable text, such as an empty box
                // or a lone '-', is caught and ignored.
                Value = double.Parse(target.Text);
                if (IsPositive) {
                    if (Value < 0) {
                        Value = 0;
                        // Typing -3 resets Value to 0 and the text to '0'.
                        Text = Value.ToString();
                    }
                }

                SetCurrentValue(ValueProperty, Value);
                SetCurrentValue(System.Windows.Controls.TextBox.TextProperty, Text);

                BindingOperations.GetBindingExpression(this, ValueProperty)?.UpdateSource();

                BindingOperations.GetBindingExpression(this, System.Windows.Controls.TextBox.TextProperty)?.UpdateSource();
            }
            catch {
                
            }
        }
    }
}
