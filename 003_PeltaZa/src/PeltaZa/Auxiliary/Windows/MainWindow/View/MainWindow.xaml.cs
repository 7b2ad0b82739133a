/*
 * Builds the main shell window in code. It creates a grid with three rows and three columns that
 * holds the title bar, the left navigation, the right help and notifications panel, the sign-in
 * card, the pause banner and a full-window waiter overlay, layered by z-index. The grid is also
 * handed to the alerts manager, and the response-warning callbacks are wired to the info messages.
 * A card reader handler attached at construction sends each scanned value either to a desk page
 * through navigation or to an account search, whose first hit becomes the selected account.
 * Closing the window detaches the handlers it added.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Global;
using PeltaZa.BL.Repository;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.BL.Utils.CardReaderUtils;
using PeltaZa.Converters;
using PeltaZa.Controls;
using PeltaZa.Controls.HelpPanelControl;
using PeltaZa.Controls.MessagesList;
using PeltaZa.Controls.RightMenuPanel;
using PeltaZa.Controls.SignInCard.View;
using PeltaZa.Controls.TarifficationPause;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Handlers.ApplicationLifecycle;
using PeltaZa.Handlers.Resources;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Wpf.Ui.Controls;

namespace PeltaZa.Windows.MainWindow.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : FluentWindow
    {
        /// <summary>
        /// Built on the root grid so alerts appear as its children, and passed to
        /// InfoMessagesManager as its alerts manager.
        /// </summary>
        private readonly AlertsManager _alertsManager;
        /// <summary>
        /// Used as DataContext for both the window and the navigation view, whose menu bindings
        /// resolve against it.
        /// </summary>
        private readonly MainWindowViewModel _viewModel;

        //
        // Left menu control (managed via NavigationViewFactory)
        //
        private Wpf.Ui.Controls.NavigationView _mainNavigationView;

        //
        // Root Grid
        //
        private readonly Grid _mainGrid;

        // Global overlay waiter (covers everything)
        private WaiterBlockerPanelControl _globalWaiterOverlay;

        //
        // Auxiliary columns
        //
        private ColumnDefinition _rightColumn;
        /// <summary>
        /// Created in SetRowsAndColumns and passed with _rightColumn to the right menu panel, so
        /// CreateGrid must run before CreateRightMenu.
        /// </summary>
        private GridSplitter _gridSplitter;


        public MainWindow()
        {
            FileUtils.SetCurrentDirectory();

            InitializeComponent();

            _viewModel = new MainWindowViewModel();
            DataContext = _viewModel;

            // Subscribed before CreateNavigationView adds its own Loaded lambda, so the view
            // model's handler runs first when the window loads.
            Loaded += _viewModel.MainWindow_Loaded;
            Closed += MainWindow_Closed;

            //
            // Root grid
            //
            _mainGrid = new Grid();

            //
            // Initializes grid and its columns/rows
            //
            CreateGrid();

            //
            // Initializes card with login worker fields
            //
            CreateSignCard();

            //
            // Initializes right menu
            //
            CreateRightMenu();

            // Create global overlay hosted in main grid so waiter panel covers all UI
            try
            {
                _globalWaiterOverlay = new WaiterBlockerPanelControl();
                // Starts collapsed so it does not block the UI until it is shown.
                _globalWaiterOverlay.Visibility = Visibility.Collapsed;
                _mainGrid.Children.Add(_globalWaiterOverlay);
                Grid.SetRow(_globalWaiterOverlay, 0);
                Grid.SetColumn(_globalWaiterOverlay, 0);
                // Grid clamps a span larger than its definitions to the rows and columns that
                // exist, so the overlay covers all three rows and columns. Z-index 99999 keeps it
                // above the sign-in card (10), the banner (5) and the right menu (0).
                Grid.SetRowSpan(_globalWaiterOverlay, int.MaxValue);
                Grid.SetColumnSpan(_globalWaiterOverlay, int.MaxValue);
                Panel.SetZIndex(_globalWaiterOverlay, 99999);

                // Initialize controller and register overlay instance
                PeltaZa.BL.Global.GlobalWaiterPanelController.Init(_globalWaiterOverlay);
            }
            catch { }

            

            //
            // Manages all notifications in the app
            //
            _alertsManager = new AlertsManager(_mainGrid);

            //
            // Link InfoMessagesManager with AlertsManager
            //
            InfoMessagesManager.InitAlertsManager(_alertsManager);

            //
            // Manages notifications from services and repository
            //
            UxWarningsManagerConnector.Init(
                InfoMessagesManager.AddUxResponseWarning,
                InfoMessagesManager.AddUxResponseError,
                InfoMessagesManager.AddCompleted,
                UnAuthenticate
            );

            Content = _mainGrid;

            // Try early init of card reader hook in MainWindow
            TryInitGlobalCardReaderHook();
        }


        /// <summary>
        /// Removes this handler before adding it again, so a repeated call does not attach it
        /// twice. Subscribing after RemoveListeners means that call cannot remove the new
        /// subscription. Any exception is swallowed, which leaves the window without the global
        /// hook.
        /// </summary>
        private void TryInitGlobalCardReaderHook()
        {
            try
            {
                CardReader.StartListen();
                CardReader.CardDataReceived -= GlobalCardReaderHandler;
                CardReader.RemoveListeners();
                CardReader.CardDataReceived += GlobalCardReaderHandler;
            }
            catch { }
        }

        /// <summary>
        /// Acts only when the value is non-blank, no window or screen has hooked the reader, and
        /// BeginProcessing succeeds. Once it succeeds, EndProcessing in finally runs even if
        /// navigation or the search throws. Because the method is async void, every failure is
        /// swallowed here.
        /// </summary>
        private async void GlobalCardReaderHandler(string data)
        {
            if (string.IsNullOrWhiteSpace(data)) return;
            if (CardReader.IsHookedByWindow || CardReader.IsHookedByScreen) return;
            if (!CardReader.BeginProcessing()) return;

            try
            {
                var pattern = data.Trim();

                // Falls back to CashDesk when no card reader settings exist; for example, null
                // CardReader settings send scans to the cash desk view.
                var target = PeltaZa.BL.Common.LocalSettings.DeviceSettingsManager.CardReader?.CardReaderTarget ?? BL.Common.LocalSettings.EnumCardReaderTarget.CashDesk;
                switch (target)
                {
                    case BL.Common.LocalSettings.EnumCardReaderTarget.None: break;
                    case BL.Common.LocalSettings.EnumCardReaderTarget.CashDesk:
                        Navigation.NavigationManagement.CardScanNavigateHelper.Set(pattern);
                        // Invoke runs navigation on the UI thread, whichever thread raised the
                        // scan event, and waits for it to finish.
                        Application.Current?.Dispatcher?.Invoke(() => Navigation.NavigationManagement.GlobalNavigationManager.Navigate("/cashdeskview"));
                        break;
                    case BL.Common.LocalSettings.EnumCardReaderTarget.RentDesk:
                        Navigation.NavigationManagement.CardScanNavigateHelper.Set(pattern);
                        Application.Current?.Dispatcher?.Invoke(() => Navigation.NavigationManagement.GlobalNavigationManager.Navigate("/rentdeskview"));
                        break;
                    case BL.Common.LocalSettings.EnumCardReaderTarget.AccountsDesk:
                        // Awaited so that EndProcessing in finally runs only after the search has
                        // finished; search errors are swallowed.
                        try { await SearchAndStoreAccountAsync(pattern).ConfigureAwait(false); } catch { }
                        break;
                    default: break;
                }
            }
            catch { }
            finally { CardReader.EndProcessing(); }
        }

        /// <summary>
        /// Patterns shorter than three characters are ignored, so "12" sends no request. Without a
        /// service provider the search is skipped silently.
        /// </summary>
        private async Task SearchAndStoreAccountAsync(string pattern)
        {
            if (string.IsNullOrWhiteSpace(pattern) || pattern.Length < 3) return;

            try
            {
                var provider = ServiceProviderSingleton.Instance?.ServiceProvider;
                if (provider == null) return;

                var sender = provider.GetRequiredService<SearchRequestsSender>();

                // Each filter tests Identifier for equality with the scanned pattern, the filters
                // are joined by Or, and the group is wrapped in an outer group for the request.
                var filterGroup = new UxFilterGroup
                {
                    JoinOperator = EnumJoinOperator.Or,
                    Filters = new List<UxFilter>
                    {
                        new UxFieldFilter(EnumField.Identifier, EnumOperator.Equal, pattern),
                        new UxFieldFilter(EnumField.Identifier, EnumOperator.Equal, pattern),
                        new UxFieldFilter(EnumField.Identifier, EnumOperator.Equal, pattern),
                        new UxFieldFilter(EnumField.Identifier, EnumOperator.Equal, pattern),
                    }
                };

                // Asks for page 1 with a page size of 1, sorted by Identifier descending, so at
                // most one match comes back.
                var request = new UxSearchRequest
                {
                    IsLiteSearch = false,
                    Type = EnumSearchType.Accounts,
                    SearchCriteria = new UxSearchCriteria
                    {
                        Filter = new UxFilterGroup { Filters = new List<UxFilter> { filterGroup } },
                        Page = new UxPageRequest { Page = 1, PageSize = 1 },
                        FieldSortOrder = new List<UxFieldSortOrder>
                        {
                            new UxFieldSortOrder
                            {
                                Field = EnumField.Identifier,
                                SortDirection = EnumSortDirection.Desc
                            }
                        }
                    }
                };

                // ConfigureAwait(false) lets the continuation run off the UI thread, so the
                // selection below goes through the dispatcher.
                var response = await sender.SendSearchRequest<UxAccount>(request).ConfigureAwait(false);
                var acc = response?.Items?.FirstOrDefault();
                if (acc != null)
                {
                    Application.Current?.Dispatcher?.Invoke(() =>
                    {
                        BL.Repository.UserSessionInfoRepository.Instance.SelectedUxAccount = acc;
                        // Shows the person name, else the account name, else an empty string.
                        InfoMessagesManager.AddCompleted("GlobalScan_AccountFound.Title", acc.PersonName ?? acc.Name ?? "");
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// Initializing grid
        /// </summary>
        private void CreateGrid()
        {
            //
            // Create rows and columns
            //
            SetRowsAndColumns();

            //
            // Create horizontal menu
            //
            CreateTitleBar();

            //
            // Create left menu
            //
            CreateNavigationView();

            //
            // Create tariffication pause banner (overlay, column-spanned)
            //
            CreateTarifficationPauseBanner();
        }

        /// <summary>
        /// Row 2 is the Auto-height row, so its height follows the banner. Z-index 5 puts the
        /// banner above the right menu but under the sign-in card.
        /// </summary>
        private void CreateTarifficationPauseBanner()
        {
            var banner = new TarifficationPauseBanner();

            _mainGrid.Children.Add(banner);

            //
            // Row under the title bar, spanning all columns, top-aligned (control is Top-aligned internally)
            //
            Grid.SetRow(banner, 2);
            Grid.SetColumnSpan(banner, 3);
            Panel.SetZIndex(banner, 5);
        }

        /// <summary>
        /// Create top menu and put it into the grid
        /// </summary>
        private void CreateTitleBar()
        {
            var titleBar = CreateCurrentTitleBar();

            _mainGrid.Children.Add(titleBar);

            // Spans all three columns of row 0, the 30-pixel row.
            Grid.SetColumnSpan(titleBar, 3);
            Grid.SetRow(titleBar, 0);
        }

        /// <summary>
        /// Creates menu on the panel in the lefr side
        /// </summary>
        private void CreateNavigationView()
        {
            // Handlers and DataContext are set before the view is placed in the grid.
            // GlobalNavigationManager keeps this instance, which its Navigate calls elsewhere in
            // this window use.
            _mainNavigationView = MainWindowNavigationViewFactory.CreateNavigationView();
            _mainNavigationView.Navigated += _mainNavigationView_Navigated;
            _mainNavigationView.Navigating += _mainNavigationView_Navigating;
            _mainNavigationView.DataContext = _viewModel;

            _viewModel.InitNavigation(_mainNavigationView);
            Navigation.NavigationManagement.GlobalNavigationManager.MainNavigationView = _mainNavigationView;

            // Opens the first menu item once the window loads; First throws if the view model has
            // no menu items.
            Loaded += (_, _) =>
            {
                _mainNavigationView.Navigate(_viewModel.NavigationViewMenuItems.First().TargetPageType);
            };

            //
            // Put view on the position
            //
            _mainGrid.Children.Add(_mainNavigationView);
            Grid.SetColumn(_mainNavigationView, 0);
            Grid.SetRow(_mainNavigationView, 1);
        }

        /// <summary>
        /// Cancels a menu navigation when the current frame's navigation control does not accept
        /// it, keeping the current page.
        /// </summary>
        private void _mainNavigationView_Navigating(NavigationView sender, NavigatingCancelEventArgs args)
        {
            args.Cancel = !Navigation.NavigationManagement.GlobalNavigationManager.IsCurrentFrameNavigataionControlAcceptsNavigate();
        }

        /// <summary>
        /// After each completed menu navigation, the navigation history is cleared and the help
        /// panel is reset to its basic text.
        /// </summary>
        private void _mainNavigationView_Navigated(NavigationView sender, NavigatedEventArgs args)
        {
            Navigation.NavigationManagement.HistoryManager.ClearAllHistory();
            HelpPanelControlView.SetBasicHelpText();
        }

        /// <summary>
        /// Init rows and columns
        /// </summary>
        private void SetRowsAndColumns()
        {
            //
            // Column creation
            //
            RowDefinition topMenuRow = new() { Height = new GridLength(30, GridUnitType.Pixel) };
            // Row 1 is the only star row, so it takes all the height left after the 30-pixel title
            // row and the Auto banner row.
            RowDefinition infoTxtRow = new RowDefinition { Height = new GridLength(5, GridUnitType.Star) };
            _mainGrid.RowDefinitions.Add(topMenuRow);
            _mainGrid.RowDefinitions.Add(infoTxtRow);
            // Third row (index 2) reserved for the tariffication pause banner (auto-sized so it doesn't steal space when hidden)
            _mainGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

            // The width left after the 5-pixel splitter column is split 4:1, so 1005 pixels gives
            // 800 and 200, subject to minimums of 500 and 150.
            ColumnDefinition leftColumn = new() { Width = new GridLength(4, GridUnitType.Star), MinWidth = 500 };
            ColumnDefinition splitterColumn = new ColumnDefinition { Width = new GridLength(5, GridUnitType.Pixel) };
            _rightColumn = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 150 };

            _mainGrid.ColumnDefinitions.Add(leftColumn);
            _mainGrid.ColumnDefinitions.Add(splitterColumn);
            _mainGrid.ColumnDefinitions.Add(_rightColumn);

            //
            // Horizontal splitter for info panel
            //
            _gridSplitter = new GridSplitter()
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                Width = 5,
                Background = System.Windows.Media.Brushes.Transparent,
                Margin = new Thickness(0, 1.2, 0, 0)
            };

            // The splitter occupies only the middle column of row 1, between the navigation and
            // the right panel.
            _mainGrid.Children.Add(_gridSplitter);
            Grid.SetColumn(_gridSplitter, 1);
            Grid.SetRow(_gridSplitter, 1);
        }

        /// <summary>
        /// Creates top line
        /// </summary>
        private static TitleBar CreateCurrentTitleBar() => new()
        {
            Icon = new ImageIcon()
            {
                Source = new BitmapImage(ResourcesManager.IconImageUri)
            },
            Padding = new System.Windows.Thickness(10, 0, 0, 15)
        };

        /// <summary>
        /// Initializes right menu for creating new menu item
        /// </summary>
        private void CreateRightMenu()
        {
            // The panel receives the right column and splitter, which must already exist from
            // SetRowsAndColumns.
            var rightMenu = new PeltaZa.Controls.RightMenuPanel.RightMenuPanel(_rightColumn, _gridSplitter);

            rightMenu.Additem(new RightMenuItem(new HelpPanelControlView(), "Help", new SymbolIcon(SymbolRegular.QuestionCircle48), null));

            var msgList = new MessagesList();
            // The binding's source is the message list's view model; CountToVisibilityConverter
            // turns the message count into the Visibility given as this item's last argument.
            var notificationsItem = new RightMenuItem(msgList, "Notifications", new SymbolIcon(SymbolRegular.Alert48), new Binding("Messages.Count")
            {
                Source = msgList._viewModel,
                Converter = new CountToVisibilityConverter()
            }
            );
            rightMenu.Additem(notificationsItem);

            _mainGrid.Children.Add(rightMenu);
            Grid.SetRow(rightMenu, 1);
            Grid.SetColumn(rightMenu, 2);
            // Z-index 0 keeps the panel beneath the sign-in card, which spans all columns of the
            // same row.
            Panel.SetZIndex(rightMenu, 0);
        }

        /// <summary>
        /// Initializes card with login worker fields
        /// </summary>
        private void CreateSignCard()
        {
            SignInCardView signCard = _viewModel.CreateSignInCardView();

            this._mainGrid.Children.Add(signCard);

            // Row 1 at z-index 10 with the column span below places the card over both the
            // navigation and the right panel.
            Grid.SetRow(signCard, 1);
            Panel.SetZIndex(signCard, 10);
            Grid.SetColumnSpan(signCard, 3);
        }

        /// <summary>
        /// Passed to UxWarningsManagerConnector as its last callback; it shows the session-expired
        /// dialog through AppLifecycleController. Because it is async void, the caller cannot
        /// observe its exceptions.
        /// </summary>
        private async void UnAuthenticate()
        {
            await AppLifecycleController.RestartAppAndShutdownWithDialog("Session expired", "Your current session is expired, please re-login");
        }

        /// <summary>
        /// Each detach has its own try, so a failure in one still lets the later ones run.
        /// </summary>
        private void MainWindow_Closed(object? sender, EventArgs e)
        {
            try
            {
                CardReader.CardDataReceived -= GlobalCardReaderHandler;
            }
            catch { }
            try
            {
                if (_mainNavigationView != null)
                {
                    _mainNavigationView.Navigated -= _mainNavigationView_Navigated;
                    _mainNavigationView.Navigating -= _mainNavigationView_Navigating;
                }
            }
            catch { }
            try
            {
                this.Loaded -= _viewModel.MainWindow_Loaded;
                this.Closed -= MainWindow_Closed;
            }
            catch { }
        }
    }
}
