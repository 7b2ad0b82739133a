/*
 * Lists the entries from RequestLogsRepository as a scrolling column of cards, with an export
 * button above them. The whole layout, including the item template, is built in code with
 * FrameworkElementFactory each time the page loads. Each card has a status icon column and an info
 * column. The info column holds the request id, which copies to the clipboard on click, the type
 * with a localized prefix, the date, and buttons that open the request or the response in a
 * dialog. Icons are added when each card's icon panel loads, based on the entry's HasErrors and
 * HasWarnings. Export writes every entry as text to a file chosen in a save dialog and reports the
 * outcome through info messages.
 */
using PeltaZa.BL.DTO.Service;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Utils;
using PeltaZa.Controls.MessageBoxes.RequestLogMessageBox;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Wpf.Ui.Controls;
using static Wpf.Ui.Controls.TextBlock;
using WpfButton = Wpf.Ui.Controls.Button;
using WpfTextBlock = Wpf.Ui.Controls.TextBlock;

namespace PeltaZa.Pages.RequestLogPage;

internal class RequestLogPageView : Page, INavigationPage
{
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; } = null;

    public List<KeyValuePair<string, object>> AnotherArgs { get; set; } = null;

    public RequestLogPageView()
    {
        // The layout is built on Loaded rather than here. Each Loaded rebuilds it, replaces
        // Content and reads the repository again.
        Loaded += RequestLogPageView_Loaded;
    }

    // Event handler for Loaded event
    private void RequestLogPageView_Loaded(object sender, RoutedEventArgs e)
    {
        var grid = new Grid
        {
            VerticalAlignment = VerticalAlignment.Stretch,
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        // Row 0 sizes to the export button; row 1 takes the remaining height for the scrolling
        // list.
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var exportButton = new WpfButton
        {
            Content = MessagesRepository.Instance.Get("RequestLogPageView_ExportButton") ?? "Export",
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(10),
            Icon = new SymbolIcon(SymbolRegular.Export20, 16)
        };
        exportButton.Click += ExportButton_Click;
        grid.Children.Add(exportButton);
        Grid.SetRow(exportButton, 0);

        // The items source is whatever the repository returns at the moment the layout is built.
        var itemsControl = new ItemsControl
        {
            ItemsSource = RequestLogsRepository.Instance.Get(),
            Padding = new Thickness(10)
        };

        var dataTemplate = new DataTemplate();
        // The localized strings are read once per build and shared by every card the template
        // creates.
        var typePrefix = MessagesRepository.Instance.Get("RequestLogPageView_TypePrefix");
        var requestButton = MessagesRepository.Instance.Get("RequestLogPageView_RequestButton");
        var responseButton = MessagesRepository.Instance.Get("RequestLogPageView_ResponseButton");

        // Create visual tree for DataTemplate
        var borderFactory = new FrameworkElementFactory(typeof(Border));
        borderFactory.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 0, 1));
        // The brush is fixed at template build time from the current theme.
        borderFactory.SetValue(Border.BorderBrushProperty, ThemeModeController.GetCurrentThemeSelectionGrayBrush());
        borderFactory.SetValue(MarginProperty, new Thickness(0, 0, 0, 4));

        var gridFactory = new FrameworkElementFactory(typeof(Grid));
        var col0Factory = new FrameworkElementFactory(typeof(ColumnDefinition));
        col0Factory.SetValue(ColumnDefinition.WidthProperty, GridLength.Auto);
        var col1Factory = new FrameworkElementFactory(typeof(ColumnDefinition));
        col1Factory.SetValue(ColumnDefinition.WidthProperty, new GridLength(1, GridUnitType.Star));

        // The template grid gets its two columns when it loads. The Count check stops a grid that
        // loads again from gaining duplicate columns.
        gridFactory.AddHandler(LoadedEvent, new RoutedEventHandler((s, e) =>
        {
            if (s is Grid g && g.ColumnDefinitions.Count == 0)
            {
                g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }
        }));

        // IconsStackPanel
        var iconsStackFactory = new FrameworkElementFactory(typeof(StackPanel));
        iconsStackFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        iconsStackFactory.SetValue(MarginProperty, new Thickness(6, 0, 8, 0));
        iconsStackFactory.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        iconsStackFactory.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Left);
        // Icons can't be set in the template because they depend on each entry's flags, so
        // IconsPanel_Loaded fills them per item.
        iconsStackFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(IconsPanel_Loaded));

        // Info panel
        var infoPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
        infoPanelFactory.SetValue(StackPanel.OrientationProperty, Orientation.Vertical);
        infoPanelFactory.SetValue(MarginProperty, new Thickness(8));

        var requestIdTextBlockFactory = new FrameworkElementFactory(typeof(WpfTextBlock));
        requestIdTextBlockFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("RequestId"));
        requestIdTextBlockFactory.SetValue(System.Windows.Controls.TextBlock.PaddingProperty, new Thickness(4));
        requestIdTextBlockFactory.SetValue(System.Windows.Controls.TextBlock.FontWeightProperty, System.Windows.FontWeights.Bold);
        // Works only when the text block's data context is a RequestLog. It copies that entry's
        // RequestId and shows a completed message.
        requestIdTextBlockFactory.AddHandler(UIElement.MouseLeftButtonUpEvent, new System.Windows.Input.MouseButtonEventHandler((s, e) =>
        {
            if (s is WpfTextBlock tb && tb.DataContext is RequestLog requestLog)
            {
                Clipboard.SetText(requestLog.RequestId);
                InfoMessagesManager.AddCompleted("RequestLogPageView_RequestIdCopied.Title", "RequestLogPageView_RequestIdCopied.Text");
            }
        }));

        var typeTextBlockFactory = new FrameworkElementFactory(typeof(WpfTextBlock));
        // The converter parameter is the localized prefix plus one space; a null prefix leaves
        // only the space, because C# concatenation treats null as empty.
        typeTextBlockFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("Type")
        {
            Converter = new StringAddConverter(),
            ConverterParameter = typePrefix + " "
        });
        typeTextBlockFactory.SetValue(System.Windows.Controls.TextBlock.PaddingProperty, new Thickness(3));
        typeTextBlockFactory.SetValue(System.Windows.Controls.TextBlock.FontStyleProperty, System.Windows.FontStyles.Oblique);

        var dateTextBlockFactory = new FrameworkElementFactory(typeof(WpfTextBlock));
        dateTextBlockFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("Date"));
        dateTextBlockFactory.SetValue(System.Windows.Controls.TextBlock.PaddingProperty, new Thickness(3, 0, 0, 3));

        var buttonsPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
        buttonsPanelFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        buttonsPanelFactory.SetValue(MarginProperty, new Thickness(0, 6, 0, 0));

        var requestButtonFactory = new FrameworkElementFactory(typeof(WpfButton));
        requestButtonFactory.SetValue(WpfButton.ContentProperty, requestButton);
        requestButtonFactory.SetValue(MarginProperty, new Thickness(0, 0, 10, 0));
        // Opens a modal dialog with the entry's Request; ShowDialog blocks until the dialog
        // closes.
        requestButtonFactory.AddHandler(System.Windows.Controls.Button.ClickEvent, new RoutedEventHandler((s, e) =>
        {
            if (s is WpfButton wpfButton && wpfButton.DataContext is RequestLog requestLog)
            {
                var messageBox = new RequestLogMessageBox(requestLog.Request);
                messageBox.ShowDialog();
            }
        }));

        var responseButtonFactory = new FrameworkElementFactory(typeof(WpfButton));
        responseButtonFactory.SetValue(WpfButton.ContentProperty, responseButton);
        // Same as the request button, but passes the entry's Response.
        responseButtonFactory.AddHandler(System.Windows.Controls.Button.ClickEvent, new RoutedEventHandler((s, e) =>
        {
            if (s is WpfButton wpfButton && wpfButton.DataContext is RequestLog requestLog)
            {
                var messageBox = new RequestLogMessageBox(requestLog.Response);
                messageBox.ShowDialog();
            }
        }));

        buttonsPanelFactory.AppendChild(requestButtonFactory);
        buttonsPanelFactory.AppendChild(responseButtonFactory);

        infoPanelFactory.AppendChild(requestIdTextBlockFactory);
        infoPanelFactory.AppendChild(typeTextBlockFactory);
        infoPanelFactory.AppendChild(dateTextBlockFactory);
        infoPanelFactory.AppendChild(buttonsPanelFactory);

        gridFactory.AppendChild(iconsStackFactory);
        gridFactory.AppendChild(infoPanelFactory);

        // The column indexes rely on the two columns added by the grid's Loaded handler: icons in
        // column 0 and details in column 1.
        iconsStackFactory.SetValue(Grid.ColumnProperty, 0);

        infoPanelFactory.SetValue(Grid.ColumnProperty, 1);

        borderFactory.AppendChild(gridFactory);

        // The border is the root of each card; its one-pixel bottom edge separates the entries.
        dataTemplate.VisualTree = borderFactory;

        itemsControl.ItemTemplate = dataTemplate;
        // Vertical scrolling lets the list grow past the window height while the export button
        // stays in row 0.
        var scrollViewer = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = itemsControl
        };
        grid.Children.Add(scrollViewer);
        Grid.SetRow(scrollViewer, 1);

        Content = grid;
    }

    /// <summary>
    /// Reads the repository fresh at click time. Null or empty shows a warning and opens no dialog,
    /// a cancelled dialog does nothing, and any exception while building or writing shows the error
    /// message.
    /// </summary>
    private void ExportButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var all = RequestLogsRepository.Instance.Get();
            if (all == null || all.Count == 0)
            {
                InfoMessagesManager.AddWarning("RequestLogPageView_ExportEmpty.Title", "RequestLogPageView_ExportEmpty.Text");
                return;
            }

            // The default name comes from BuildFileName. With AddExtension, a name typed without
            // an extension gets .txt.
            var dlg = new Microsoft.Win32.SaveFileDialog
            {
                Title = MessagesRepository.Instance.Get("RequestLogPageView_ExportDialogTitle") ?? "Export Request Logs",
                Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*",
                FileName = RequestLogsExportUtils.BuildFileName(),
                AddExtension = true,
                DefaultExt = ".txt"
            };

            var ok = dlg.ShowDialog();
            if (ok == true)
            {
                // The text is built from a list copy of the entries read above.
                var content = RequestLogsExportUtils.BuildTextContent(all.ToList());
                // WriteAllText replaces any existing file at the chosen path.
                System.IO.File.WriteAllText(dlg.FileName, content);
                InfoMessagesManager.AddCompleted("RequestLogPageView_ExportSuccess.Title", "RequestLogPageView_ExportSuccess.Text");
            }
        }
        catch (System.Exception)
        {
            InfoMessagesManager.AddError("RequestLogPageView_ExportError.Title", "RequestLogPageView_ExportError.Text");
        }
    }

    /// <summary>
    /// Clearing first keeps a panel that loads again from stacking duplicate icons. With neither
    /// flag set, one green check is shown.
    /// </summary>
    private void IconsPanel_Loaded(object sender, RoutedEventArgs e)
    {
        if (sender is StackPanel iconsStackPanel &&
            iconsStackPanel.DataContext is RequestLog requestLog &&
            requestLog != null)
        {
            iconsStackPanel.Children.Clear();

            bool hasErrors = requestLog.HasErrors;
            bool hasWarnings = requestLog.HasWarnings;

            if (!hasErrors && !hasWarnings)
            {
                var iconOk = new SymbolIcon(SymbolRegular.CheckmarkCircle24, 24)
                {
                    Foreground = Brushes.LimeGreen
                };

                iconsStackPanel.Children.Add(iconOk);
            }
            else
            {
                // When both flags are set, both icons appear, warning first and error second.
                if (hasWarnings)
                {
                    var iconWarning = new SymbolIcon(SymbolRegular.CircleHalfFill24, 24)
                    {
                        Foreground = Brushes.Gold
                    };
                    iconsStackPanel.Children.Add(iconWarning);
                }

                if (hasErrors)
                {
                    var iconError = new SymbolIcon(SymbolRegular.ErrorCircle24, 24)
                    {
                        Foreground = Brushes.IndianRed
                    };
                    iconsStackPanel.Children.Add(iconError);
                }
            }
        }
    }
}
