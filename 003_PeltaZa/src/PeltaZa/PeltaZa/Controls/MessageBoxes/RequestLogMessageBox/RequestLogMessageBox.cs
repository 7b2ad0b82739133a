/*
 * Shows a JSON string reformatted with indentation in a read-only code editor with line numbers
 * and JavaScript highlighting, in a window capped at 500 by 520 pixels. The grid has a 35-pixel
 * title bar row, a 30-pixel row holding a Copy button, and the editor filling the rest. Copy puts
 * the original string, not the reformatted one, on the clipboard and posts a completion info
 * message.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Handlers.Themes;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;
using Newtonsoft.Json;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.MessageBoxes.RequestLogMessageBox
{
    internal class RequestLogMessageBox : FluentWindow
    {
        private readonly Grid _mainGrid;
        private Microsoft.Web.WebView2.Wpf.WebView2 webView2;
        static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);
        string PrettyJson;
        public RequestLogMessageBox(string text)
        {
            Width = 500;
            Height = 520;
            // Max sizes equal to the initial size keep the user from enlarging the window.
            MaxWidth = 500;
            MaxHeight = 520;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            _mainGrid = new Grid();
            RowDefinition row1 = new RowDefinition { Height = new GridLength(35, GridUnitType.Pixel) };
            RowDefinition row2 = new RowDefinition { Height = new GridLength(30, GridUnitType.Pixel) };
            RowDefinition row3 = new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };
            _mainGrid.RowDefinitions.Add(row1);
            _mainGrid.RowDefinitions.Add(row2);
            _mainGrid.RowDefinitions.Add(row3);
            var titleBar = new TitleBar()
            {
                CanMaximize = false,
                ShowMaximize = false,
            };
            _mainGrid.Children.Add(titleBar);
            Grid.SetRow(titleBar, 0);

            // Parsing and re-serializing with Indented formatting turns, for example, {"a":1} into
            // the same object spread over lines with two-space indentation. Text that is not valid
            // JSON makes the constructor throw.
            PrettyJson = JsonConvert.SerializeObject(
                JsonConvert.DeserializeObject(text),
                Newtonsoft.Json.Formatting.Indented);
            TextEditor textWeb = new TextEditor
            {
                ShowLineNumbers = true,
                SyntaxHighlighting = HighlightingManager.Instance.GetDefinition("JavaScript"),
                FontSize = 14,
                IsReadOnly = true,
                Text = PrettyJson,
                Background = Brushes.Transparent,
                Foreground = Brushes.White,
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            // The card brush is taken from the theme active at construction and is not updated
            // here if the theme changes later.
            var border = new Border
            {
                Background = ThemeModeController.GetCurrentThemeCardBackgroundBrush(),
                CornerRadius = new CornerRadius(5),
                Child = textWeb,
                Margin = new Thickness(15,4,15,15)
            };
           
            _mainGrid.Children.Add(border);
            Grid.SetRow(border, 2);


            var buttonCopy = new Wpf.Ui.Controls.Button
            {
                Content = "Copy",
                Margin = new Thickness(0, 0, 15, 0),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Right,
            };
            buttonCopy.Click += (s, e) =>
            {
                // text is the constructor argument as received, so the clipboard gets the original
                // formatting.
                Clipboard.SetText(text);
                InfoMessagesManager.AddCompleted("RequestLogMessageBox_Copied.Title", "RequestLogMessageBox_Copied.Text");
            };

            _mainGrid.Children.Add(buttonCopy);
            Grid.SetRow(buttonCopy, 1);

            Loaded += RequestLogMessageBox_Loaded;
            Content = _mainGrid;
        }
        private async void RequestLogMessageBox_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
