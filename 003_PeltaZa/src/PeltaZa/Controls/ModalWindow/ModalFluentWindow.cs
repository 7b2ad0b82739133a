/*
 * Hosts a Page's content in a fixed 400 by 500, always-on-top fluent window laid out in three
 * rows: a 30-pixel title bar, a collapsible help card and the page content. The help card shows
 * Markdown. Hovering any logical child of the page whose Tag is an ElementTagDataModel replaces
 * that Markdown with the element's help text from the messages repository. The title bar's help
 * button toggles the help row between hidden and its star height, and the card background follows
 * the theme. The scanner hook is notified at construction and again when Closed fires.
 */
using PeltaZa.BL.Enums;
using PeltaZa.Controls.Common;
using PeltaZa.Converters;
using PeltaZa.Handlers.Fonts;
using PeltaZa.Handlers.Themes;
using PeltaZa.UxUtils;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Controls;
using Wpf.Ui.Markdown.Controls;

namespace PeltaZa.Controls.ModalWindow
{
    internal class ModalFluentWindow : FluentWindow
    {
        private readonly Grid _mainGrid;
        private Wpf.Ui.Controls.TextBlock? _titleBlock;
        /// <summary>
        /// Star weight of the help row when it is shown. Against the 5-star content row, it gives
        /// the help card 2 of every 7 parts of the height left after the 30-pixel top row.
        /// </summary>
        private int _helpTabSize = 2;
        private RowDefinition _helpTabRow;
        private Frame _pageFrame;
        private Page _mainContentPage;
        private MarkdownViewer _helpTextViewer;
        private Border _cardBorder;

        /// <summary>
        /// Needs CreateWindowTitle to have run, which the constructor does, or _titleBlock is still
        /// null.
        /// </summary>
        public void SetTitle(string title)
        {
            _titleBlock.Text = title;
        }
        private void CreateWindowTitle()
        {
            var panel = new StackPanel
            {
                Orientation = Orientation.Horizontal
            };

            _titleBlock = new Wpf.Ui.Controls.TextBlock
            {
                Text = "Default Title",
                FontSize = 15,
                Padding = new Thickness(15, 15, 0, 0),
                FontFamily = FontsController.MainAppFont,
                FontWeight = FontWeights.Bold,
            };

            panel.Children.Add(_titleBlock);
            _mainGrid.Children.Add(panel);

            // Spanning all three rows lets the title text, padded 15 pixels from the top-left, sit
            // over the title bar row without taking a row of its own.
            Grid.SetRowSpan(panel, 3);
        }

        private void CreateHelpBar()
        {
            _cardBorder = new Border
            {
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Background = new SolidColorBrush(Color.FromArgb(255, 43, 43, 43)),
                Margin = new Thickness(5, 10, 5, 5),
                CornerRadius = new CornerRadius(5)
            };
          

            var innerGrid = new Grid();
            innerGrid.ColumnDefinitions.Add(new ColumnDefinition());
            innerGrid.RowDefinitions.Add(new RowDefinition());

            _helpTextViewer = new MarkdownViewer();
            _helpTextViewer.Markdown =
@"# Мой проект

Простой пример использования **WPF** и **C#**.

## Возможности

- Окна с фиксированным размером  
- Модальные окна (`ShowDialog`)
- Центрирование окон
- Использование `Page` внутри `Grid`

## Пример кода

```csharp
var window = new Window();
window.Width = 400;
window.Height = 300;
window.ResizeMode = ResizeMode.NoResize;
window.ShowDialog();";

            // Applying the current theme at once makes the card background correct before the
            // first theme change is raised.
            ThemeModeController.ThemeChangeEvent += ThemeModeController_ThemeChangeEvent;
            ThemeModeController_ThemeChangeEvent(this, ThemeModeController.CurrentTheme);

            innerGrid.Children.Add(_helpTextViewer);
            Grid.SetColumn(_helpTextViewer, 0);
            Grid.SetRow(_helpTextViewer, 0);

            _cardBorder.Child = innerGrid;

            _mainGrid.Children.Add(_cardBorder);
            Grid.SetColumn(_cardBorder, 0);
            Grid.SetRow(_cardBorder, 1);
        }

        /// <summary>
        /// The dark theme gets a dark gray card, and every other theme a near-white one.
        /// </summary>
        private void ThemeModeController_ThemeChangeEvent(object? sender, EnumTheme e)
        {
            if(e == EnumTheme.Dark)
            {
                _cardBorder.Background = new SolidColorBrush(Color.FromArgb(255, 43, 43, 43));
            }else
            {
                _cardBorder.Background = new SolidColorBrush(Color.FromArgb(255, 254, 254, 254));
            }
        }

        /// <summary>
        /// A ScrollViewer is returned as is, to avoid nesting scroll viewers; anything else, null
        /// included, is placed inside a new one with automatic vertical scrolling.
        /// </summary>
        private static UIElement WrapWithScrollIfNeeded(UIElement? content)
        {
            if (content is ScrollViewer) return content;

            var scroll = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = content
            };

            return scroll;
        }


        /// <summary>
        /// The Frame shows the page's Content rather than the Page itself, placed in row 2, and
        /// help hover handlers are attached to every logical child of the page.
        /// </summary>
        private void CreateMainContentTab()
        {
            // Можно принудительно сделать дочерним скролл элементом
            _pageFrame = new Frame
            {
                Content = WrapWithScrollIfNeeded(_mainContentPage.Content as UIElement),
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            _mainGrid.Children.Add(_pageFrame);

            foreach (FrameworkElement child in _mainContentPage.GetAllLogicalChildren())
            {
                ElementHelpInit(child);
            }

            Grid.SetColumn(_pageFrame, 0);
            Grid.SetRow(_pageFrame, 2);
        }

        private void ElementHelpInit(FrameworkElement child)
        {
            if (child.Tag is ElementTagDataModel tagData)
            {
                child.MouseEnter += (s, e) =>
                {
                    // The text is fetched on every mouse enter by the tag's HelpMessageKey, so the
                    // help shown reflects the repository's value at that moment.
                    var text = BL.Repository.MessagesRepository.Instance.Get(tagData.HelpMessageKey);
                    _helpTextViewer.Markdown = text;
                };
            }
        }
        /// <summary>
        /// Must run before the other builders, since they place children by row index and
        /// TitleBar_HelpClicked resizes the _helpTabRow created here.
        /// </summary>
        private void SetRowsAndColumns()
        {
            var spaceRow = new RowDefinition
            {
                Height = new GridLength(30, GridUnitType.Pixel)
            };
            _helpTabRow = new RowDefinition
            {
                Height = new GridLength(this._helpTabSize, GridUnitType.Star)
            };
            var contendRow = new RowDefinition
            {
                Height = new GridLength(5, GridUnitType.Star)
            };

            _mainGrid.RowDefinitions.Add(spaceRow);
            _mainGrid.RowDefinitions.Add(_helpTabRow);
            _mainGrid.RowDefinitions.Add(contendRow);

            var col = new ColumnDefinition
            {
                Width = new GridLength(4, GridUnitType.Star)
            };

            _mainGrid.ColumnDefinitions.Add(col);
        }

        private void CreateTitleBar()
        {
            var titleBar = new TitleBar();
            titleBar.ShowHelp = true;
            titleBar.HelpClicked += TitleBar_HelpClicked;

            _mainGrid.Children.Add(titleBar);
            Grid.SetColumn(titleBar, 0);
            Grid.SetRow(titleBar, 0);
        }

        private void TitleBar_HelpClicked(TitleBar sender, RoutedEventArgs args)
        {
            // Only Value is compared, so a zero height in any unit counts as hidden; showing
            // restores the star height from _helpTabSize.
            if(_helpTabRow.Height.Value != 0)
            {
                _helpTabRow.Height = new GridLength(0, GridUnitType.Pixel);
            }
            else
            {
                _helpTabRow.Height = new GridLength(_helpTabSize, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Sets the owner and centers the window over it; the caller still has to show the window.
        /// </summary>
        public static ModalFluentWindow CreateFluentWindow(Page page, Window owner)
        {
            var window = new ModalFluentWindow(page)
            {
                Owner = owner,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            return window;
        }

        public ModalFluentWindow(Page mainContentPage)
        {
            // Базовые настройки окна
            Width = 400;
            Height = 500;
            ResizeMode = ResizeMode.NoResize;
            WindowStyle = WindowStyle.SingleBorderWindow;
            Topmost = true;

            this._mainContentPage = mainContentPage;
            this._mainGrid = new Grid();

            SetRowsAndColumns();
            CreateTitleBar();
            CreateWindowTitle();
            CreateHelpBar();
            CreateHelpBar();
            CreateMainContentTab();

            Content = _mainGrid;

            // Блокируем сканер штрихкодов на время отображения модального окна
            try
            {
                // ModalOpened runs when the window is constructed, not when it is shown, and
                // ModalClosed runs only from Closed. A window should therefore be created only
                // when it is about to be shown and closed.
                PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalOpened();
            }
            catch
            {
            }
            this.Closed += (s, e) =>
            {
                try
                {
                    PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalClosed();
                }
                catch
                {
                }
            };
        }
    }
}
