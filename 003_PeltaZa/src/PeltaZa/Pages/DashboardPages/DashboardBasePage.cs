/*
 * Turns a subclass's panel map into a scrollable column of group boxes, one per map entry, each
 * holding a wrapping row of 320×70 cards. Subclasses fill NavigationPanelsUris (title to route
 * URIs) and optionally ExtraCards (same title to prebuilt cards) in their constructor, then call
 * Init, which reads both maps and replaces the page Content. Route cards take their text and icon
 * from NavigationUriManager and navigate through GlobalNavigationManager on click. An empty title
 * gives a group with no caption, frame or padding.
 */
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Navigation.NavigationUri;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.DashboardPages
{
    internal class DashboardBasePage : Page
    {
        protected WrapPanel _wrapPanel;
        /// <summary>
        /// Keys serve as header titles and also as the lookup keys into ExtraCards.
        /// </summary>
        protected Dictionary<string, List<string>> NavigationPanelsUris = [];
        protected Dictionary<string, List<CardAction>> ExtraCards = [];

        /// <summary>
        /// The click handler navigates with the captured URI string, not with anything stored on
        /// the card.
        /// </summary>
        private CardAction CreateCardButton(string navigationUri)
        {
            var result = new CardAction();
            var navigationItem = NavigationUriManager.GetRouteItemByUri(navigationUri);

            result.Click += (object sender, RoutedEventArgs _) =>
            {
                GlobalNavigationManager.Navigate(navigationUri);
            };

            result.Tag = navigationUri;
            result.Content = navigationItem.Title;
            result.Margin = new Thickness(5);
            result.Width = 320;
            result.Height = 70;
            result.HorizontalAlignment = HorizontalAlignment.Left;
            result.Icon = navigationItem.Icon;
            result.Tag = navigationItem.Tag;

            return result;
        }

        /// <summary>
        /// Calling Init again rebuilds the whole tree from the current maps.
        /// </summary>
        protected void Init()
        {
            var rootStackPanel = new StackPanel()
            {
                Orientation = Orientation.Vertical,
                Margin = new Thickness(5)
            };

            foreach (var pair in NavigationPanelsUris)
            {
                var headerTitle = pair.Key;
                var hasHeader = !string.IsNullOrWhiteSpace(headerTitle);
                // The title is looked up again, falling back to itself when the lookup returns
                // null, and padded with a space on each side: a title "Sales" with no entry shows
                // as " Sales ". A whitespace-only title gets blank text here, yet still the framed
                // layout below, which tests IsNullOrEmpty.
                var headerButtonContent = " " + (hasHeader ? MessagesRepository.Instance.Get(headerTitle) ?? headerTitle : string.Empty) + " ";
                var navigationUris = pair.Value;

                var navigationButtonsPanel = new WrapPanel()
                {
                    Orientation = Orientation.Horizontal
                };

                foreach (var navigationUri in navigationUris)
                {
                    var button = CreateCardButton(navigationUri);
                    navigationButtonsPanel.Children.Add(button);
                }

                // Extra cards follow the route cards, and only when their key matches this panel's
                // key.
                if (ExtraCards.TryGetValue(pair.Key, out var extraList))
                {
                    foreach (var extraButton in extraList)
                    {
                        navigationButtonsPanel.Children.Add(extraButton);
                    }
                }

                // ===== Custom Template =====
                var template = new ControlTemplate(typeof(GroupBox));

                var grid = new FrameworkElementFactory(typeof(Grid));

                var row0 = new FrameworkElementFactory(typeof(RowDefinition));

                if (string.IsNullOrEmpty(pair.Key))
                {
                    // HIDDEN when no header key
                    row0.SetValue(RowDefinition.HeightProperty, new GridLength(0, GridUnitType.Pixel));
                }
                else
                {
                    // AUTO SIZE
                    row0.SetValue(RowDefinition.HeightProperty, new GridLength(0, GridUnitType.Auto));
                }

                var row1 = new FrameworkElementFactory(typeof(RowDefinition));
                row1.SetValue(RowDefinition.HeightProperty, new GridLength(1, GridUnitType.Star));

                // A titled group gets an Auto-height header row. An untitled one gets a zero-pixel
                // row, so the content fills the grid.
                var headerHeight = string.IsNullOrEmpty(pair.Key) ? new GridLength(0, GridUnitType.Pixel) : new GridLength(0, GridUnitType.Auto);
                // The Count check keeps the rows from being added twice when Loaded fires again
                // after the grid re-enters the visual tree.
                grid.AddHandler(LoadedEvent, new RoutedEventHandler((s, e) =>
                {
                    if (s is Grid g && g.RowDefinitions.Count == 0)
                    {
                        g.RowDefinitions.Add(new RowDefinition { Height = headerHeight });
                        g.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                    }
                }));

                // HEADER Label
                var header = new FrameworkElementFactory(typeof(Label));

                if (string.IsNullOrEmpty(pair.Key))
                {
                    header.SetValue(Control.BackgroundProperty, System.Windows.Media.Brushes.Transparent);
                    header.SetValue(Control.PaddingProperty, new Thickness(6, 0, 6, 0));
                    header.SetValue(MarginProperty, new Thickness(0, 0, 0, 0));
                }
                else
                {
                    header.SetValue(Control.BackgroundProperty, ThemeModeController.GetCurrentThemeBackgroundTertiaryBrush());
                    header.SetValue(Control.PaddingProperty, new Thickness(0));
                    // The -8 bottom margin pulls the label onto the border's top edge, ZIndex 1
                    // draws it above the border, and the tertiary background covers the stroke
                    // behind the text.
                    header.SetValue(MarginProperty, new Thickness(10, 0, 0, -8));
                }

                // Brushes are stored as fixed values when Init runs, so a later theme change
                // leaves these groups unchanged until Init runs again.
                header.SetValue(Control.ForegroundProperty, ThemeModeController.GetCurrentThemeTextBrush());
                header.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Left);
                header.SetValue(VerticalAlignmentProperty, VerticalAlignment.Top);
                header.SetValue(Panel.ZIndexProperty, 1);
                header.SetValue(Grid.RowProperty, 0);

                var headerPresenter = new FrameworkElementFactory(typeof(ContentPresenter));
                // ContentSource "Header" shows the GroupBox's Header, which is the padded title
                // text.
                headerPresenter.SetValue(ContentPresenter.ContentSourceProperty, "Header");
                headerPresenter.SetValue(ContentPresenter.RecognizesAccessKeyProperty, true);

                header.AppendChild(headerPresenter);

                // BORDER around content host
                var border = new FrameworkElementFactory(typeof(Border));
                border.SetValue(Grid.RowProperty, 1);
                border.SetValue(Border.BorderBrushProperty, ThemeModeController.GetCurrentThemeStrokeBrush());

                if (string.IsNullOrEmpty(pair.Key))
                {
                    border.SetValue(Border.BorderThicknessProperty, new Thickness(0));
                    border.SetValue(Border.PaddingProperty, new Thickness(0));
                }
                else
                {
                    border.SetValue(Border.BorderThicknessProperty, new Thickness(1));
                    border.SetValue(Border.PaddingProperty, new Thickness(12));
                }

                border.SetValue(Border.CornerRadiusProperty, new CornerRadius(5));

                // With the default ContentSource this shows the GroupBox's Content, the WrapPanel
                // of cards.
                var contentPresenter = new FrameworkElementFactory(typeof(ContentPresenter));
                contentPresenter.SetValue(ContentPresenter.RecognizesAccessKeyProperty, true);

                border.AppendChild(contentPresenter);

                grid.AppendChild(header);
                grid.AppendChild(border);

                template.VisualTree = grid;

                // ===== FINAL GroupBox =====
                var groupBox = new GroupBox()
                {
                    Header = headerButtonContent,
                    BorderThickness = new Thickness(1),
                    Template = template,
                    Margin = new Thickness(10)
                };

                // Overrides the 10-pixel margin above, so untitled groups sit close to the left
                // edge.
                if (string.IsNullOrEmpty(pair.Key))
                {
                    groupBox.Margin = new Thickness(5, 0, 0, 0);
                }

                groupBox.Content = navigationButtonsPanel;

                rootStackPanel.Children.Add(groupBox);
            }

            // ScrollViewer disables horizontal scrolling by default, so each WrapPanel gets a
            // finite width and wraps its cards instead of growing sideways.
            var scrollViewer = new ScrollViewer()
            {
                Content = rootStackPanel,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };

            Content = scrollViewer;
        }
    }
}
