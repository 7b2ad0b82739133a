/*
 * Wraps a Wpf.Ui NumberBox in a UserControl that exposes a float Value and can limit input to
 * whole numbers (IsInt) and to non-negative numbers (IsPositive). Typed and pasted text is first
 * filtered by a regex chosen from the two flags. After that, every value or text change of the
 * inner box is floored and clamped, copied into Value, and reported through ValueManuallyChanged.
 * Changes to Value from a binding flow the other way, through OnValueChanged into the inner box.
 * Inequality checks on both sides stop the two from rewriting each other endlessly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wpf.Ui.Controls;
using System.Text.RegularExpressions;

namespace PeltaZa.Controls {
    internal class NumberBoxExtended : UserControl {

        /// <summary>
        /// Defaults to 0 and binds two-way by default, so edits in the inner box reach the bound
        /// source without Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
 DependencyProperty.Register(
  "Value",
  typeof(float),
  typeof(NumberBoxExtended),
  new FrameworkPropertyMetadata(0.0f,
              FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
              OnValueChanged));

        public float Value {
            get => (float)GetValue(ValueProperty);
            // Bindings and XAML write ValueProperty directly and skip this setter, so
            // NormalizeValue runs only when code assigns Value.
            set => SetValue(ValueProperty, NormalizeValue(value));
        }

        // Флаги для обмеження
        public static readonly DependencyProperty IsIntProperty =
            DependencyProperty.Register(nameof(IsInt), typeof(bool), typeof(NumberBoxExtended),
                new PropertyMetadata(false));
        public bool IsInt {
            get => (bool)GetValue(IsIntProperty);
            set => SetValue(IsIntProperty, value);
        }

        public static readonly DependencyProperty IsPositiveProperty =
            DependencyProperty.Register(nameof(IsPositive), typeof(bool), typeof(NumberBoxExtended),
                new PropertyMetadata(false, OnIsPositiveChanged));

        public bool IsPositive {
            get => (bool)GetValue(IsPositiveProperty);
            set => SetValue(IsPositiveProperty, value);
        }

        /// <summary>
        /// Starts with the lowest double as Minimum. OnIsPositiveChanged raises it to 0 and lowers
        /// it back.
        /// </summary>
        public NumberBox numberBox = new NumberBox() {
            Minimum = Double.MinValue,
            SpinButtonPlacementMode = Wpf.Ui.Controls.NumberBoxSpinButtonPlacementMode.Inline,
        };

        /// <summary>
        /// Raised by NumberBox_ValueChanged with the normalized value after each change the inner
        /// box reports, even when Value itself did not change.
        /// </summary>
        public event EventHandler<float> ValueManuallyChanged;
        protected virtual void OnValueManuallyChanged(float newValue) {
            ValueManuallyChanged?.Invoke(this, newValue);
        }

        public NumberBoxExtended() {
            numberBox.ValueChanged += (nb, e) => NumberBox_ValueChanged(nb, e);
            numberBox.TextChanged += (tb, e) => NumberBox_TextChanged(tb, e);
            numberBox.PreviewTextInput += (nb, e) => NumberBox_PreviewTextInput(nb, e);
            DataObject.AddPastingHandler(this.numberBox, this.OnPaste);
            Content = numberBox;
        }

        private static void OnIsPositiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var control = d as NumberBoxExtended;
            if (control != null) {
                bool isPositive = (bool)e.NewValue;
                // Keeps the inner box's own Minimum in step with the flag.
                control.numberBox.Minimum = isPositive ? 0 : double.MinValue;

                // Якщо встановлено IsPositive і значення від'ємне — скидаємо його
                if (isPositive && control.Value < 0) {
                    control.Value = 0;
                }
            }
        }

        private void NumberBox_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            // Checks only the fragment being typed, not the resulting text. With IsInt and
            // IsPositive, a typed '5' passes '^\d+$' while '-' is blocked.
            e.Handled = !IsTextAllowed(e.Text);
        }

        private void OnPaste(object sender, DataObjectPastingEventArgs e) {
            // Any paste without text is cancelled, as is text failing IsTextAllowed. The whole
            // pasted string must match, so '12.5' is refused when IsInt is set.
            if (e.DataObject.GetDataPresent(DataFormats.Text)) {
                string text = e.DataObject.GetData(DataFormats.Text) as string;

                if (!IsTextAllowed(text)) {
                    e.CancelCommand();
                }
            }
            else
                e.CancelCommand();
        }

        private bool IsTextAllowed(string text) {
            if (string.IsNullOrEmpty(text)) return false;

            string pattern;

            if (IsInt) {
                pattern = IsPositive ? @"^\d+$" : @"^-?\d*$";
            }
            else {
                // Either '.' or ',' is accepted as the separator, and digits may be missing on
                // both sides, so a lone '.' or '-' passes and can be typed as the first character.
                pattern = IsPositive ? @"^\d*([.,]\d*)?$" : @"^-?\d*([.,]\d*)?$";
            }

            return Regex.IsMatch(text, pattern);
        }

        private void NumberBox_TextChanged(object sender, TextChangedEventArgs e) {
            // Text edits re-run the value handler with null event arguments, so that handler must
            // not read args.
            NumberBox_ValueChanged(this.numberBox, null);
        }

        private void NumberBox_ValueChanged(object sender, NumberBoxValueChangedEventArgs args) {
            if (sender is NumberBox nb) {

                // A cleared box has a null Value, treated as 0. With IsInt, 2.7 becomes 2 and -2.3
                // becomes -3, and with IsPositive that -3 then becomes 0.
                double rawValue = nb.Value ?? 0;
                float normalized = IsInt
                    ? (int)Math.Floor(rawValue)
                    : (float)rawValue;

                if (IsPositive && normalized < 0) normalized = 0;

                if (Value != normalized) Value = normalized; // ОБОВ’ЯЗКОВО
                this.OnValueManuallyChanged(normalized);
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var c = (NumberBoxExtended)d;
            // e.NewValue is the stored float, and a binding can deliver one that NormalizeValue
            // never saw.
            float v = (float)e.NewValue;

            // Compares the nullable double with the float, so a null inner Value always counts as
            // different and is replaced.
            if (c.numberBox.Value != v) {
                c.numberBox.Value = v;
            }
        }

        private float NormalizeValue(float value) {
            // Floors before clamping: with both flags, -0.5 floors to -1 and is then clamped to 0.
            if (IsInt) value = (int)Math.Floor(value);
            if (IsPositive && value < 0) value = 0;
            return value;
        }

    }
}
