/*
 * Shows a small modal window that asks for one identifier string, which the user types or a card
 * reader fills in. The constructor builds the three-row layout in code and routes Enter, Escape,
 * both buttons and the title-bar close to Confirm or Cancel. On Loaded the window subscribes to
 * the static CardReader event and marks the reader as hooked by the window instead of the screen;
 * on Closing it reverses both. After the dialog closes, callers read Result: the text on confirm,
 * null on cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PeltaZa.BL.Repository;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBlock = Wpf.Ui.Controls.TextBlock;
using TextBox = Wpf.Ui.Controls.TextBox;

namespace PeltaZa.Controls.AddIdentifierDialog
{
    using CardReader = PeltaZa.BL.Utils.CardReaderUtils.CardReader;
    internal class AddIdentifierDialog : FluentWindow
    {
        private readonly Grid _mainGrid;
        private readonly TextBox _textBox;
        private readonly TextBlock _label;

        /// <summary>
        /// Holds the text box content after Confirm, and null after Cancel or before either has
        /// run.
        /// </summary>
        public string Result { get; private set; }

        public AddIdentifierDialog(string title = null, string labelText = null)
        {
            // use localized defaults when caller doesn't provide values
            string dialogTitle = string.IsNullOrWhiteSpace(title) ? MessagesRepository.Instance.Get("AddIdentifierDialog_Title") : title;
            string dialogLabel = string.IsNullOrWhiteSpace(labelText) ? MessagesRepository.Instance.Get("AddIdentifierDialog_Label") : labelText;

            Title = dialogTitle;
            Width = 420;
            Height = 160;
            MinHeight = 160;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // This tunnelling handler sits on the whole window, so Enter and Escape work whichever
            // child has focus. Setting Handled also marks the paired KeyDown as handled, so the
            // focused control does not act on the same key. Key.Return and Key.Enter are the same
            // key value.
            PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Return) // Enter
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
            // Row 0 (30 px) holds the title bar, row 1 takes the remaining height for the label
            // and text box, and row 2 (42 px) holds the buttons.
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });

            // Title bar
            var titleBar = new ExtendedTitleBar();
            // Closing from the custom title bar counts as Cancel, so Result stays null.
            titleBar.CloseClicked += (_, _) => Cancel();
            _mainGrid.Children.Add(titleBar);
            Grid.SetRow(titleBar, 0);

            // Content
            var panel = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Margin = new Thickness(10, 8, 10, 0),
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            _label = new TextBlock
            {
                Text = dialogLabel,
                Margin = new Thickness(0, 0, 0, 15),
                VerticalAlignment = VerticalAlignment.Center
            };
            panel.Children.Add(_label);

            _textBox = new TextBox
            {
                Margin = new Thickness(0), // respect parent container padding
                Height = 80,
                VerticalAlignment = VerticalAlignment.Top
            };

            _textBox.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                {
                    Confirm();
                }
                else if (e.Key == Key.Escape)
                {
                    Cancel();
                }
            };

            panel.Children.Add(_textBox);

            _mainGrid.Children.Add(panel);
            Grid.SetRow(panel, 1);

            // Buttons
            var buttons = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(10, 0, 10, 8)
            };

            // IsDefault and IsCancel let the window's own default and cancel button handling reach
            // Confirm and Cancel as well.
            var btnOk = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonOkButton"),
                Margin = new Thickness(0, 0, 8, 0),
                MinWidth = 72,
                Height = 30,
                IsDefault = true
            };
            btnOk.Click += (s, e) => Confirm();

            var btnCancel = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonCancelButton"),
                MinWidth = 72,
                Height = 30,
                IsCancel = true
            };
            btnCancel.Click += (s, e) => Cancel();

            buttons.Children.Add(btnOk);
            buttons.Children.Add(btnCancel);

            _mainGrid.Children.Add(buttons);
            Grid.SetRow(buttons, 2);

            Content = _mainGrid;
            Result = null;

            // Subscribe to card data events
            Loaded += OnLoaded;
            // Closing is raised on every close path, including Confirm and Cancel, so the card
            // reader hook is released however the dialog ends.
            Closing += AddIdentifierDialog_Closing;
        }

        private void AddIdentifierDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Undoes OnLoaded by unsubscribing and giving the hook flags back to the screen.
                // Exceptions are swallowed so that an error here cannot stop the window from
                // closing.
                CardReader.CardDataReceived -= OnCardDataReceived;
                CardReader.IsHookedByWindow = false;
                CardReader.IsHookedByScreen = true;
            }
            catch { }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // ensure focus on the textbox
                _textBox.Focus();
                // Subscribing only once the window is loaded, then flipping the flags from screen
                // to window, ties card data to this dialog only while it is shown.
                CardReader.CardDataReceived += OnCardDataReceived;
                CardReader.IsHookedByScreen = false;
                CardReader.IsHookedByWindow = true;
            }
            catch { }
        }

        private void OnClosed(object sender, EventArgs e)
        {
            try
            {
                CardReader.CardDataReceived -= OnCardDataReceived;
                CardReader.IsHookedByWindow = false;
                CardReader.IsHookedByScreen = true;
            }
            catch { }
        }

        private void OnCardDataReceived(string data)
        {
            // Blank or whitespace-only card data is ignored, so it cannot wipe text the user
            // already entered.
            if (string.IsNullOrWhiteSpace(data)) return;
            try
            {
                var trimmed = data.Trim();
                // The event may be raised off the UI thread, so the text box is written through
                // Dispatcher.Invoke, which blocks the caller until the UI thread applies the
                // value. A scan of " AB12 " becomes "AB12", and each scan replaces the previous
                // text.
                Dispatcher.Invoke(() => _textBox.Text = trimmed);
            }
            catch { }
        }

        /// <summary>
        /// Public label text accessor.
        /// </summary>
        public string LabelText
        {
            get => _label?.Text;
            set
            {
                // Null is stored as an empty string.
                if (_label != null) _label.Text = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Public textbox text accessor to inspect or set the current input.
        /// </summary>
        public string TextValue
        {
            get => _textBox?.Text;
            set
            {
                // Null is stored as an empty string, so the box never shows a null value.
                if (_textBox != null) _textBox.Text = value ?? string.Empty;
            }
        }

        private void Confirm()
        {
            // The raw text is returned as typed or scanned, without trimming; an empty box gives
            // an empty string, not null.
            Result = _textBox.Text;
            // Setting DialogResult ends a dialog opened with ShowDialog, which then returns true.
            // Close raises Closing, which runs the card reader cleanup.
            DialogResult = true;
            Close();
        }

        private void Cancel()
        {
            // Result is reset to null, so a caller does not see text from a cancelled dialog.
            Result = null;
            DialogResult = false;
            Close();
        }
    }
}
