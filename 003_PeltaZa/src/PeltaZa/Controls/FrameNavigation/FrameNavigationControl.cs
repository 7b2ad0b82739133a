using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.Global;
using PeltaZa.Controls.HelpPanelControl;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Handlers.Fonts;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationControllerPages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Navigation.NavigationUri;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Navigation;
using Wpf.Ui.Controls;
using BreadCrumBarType = Wpf.Ui.Controls.BreadcrumbBar;
using NavigatingCancelEventArgs = System.Windows.Navigation.NavigatingCancelEventArgs;

namespace PeltaZa.Controls.FrameNavigation;

/// <summary>
/// Navigation frame of the application
/// </summary>
internal class FrameNavigationControl : UserControl
{
    private WaiterBlockerPanelControl _waiterOverlay;

    private BreadCrumBarType _breadcrumbBar = new BreadCrumBarType();
    private readonly Frame _frame = new Frame();

    public Page _currentPage;

    public FrameBreadcrumbModel frameBreadcrumbModel = new FrameBreadcrumbModel();

    public FrameNavigationControl()
    {
        CreateFrameNavigation();

        // подписка на Unloaded для отвязки обработчиков
        Unloaded += OnUnloaded;
    }

    private void CreateFrameNavigation()
    {
        Grid mainLayout = new Grid();
        mainLayout.ColumnDefinitions.Add(new ColumnDefinition());
        mainLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40, GridUnitType.Pixel) });
        mainLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        // Связь модели и view
        DataContext = frameBreadcrumbModel;

        // Привязка данных для _breadcrumbBar
        _breadcrumbBar.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("NavigatedTitles"));

        // Создание шаблона для _breadcrumbBar
        FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(Wpf.Ui.Controls.TextBlock));
        textBlockFactory.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        textBlockFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("Title"));

        DataTemplate itemTemplate = new DataTemplate { VisualTree = textBlockFactory };

        // Присваивание шаблона _breadcrumbBar
        _breadcrumbBar.ItemTemplate = itemTemplate;
        _breadcrumbBar.FontFamily = FontsController.MainAppFont;
        _breadcrumbBar.VerticalAlignment = VerticalAlignment.Top;

        // Обработка нажатия на _breadcrumbBar
        _breadcrumbBar.ItemClicked += BreadcrumbBar_ItemClicked;

        _breadcrumbBar.Margin = new Thickness(15, 15, 0, 0);

        mainLayout.Children.Add(_breadcrumbBar);
        Grid.SetRow(_breadcrumbBar, 0);

        _frame.Navigating += _frame_Navigating;
        // Включаем Journal
        _frame.JournalOwnership = JournalOwnership.OwnsJournal;

        _frame.VerticalAlignment = VerticalAlignment.Stretch;
        _frame.HorizontalAlignment = HorizontalAlignment.Stretch;

        mainLayout.Children.Add(_frame);
        Grid.SetRow(_frame, 1);

        // Create an overlay WaiterBlockerPanel inside the frame area.
        // This keeps the panel local to the navigation frame (not full-window).
        _waiterOverlay = new WaiterBlockerPanelControl();
        _waiterOverlay.Visibility = Visibility.Collapsed;

        // Ensure it overlays the frame region (so the blocker will cover content/breadcrumb)
        mainLayout.Children.Add(_waiterOverlay);
        Grid.SetRow(_waiterOverlay, 0);
        Grid.SetColumn(_waiterOverlay, 0);
        // Spanning both rows lets the overlay cover the breadcrumb as well as the frame.
        Grid.SetRowSpan(_waiterOverlay, 2);
        Grid.SetColumnSpan(_waiterOverlay, 1);

        // Put overlay on top of all child elements
        Panel.SetZIndex(_waiterOverlay, 9999);

        // Initialize the global waiter panel controller with this overlay
        try
        {
            // The global controller drives this overlay. Construction continues even if Init
            // throws.
            GlobalWaiterPanelController.Init(_waiterOverlay);
        }
        catch
        {
            // guard to avoid failing UI construction
        }

        Content = mainLayout;
    }

    private void _frame_Navigating(object sender, NavigatingCancelEventArgs e)
    {
        // Only journal back navigation is cancelled. NavigateBack instead rebuilds the route and
        // navigates forward to the cached page.
        if (e.NavigationMode == NavigationMode.Back)
        {
            // Блокируем переход назад по журналу Frame, т.к. навигация управляется извне
            e.Cancel = true;
        }
    }

    private void BreadcrumbBar_ItemClicked(BreadCrumBarType sender, BreadcrumbBarItemClickedEventArgs args)
    {
        if (args.Item is NavigationRouteItem navigationRouteItem)
        {
            if (IsAcceptsNavigate(navigationRouteItem.RoutePath))
            {
                // Truncates the trail at the clicked item. For example, A>B>C>D with B clicked
                // gives A>B.
                List<NavigationRouteItem> navigationRouteItems = frameBreadcrumbModel.NavigatedTitles.TakeWhile(item => item != navigationRouteItem).ToList();

                navigationRouteItems.Add(navigationRouteItem);

                GlobalNavigationManager.Navigate(NavigationUriManager.ParseUriFromHistoryItems(navigationRouteItems), null); // Delete all pages after click on one item
                HistoryManager.RemoveAllAfterPage(GetCurrentHistory());
            }
        }
    }

    /// <summary>
    /// Get current history state of Frame control
    /// </summary>
    public string GetCurrentHistory()
    {
        return NavigationUriManager.ParseUriFromHistoryItems(frameBreadcrumbModel.NavigatedTitles.ToList());
    }

    /// <summary>
    /// Navigates by url
    /// </summary>
    /// <remarks>
    /// Clears <see cref="frameBreadcrumbModel"/> and fills it with the navigated route items.
    /// </remarks>
    /// <param name="navigationRouteItems">List of navigation rout items</param>
    /// <param name="args">List of new page argument to add to last page</param>
    public void Navigate(List<NavigationRouteItem> navigationRouteItems, List<KeyValuePair<string, object>>? args)
    {
        HelpPanelControlView.SetBasicHelpText();

        if (navigationRouteItems == null)
        {
            NavigationUriErrorPage errorPage = new NavigationUriErrorPage();
            NavigateToPage(errorPage);
        }
        else
        {
            // If we get new argument - add it to paged
            if (args != null)
            {
                // Extra arguments go to the last route item only. Last throws on an empty list.
                navigationRouteItems.Last().Args.AddRange(args);
            }

            // Go thought the parts
            foreach (var navigationRouteItem in navigationRouteItems)
            {
                Page? initPage;

                // Pages are cached by route path, and a cached page is reused with its state
                // rather than rebuilt.
                if (!HistoryManager.IsTimedStorageContainsPath(navigationRouteItem.RoutePath))
                {
                    // Create new page and add to storage
                    initPage = navigationRouteItem.CreatePage(navigationRouteItem.Args);
                    HistoryManager.AddPageToStorage(navigationRouteItem.RoutePath, initPage);
                }
                else
                {
                    // Get page from storage
                    initPage = HistoryManager.TimedStorage[navigationRouteItem.RoutePath].Key;

                    // Переактивируем старую страницу новым NavigationRouteItem
                    navigationRouteItem.ReactivatePageWithAnotherNavigationRouteItem(initPage);

                    // Дополнительно вызываем NavigatedBack, если навигация пришла на последнюю страницу
                    if (navigationRouteItem == navigationRouteItems.Last())
                    {
                        (initPage as INavigationPage).NavigatedBack();
                    }
                }

                _currentPage = initPage;

                // Each route item is navigated to in turn, so the frame and _currentPage end on
                // the last item's page. The breadcrumb is rebuilt from the full list on every
                // pass.
                NavigateToPage(initPage);
                CreateBreadcrumb(navigationRouteItems);
            }
        }

        ThemeModeController.SetThemeMode(ThemeModeController.CurrentTheme); // Make sure that the second opened page will have the right theme
    }

    public void NavigateBack(List<KeyValuePair<string, object>>? args = null)
    {
        List<NavigationRouteItem> navigationRouteItems = frameBreadcrumbModel.NavigatedTitles.ToList();

        // Needs at least two breadcrumb items. [^2] is the previous page and throws with fewer.
        if (IsAcceptsNavigate(navigationRouteItems[^2].RoutePath))
        {
            navigationRouteItems.Remove(frameBreadcrumbModel.NavigatedTitles.Last());

            Navigate(navigationRouteItems, args);

            // Runs after Navigate has rebuilt the breadcrumb, so history is trimmed after the new
            // current page.
            HistoryManager.RemoveAllAfterPage(GetCurrentHistory()); // Delete all pages after current
        }
    }

    private void CreateBreadcrumb(List<NavigationRouteItem> navigationRouteItems)
    {
        frameBreadcrumbModel.NavigatedTitles.Clear();
        frameBreadcrumbModel.NavigatedTitles.AddRange(navigationRouteItems);
    }

    private void NavigateToPage(Page page)
    {
        _frame.Navigate(page);
    }

    /// <summary>
    /// The current page may veto leaving. A null page, a page that is not INavigationPage, or a
    /// throwing NavigatingAway all count as allowed.
    /// </summary>
    public bool IsAcceptsNavigate(string destinationRoute)
    {
        try
        {
            return (_currentPage as INavigationPage).NavigatingAway(destinationRoute);
        }
        catch
        {
            return true;
        }
    }

    /// <summary>
    /// Отвязка обработчиков при выгрузке контрола
    /// </summary>
    private void OnUnloaded(object? sender, RoutedEventArgs e)
    {
        try
        {
            // Отписываем события breadcrumb
            if (_breadcrumbBar is not null)
            {
                _breadcrumbBar.ItemClicked -= BreadcrumbBar_ItemClicked;
            }
        }
        catch { }

        try
        {
            // Отписываем события frame
            if (_frame is not null)
            {
                _frame.Navigating -= _frame_Navigating;
            }
        }
        catch { }

        try
        {
            // The constructor alone attaches these handlers, so a reloaded control stays without
            // them.
            Unloaded -= OnUnloaded;
        }
        catch { }
    }

    // Модель для хлебных крошек
    internal class FrameBreadcrumbModel : System.ComponentModel.INotifyPropertyChanged
    {
        public System.Collections.ObjectModel.ObservableCollection<NavigationRouteItem> NavigatedTitles { get; }
                                      = new System.Collections.ObjectModel.ObservableCollection<NavigationRouteItem>();

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = (_, _) => { };

        public FrameBreadcrumbModel()
        {
            // Every collection change is re-raised as a property change of NavigatedTitles.
            NavigatedTitles.CollectionChanged += (s, e) =>
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(NavigatedTitles)));
            };
        }
    }
}
