/*
 * Shows a modal window with a single NumberBoxExtended and returns its value as a nullable double.
 * The title and label fall back to localized text, and any min or max given is pushed into the
 * inner number box. From Loaded onward, Result tracks the box's value, updated through its
 * ValueManuallyChanged event. Enter or OK confirms and reads the value again. Escape, Cancel or
 * the title-bar close leave Result null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PeltaZa.BL.Repository;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBlock = Wpf.Ui.Controls.TextBlock;

namespace PeltaZa.Controls.AddIdentifierDialog
{
    internal class NumberBoxDialog : FluentWindow
    {
        private readonly Grid _mainGrid;
        private readonly NumberBoxExtended _numberBox;
        private readonly Button _okButton;

        /// <summary>
        /// Null until Loaded copies in the box's starting value, and null again after Cancel.
        /// </summary>
        public double? Result { get; private set; }

        public NumberBoxDialog(string title = "Enter number", string labelText = "Enter value:", double? min = null, double? max = null)
        {
            // use localized defaults when caller doesn't provide values
            string dialogTitle = string.IsNullOrWhiteSpace(title) || title == "Enter number" ? MessagesRepository.Instance.Get("NumberBoxDialog_Title") : title;
            // Because the parameters are compared with their own defaults, leaving out title or
            // label and passing exactly "Enter number" or "Enter value:" both give the localized
            // text. Any other non-blank text is used as given.
            string dialogLabel = string.IsNullOrWhiteSpace(labelText) || labelText == "Enter value:" ? MessagesRepository.Instance.Get("NumberBoxDialog_Label") : labelText;

            Title = dialogTitle;
            Width = 420;
            Height = 160;
            MinHeight = 160;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            PreviewKeyDown += (s, e) =>
            {
                // Enter and Escape are handled only here, because the OK and Cancel buttons below
                // set neither IsDefault nor IsCancel.
                if (e.Key == Key.Return)
                {
                    e.Handled = true;
                    Confirm();
                }
                else if (e.Key == Key.Escape)
                {
                    e.Handled = true;
                    Cancel();
                }
            };

            _mainGrid = new Grid();
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });

            var titleBar = new ExtendedTitleBar();
            // Closing from the title bar goes through Cancel, so Result ends up null.
            titleBar.CloseClicked += (_, _) => Cancel();
            _mainGrid.Children.Add(titleBar);
            Grid.SetRow(titleBar, 0);

            var panel = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Margin = new Thickness(10, 6, 10, 0),
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            var label = new TextBlock { Text = dialogLabel, Margin = new Thickness(0, 0, 0, 10), VerticalAlignment = VerticalAlignment.Center };
            panel.Children.Add(label);

            _numberBox = new NumberBoxExtended
            {
                Margin = new Thickness(0),
                Height = 45,
                VerticalAlignment = VerticalAlignment.Top,
                IsPositive = true,
                IsInt = false
            };
            // Limits are applied only when supplied; with no arguments the inner box keeps its own
            // minimum and maximum.
            if (min.HasValue) _numberBox.numberBox.Minimum = min.Value;
            if (max.HasValue) _numberBox.numberBox.Maximum = max.Value;

            // wire event to update dialog result when number box value changes
            _numberBox.ValueManuallyChanged += (_, newVal) =>
            {
                // Result follows each manual edit as it happens, cast to double.
                Result = (double)newVal;
            };

            panel.Children.Add(_numberBox);

            _mainGrid.Children.Add(panel);
            Grid.SetRow(panel, 1);

            var buttons = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(10, 0, 10, 8)
            };

            _okButton = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonOkButton"),
                Margin = new Thickness(0, 0, 8, 0),
                MinWidth = 72,
                Height = 30,
                IsEnabled = true
            };
            _okButton.Click += (s, e) => Confirm();

            var btnCancel = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonCancelButton"),
                MinWidth = 72,
                Height = 30
            };
            btnCancel.Click += (s, e) => Cancel();

            buttons.Children.Add(_okButton);
            buttons.Children.Add(btnCancel);

            _mainGrid.Children.Add(buttons);
            Grid.SetRow(buttons, 2);

            Content = _mainGrid;
            // initialize Result from control
            Result = null;
            Loaded += (_, __) =>
            {
                // Seeds Result with the box's starting value once the window is shown, then
                // focuses the box so the user can type at once.
                Result = (double)_numberBox.Value;
                _numberBox.Focus();
            };
        }

        private void Confirm()
        {
            // Value is read again at confirm time rather than relying on the value tracked through
            // ValueManuallyChanged.
            Result = _numberBox != null ? (double?)_numberBox.Value : null;
            DialogResult = true;
            Close();
        }

        private void Cancel()
        {
            // Cancel discards any tracked value, so the caller gets null whatever was typed.
            Result = null;
            DialogResult = false;
            Close();
        }
    }
}
