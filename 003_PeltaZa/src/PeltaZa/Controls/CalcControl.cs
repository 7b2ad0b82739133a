using PeltaZa.Handlers.Fonts;
using PeltaZa.Handlers.Themes;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;

namespace PeltaZa.Controls {
    /// <summary>
    /// This class represents a custom calculator-like control that accepts values width of up to 2
    /// decimal points.
    /// </summary>
    public class CalcControl : UserControl {
        private Wpf.Ui.Controls.TextBox _input = null!;
        private bool _isInternalTextUpdate;
        private bool _isInternalFloatUpdate;

        public CalcControl() {
            BuildUi();
        }

        /// <summary>
        /// Builds the UI by creating basic grid as the basis with 12 small tiles for valid digits
        /// and finally a value box.
        /// </summary>
        private void BuildUi() {
            Grid grid = new();
            grid.Background = ThemeModeController.GetCurrentThemeBackgroundBrush();
            grid.Margin = new Thickness(8);

            // Buttons and value box
            Grid buttonsPanel = new() {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };

            // Create Grid with 4 rows and 3 columns with even splitting on the grid surface
            for (int r = 0; r < 4; r++) {
                buttonsPanel.RowDefinitions.Add(new RowDefinition() {
                    Height = new GridLength(1, GridUnitType.Star)
                });
            }
            for (int c = 0; c < 3; c++) {
                buttonsPanel.ColumnDefinitions.Add(new ColumnDefinition() {
                    Width = new GridLength(1, GridUnitType.Star)
                });
            }

            // Good enough as the defined list of items to be added if base list is not changed.
            // Currently there is no support/use of any other additional customization.
            string[] symbols = ["1", "2", "3", "4", "5", "6", "7", "8", "9", ".", "0", "C"];
            for (int i = 0; i < symbols.Length; i++) {
                // The 4x3 grid is filled row by row in array order, e.g. "0" at index 10 goes to
                // row 3, column 1 and "C" at index 11 to row 3, column 2.
                int row = i / 3;
                int column = i % 3;

                Button btn = new() {
                    Content = symbols[i],
                    Margin = new Thickness(6),
                    CornerRadius = new System.Windows.CornerRadius(6),
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                    VerticalAlignment = System.Windows.VerticalAlignment.Stretch
                };
                // The symbol is copied into a local so each handler keeps its own; the loop
                // variable i is shared by all handlers and would be 12 when they run.
                string sym = symbols[i];
                btn.Click += (_, __) => AppendSymbol(sym);
                Grid.SetRow(btn, row);
                Grid.SetColumn(btn, column);
                buttonsPanel.Children.Add(btn);
            }

            // Container to hold buttonsPanel and input
            Grid combined = new() {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };

            // The keypad row is fixed at 350 pixels, and the value box takes the remaining height.
            combined.RowDefinitions.Add(new RowDefinition() {
                Height = new GridLength(350, GridUnitType.Pixel)
            });
            combined.RowDefinitions.Add(new RowDefinition() {
                Height = new GridLength(1, GridUnitType.Star)
            });

            combined.Children.Add(buttonsPanel);
            Grid.SetRow(buttonsPanel, 0);

            _input = new Wpf.Ui.Controls.TextBox {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                Margin = new Thickness(6),
                Height = 84,
                FontFamily = FontsController.MainAppFont
            };
            _input.FontSize = _input.FontSize * 2;

            // Input validation
            _input.PreviewTextInput += Input_PreviewTextInput;
            _input.PreviewKeyDown += Input_PreviewKeyDown;
            // Pasting needs its own check because pasted text does not pass through
            // PreviewTextInput.
            DataObject.AddPastingHandler(_input, Input_OnPaste);

            // One more check on the value
            _input.TextChanged += (_, __) => SyncFromTextBox();

            combined.Children.Add(_input);
            Grid.SetRow(_input, 1);

            grid.Children.Add(combined);
            Content = grid;
        }

        /// <summary>
        /// Synchronizes the current input text into the dependency properties (<see
        /// cref="InputText"/> and <see cref="InputFloat"/>), and raises the corresponding events
        /// when values change.
        /// </summary>
        /// <remarks>
        /// Handles internal update guards to avoid redundant updates and ensures event
        /// notifications only occur on actual value changes.
        /// </remarks>
        private void SyncFromTextBox() {
            // This flag is set while OnInputFloatChanged writes the formatted text into the box.
            // Returning here stops that write from being parsed again and from raising the events
            // a second time, since OnInputFloatChanged updates InputText itself.
            if (_isInternalFloatUpdate) {
                return;
            }

            string text = _input.Text ?? string.Empty;

            if (!Equals(InputText, text)) {
                // The guard makes OnInputTextChanged return early, so it neither writes back to
                // the box nor raises InputTextChanged; the event is raised once, below.
                _isInternalTextUpdate = true;
                SetCurrentValue(InputTextProperty, text);
                _isInternalTextUpdate = false;
                InputTextChanged?.Invoke(this, text);
            }

            // A failed parse leaves 0, so empty text or a lone separator maps to an InputFloat of
            // 0.
            float parsed = 0f;
            _ = float.TryParse(text, NumberStyles.Number,
                CultureInfo.CurrentCulture, out parsed);
            if (!InputFloat.Equals(parsed)) {
                // The guard keeps OnInputFloatChanged from reformatting the box while the user
                // types; without it, typing 1 would at once be replaced by its two-decimal form,
                // e.g. 1.00.
                _isInternalFloatUpdate = true;
                SetCurrentValue(InputFloatProperty, parsed);
                _isInternalFloatUpdate = false;
                InputFloatChanged?.Invoke(this, parsed);
            }
        }

        public static readonly DependencyProperty InputTextProperty =
            DependencyProperty.Register(nameof(InputText), typeof(string),
                typeof(CalcControl),
                new FrameworkPropertyMetadata(string.Empty,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnInputTextChanged));

        public static readonly DependencyProperty InputFloatProperty =
            DependencyProperty.Register(nameof(InputFloat), typeof(float),
                typeof(CalcControl),
                new FrameworkPropertyMetadata(0f,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnInputFloatChanged));

        /// <summary>
        /// Called when the <see cref="InputText"/> dependency property changes. Ensures the
        /// underlying text box displays the new value, syncs the numeric <see cref="InputFloat"/>,
        /// and raises related events while avoiding redundant updates.
        /// </summary>
        private static void OnInputTextChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e) {
            var control = (CalcControl)d;
            if (control._isInternalTextUpdate) {
                return;
            }

            string newText = e.NewValue as string ?? string.Empty;

            if (control._input != null &&
                control._input.Text != newText) {

                control._input.Text = newText;
                control._input.CaretIndex = control._input.Text.Length;
            }

            control.InputTextChanged?.Invoke(control, newText);

            if (!control._isInternalFloatUpdate) {
                float parsed = 0f;
                _ = float.TryParse(newText, NumberStyles.Number,
                    CultureInfo.CurrentCulture, out parsed);

                if (!control.InputFloat.Equals(parsed)) {
                    control._isInternalFloatUpdate = true;
                    control.SetCurrentValue(InputFloatProperty, parsed);
                    control._isInternalFloatUpdate = false;
                    control.InputFloatChanged?.Invoke(control, parsed);
                }
            }
        }

        /// <summary>
        /// Called when the <see cref="InputFloat"/> dependency property changes. Synchronizes the
        /// text displayed in the text box and updates the <see cref="InputText"/> dependency
        /// property, while avoiding unnecessary updates and ensuring proper event propagation.
        /// </summary>
        private static void OnInputFloatChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e) {
            var control = (CalcControl)d;
            if (control._isInternalFloatUpdate) {
                return;
            }

            // InputFloatChanged is raised before the box is updated. The value is then shown with
            // two decimals in the current culture, e.g. 3.5 as "3.50" or "3,50".
            float newFloat = (float)(e.NewValue ?? 0f);
            control.InputFloatChanged?.Invoke(control, newFloat);

            string displayText = newFloat.ToString("F2", CultureInfo.CurrentCulture);
            if (control._input != null &&
                control._input.Text != displayText) {

                control._isInternalFloatUpdate = true;
                control._input.Text = displayText;
                control._input.CaretIndex = control._input.Text.Length;

                control._isInternalFloatUpdate = false;
            }

            if (!string.Equals(control.InputText, displayText, StringComparison.Ordinal)) {
                // The guard makes OnInputTextChanged return early, so the box is not written again
                // and InputTextChanged is raised only here.
                control._isInternalTextUpdate = true;
                control.SetCurrentValue(InputTextProperty, displayText);
                control._isInternalTextUpdate = false;
                control.InputTextChanged?.Invoke(control, displayText);
            }
        }

        /// <summary>
        /// Event handler for the PreviewKeyDown event. Editing and navigation keys always pass;
        /// other keys are blocked while Control or Alt is held.
        /// </summary>
        private void Input_PreviewKeyDown(object sender, KeyEventArgs e) {
            // These editing and navigation keys return before the modifier check, so they are
            // never blocked, even with Control held.
            if (e.Key == Key.Back || e.Key == Key.Delete ||
                e.Key == Key.Left || e.Key == Key.Right ||
                e.Key == Key.Home || e.Key == Key.End ||
                e.Key == Key.Tab || e.Key == Key.Enter) return;

            // Any other key pressed with Control or Alt is swallowed, which also keeps shortcuts
            // such as Ctrl+V or Ctrl+Z from reaching the text box. Pasting from the context menu
            // still goes through Input_OnPaste.
            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Alt)) != 0) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event handler for the PreviewTextInput event to validate entered text.
        /// </summary>
        private void Input_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string inputText = e.Text;

            if (string.IsNullOrEmpty(inputText)) {
                e.Handled = true;
                return;
            }
            // normalize comma/period into culture separator
            if (inputText == "." || inputText == ",") {
                inputText = sep;
            }

            int caret = _input.CaretIndex;
            int selLen = _input.SelectionLength;
            string current = _input.Text ?? string.Empty;

            // The candidate is the text as it would read after the input replaces any selection.
            // For example, "12.3" with the caret at the end plus "4" gives "12.34" and is
            // accepted, while a further "5" gives "12.345" and is rejected.
            string candidate = (selLen > 0 ? current.Remove(caret, selLen) : current).Insert(caret, inputText);

            if (!IsValidNumericText(candidate, sep)) {
                e.Handled = true;
                return;
            }

            // If the entered key is a period or a comma, replace it with the culture separator
            // and position the cursor after it
            if (e.Text == "." || e.Text == ",") {
                // The typed period or comma may differ from the culture separator. So the
                // candidate is written directly, the caret is moved past the separator, and the
                // event is marked handled so the raw character is not inserted as well.
                _input.Text = candidate;
                _input.CaretIndex = caret + sep.Length;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event handler used when pasting into the <see cref="_input"/> numeric text box.
        /// </summary>
        private void Input_OnPaste(object sender, DataObjectPastingEventArgs e) {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (e.DataObject.GetDataPresent(DataFormats.Text)) {
                string clip = e.DataObject.GetData(DataFormats.Text) as string ?? string.Empty;

                // Sanitize: keep digits and replace ',' or '.' with the decimal separator
                StringBuilder sb = new();
                // Every other character is dropped, e.g. "1 234,5" becomes "1234", then the
                // separator, then "5"; signs and letters vanish silently.
                foreach (char ch in clip) {
                    if (char.IsDigit(ch))
                        sb.Append(ch);
                    else if (ch == '.' || ch == ',')
                        sb.Append(separator);
                }

                string sanitized = sb.ToString();

                // Build candidate to validate overall numeric structure
                int caret = _input.CaretIndex;
                int selLen = _input.SelectionLength;
                string current = _input.Text ?? string.Empty;

                string candidate = (selLen > 0 ? current.Remove(caret, selLen) : current)
                    .Insert(caret, sanitized);

                // The whole result is validated, so a paste that would leave two separators or
                // more than two decimals is rejected entirely rather than trimmed.
                if (!IsValidNumericText(candidate, separator)) {
                    e.CancelCommand();
                    return;
                }

                // Apply sanitized paste and keep caret
                _input.Text = candidate;
                _input.CaretIndex = caret + sanitized.Length;

                // The paste command is always cancelled: the sanitized text was already written
                // above, and letting the command run would also insert the raw clipboard text.
                e.CancelCommand();
            } else {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Validates whether the given text represents a valid decimal number according to the
        /// specified culture-specific decimal separator.
        /// </summary>
        /// <remarks>
        /// The method enforces the following rules:
        /// <list type="bullet">
        /// <item><description>Only one occurrence of the decimal separator is allowed.</description></item>
        /// <item><description>Up to two digits are allowed after the decimal separator.</description></item>
        /// <item><description>All other characters except digits and the preferred separator are considered invalid.</description></item>
        /// </list>
        /// </remarks>
        /// <param name="text"> The string to validate.</param>
        /// <param name="sep"> The decimal separator used for the current culture.</param>
        /// <returns><c>true</c> if the text is a valid numeric input; otherwise, <c>false</c>.</returns>
        private static bool IsValidNumericText(string text, string sep) {
            // Empty text counts as valid so the box can be cleared.
            if (string.IsNullOrEmpty(text)) {
                return true;
            }

            int sepCount = 0;
            int decimals = 0;
            bool seenSep = false;

            // A multi-character separator is matched as an ordinal substring and skipped as a
            // whole, while a single-character one is compared per character. Digits before the
            // separator are not limited.
            for (int i = 0; i < text.Length; i++) {
                char ch = text[i];

                // handle separator (only one allowed)
                if (sep.Length > 1 &&
                    i <= text.Length - sep.Length &&
                    string.Compare(text, i, sep, 0, sep.Length, StringComparison.Ordinal) == 0) {

                    sepCount++;
                    if (sepCount > 1) {
                        return false;
                    }

                    seenSep = true;
                    i += sep.Length - 1; // -1 since loop will increment
                    continue;
                }

                if (char.IsDigit(ch)) {
                    if (seenSep) {
                        decimals++;
                        if (decimals > 2) {
                            return false;
                        }
                    }
                } else if (sep.Length == 1 && ch == sep[0]) {
                    // single char separator
                    sepCount++;
                    if (sepCount > 1) {
                        return false;
                    }
                    seenSep = true;
                } else {
                    // everything else is invalid
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends a symbol to the current input text based on the given symbol. Supports numeric
        /// digits, decimal separator, and clearing the input.
        /// </summary>
        /// <param name="symbol">
        /// The symbol to append or act upon. Can be any number, a decimal separator,
        /// or the letter <c>C</c> to clear the input.
        /// </param>
        private void AppendSymbol(string symbol) {
            // Keypad clicks write _input.Text directly and bypass PreviewTextInput, so the
            // separator and two-decimal rules are enforced here again. Each write still reaches
            // SyncFromTextBox through TextChanged.
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string curr = _input.Text ?? string.Empty;

            if (string.IsNullOrEmpty(symbol)) {
                return;
            }

            if (symbol == "C") {
                _input.Text = string.Empty;
                return;
            }

            if (symbol == ".") {
                // Only one decimal separator allowed
                if (curr.Contains(sep)) {
                    return;
                } else {
                    // A leading separator gets a zero, so an empty box becomes "0" followed by the
                    // separator.
                    _input.Text = curr.Length == 0 ? "0" + sep : curr + sep;
                }
                _input.CaretIndex = _input.Text.Length;
                return;
            }

            // Digit handling: limit to max 2 decimal places
            if (symbol.Length == 1 && char.IsDigit(symbol[0])) {
                int sepIdx = curr.IndexOf(sep, StringComparison.Ordinal);
                if (sepIdx >= 0) {
                    // For example, with "12.3" the separator index is 2 and the length is 4, so 4
                    // - 3 = 1 decimal and one more digit is allowed.
                    int decimals = curr.Length - (sepIdx + sep.Length);
                    if (decimals >= 2) {
                        // reject additional decimal place
                        return;
                    }
                }

                // Keypad digits are always appended at the end, whatever the caret position.
                _input.Text = curr + symbol;
                _input.CaretIndex = _input.Text.Length;
            }
        }

        public string InputText {
            get => (string)GetValue(InputTextProperty);
            set => SetValue(InputTextProperty, value);
        }

        public float InputFloat {
            get => (float)GetValue(InputFloatProperty);
            set => SetValue(InputFloatProperty, value);
        }

        public event EventHandler<string>? InputTextChanged;

        public event EventHandler<float>? InputFloatChanged;
    }
}
