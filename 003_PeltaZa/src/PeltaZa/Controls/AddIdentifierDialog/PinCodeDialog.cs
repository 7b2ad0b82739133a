/*
 * Shows a topmost modal window that asks for a PIN code as plain text and hands it back through
 * Result. The layout, keys and buttons follow the same three-row pattern as the identifier dialog.
 * All texts come from MessagesRepository, with no caller overrides and no card reader input.
 * Confirm returns the text box content; Cancel, Escape and the title-bar close return null.
 */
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
    internal class PinCodeDialog : FluentWindow
    {
        private readonly Grid _mainGrid;
        private readonly TextBox _textBox;

        /// <summary>
        /// Text as entered after confirm, and null after cancel or while the dialog is still open.
        /// </summary>
        public string Result { get; private set; }

        public PinCodeDialog()
        {
            Title = MessagesRepository.Instance.Get("PinCodeDialog_Title");
            Width = 420;
            Height = 160;
            MinHeight = 160;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Topmost keeps the prompt above other windows, including the one that opened it.
            Topmost = true;

            // The key is handled in the preview phase so Enter and Escape act from any focused
            // control. Setting Handled also stops the paired KeyDown from being acted on by the
            // text box.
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
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });

            // Title bar
            var titleBar = new ExtendedTitleBar();
            // The title-bar close button counts as Cancel, so no PIN is returned.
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

            var label = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("PinCodeDialog_Label"),
                Margin = new Thickness(0, 0, 0, 15),
                VerticalAlignment = VerticalAlignment.Center
            };
            panel.Children.Add(label);

            // A plain text box: it applies no masking, length limit or digit check to what is
            // typed.
            _textBox = new TextBox
            {
                Margin = new Thickness(0),
                Height = 80,
                VerticalAlignment = VerticalAlignment.Top,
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

            // IsDefault and IsCancel make this pair the window's default and cancel buttons, both
            // routed to the same Confirm and Cancel used by the keys.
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

            // Focus is set after load so the user can type straight away.
            Loaded += (_, __) => _textBox.Focus();
        }

        private void Confirm()
        {
            // The text is returned unchanged, so leading and trailing spaces are kept, and an
            // empty box yields an empty string rather than null.
            Result = _textBox.Text;
            DialogResult = true;
            Close();
        }

        private void Cancel()
        {
            // Null marks a cancelled entry, as distinct from an empty confirmed one.
            Result = null;
            DialogResult = false;
            Close();
        }
    }
}
