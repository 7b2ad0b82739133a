/*
 * Shows an account's subscriptions in a server-paged grid on the left and, on the right, the CSV
 * report of the selected subscription in a spreadsheet control, with the whole UI built in code.
 * LoadForAccount fetches page 1, sizes the pager, fills the grid, selects the first row and loads
 * that row's CSV; pager OnDemandLoading events fetch later pages, and grid selection changes load
 * the matching CSV. Two busy flag and pending id pairs let one list load and one CSV load run at a
 * time, replaying only the latest request afterwards, while _listLoadSeq lets pager responses be
 * dropped once a newer list load has started. The close button navigates to a close view and
 * records _lastAction, so NavigatedBack reloads the list. BuildUi must run before HookEvents,
 * because HookEvents dereferences the grid and pager it creates.
 */
using MELNOTIX.Libs.Common;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.Menu;
using PeltaZa.Controls.Spreadsheet;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.Windows.Shared;
using Syncfusion.UI.Xaml.Controls.DataPager;
using Syncfusion.UI.Xaml.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.AccountStatistics.FrameStaticsPages.Subscriptions;

/// <summary>
/// Subscriptions page: left = grid + pager, right = spreadsheet used as CsvViewer.
/// </summary>
internal class SubscriptionsStatsPage : Page
{
    /// <summary>
    /// Records what last navigated away from this page; NavigatedBack reads it to decide whether
    /// the list must be reloaded.
    /// </summary>
    private enum LastAction
    {
        None = 0,
        CloseSubscription,
    }
	/// <summary>
	/// Holds only the current server page, not every subscription; each load replaces it and it is
	/// bound as the grid's ItemsSource.
	/// </summary>
	private List<UxAccountSubscription> _allSubs = new();

	private int _currentAccountId;

	/// <summary>
	/// Starts at 10 and is overwritten by the page size in each pager OnDemandLoading event; page
	/// counts are computed from it.
	/// </summary>
	private int _pageSize = 10;

	/// <summary>
	/// Filter bounds; only the date part is sent, and the upper bound is widened to the last tick
	/// of its day.
	/// </summary>
	private DateTime? _fromDate;

	private DateTime? _toDate;

	/// <summary>
	/// True while LoadForAccount is awaiting; further calls only store their id in
	/// _pendingAccountId.
	/// </summary>
	private bool _isLoadingAccountList;

	/// <summary>
	/// While set, PagerA_OnDemandLoading returns at once, so pager requests cannot interleave with
	/// LoadForAccount.
	/// </summary>
	private bool _suspendPagerLoading;

	/// <summary>
	/// Set before the first row is selected in code, so the selection handler skips one event and
	/// the CSV is not loaded twice.
	/// </summary>
	private bool _suppressNextSelectionChanged;

	private bool _isLoadingCsv;

	/// <summary>
	/// Only the last id requested during a CSV load is kept; earlier ones are overwritten.
	/// </summary>
	private int? _pendingCsvSubscriptionId;

	private int? _pendingAccountId;
	/// <summary>
	/// Incremented by each LoadForAccount; a pager request keeps a snapshot and discards its
	/// response if the counter has moved on.
	/// </summary>
	private long _listLoadSeq;

	private Grid? _root;

	private MenuStack? _menu;

	private SfDataGrid? _gridA;

	private SpreadsheetExtended? _spreadsheet;
	private SfDataPager? _pagerA;

	private IconicButton? _btnCloseSubscription;

	private LastAction _lastAction = LastAction.None;

    /// <summary>
    /// Builds the controls first, because HookEvents subscribes to the grid and pager that BuildUi
    /// creates.
    /// </summary>
    public SubscriptionsStatsPage()
    {
        BuildUi();
        HookEvents();
    }

    /// <summary>
    /// Any exception from clearing the spreadsheet is swallowed.
    /// </summary>
    public void ClearCsvViewer()
    {
        try
        {
            _spreadsheet?.Clear();
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// The range is always stored; it is applied at once only when an account is loaded, otherwise
    /// the next LoadForAccount uses it.
    /// </summary>
    public void SetDateRange(DateTime? from, DateTime? to)
    {
        _fromDate = from;
        _toDate = to;

        if (_currentAccountId > 0)
        {
            LoadForAccount(_currentAccountId);
        }
    }

    /// <summary>
    /// async void: callers cannot await it, and overlapping calls are serialized through
    /// _isLoadingAccountList and _pendingAccountId.
    /// </summary>
    public async void LoadForAccount(int accountId)
    {
        // A second request made during a load is not lost; the finally block replays the latest
        // one.
        if (_isLoadingAccountList)
        {
            _pendingAccountId = accountId;
            return;
        }

        _isLoadingAccountList = true;
        var seq = ++_listLoadSeq;

        try
        {
            _currentAccountId = accountId;

            // Zero or negative ids clear the view, but _currentAccountId is still set, so refresh
            // and pager loads skip the server.
            if (accountId <= 0)
            {
                ClearAll();
                return;
            }

            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountSubscriptionsService>();

            // Don't allow pager loads to interleave with the initial load
            _suspendPagerLoading = true;

            // ToDate reaches day D plus one day minus one tick, the last tick of D, so the whole
            // end day is included.
            var req = new UxAccountActivityRequest
            {
                AccountId = accountId,
                FromDate = _fromDate?.Date,
                ToDate = _toDate?.Date.AddDays(1).AddTicks(-1),
                PageRequest = new UxPageRequest { Page = 1, PageSize = _pageSize }
            };

            var response = await svc.CallApiHubAsync<UxAccountSubscriptionsResponse, UxAccountActivityRequest>(req).ConfigureAwait(true);
            // The response is applied only if no newer load has bumped the counter since this one
            // started.
            if (seq != _listLoadSeq)
            {
                return;
            }

            _allSubs = response?.AccountSubscriptions?.ToList() ?? new List<UxAccountSubscription>();

            // SfDataPager page size must match the grid page size
            _pagerA!.PageSize = _pageSize;

            // The server total is used when present, otherwise the count of returned rows; 23 rows
            // at page size 10 give ceil(2.3) = 3 pages, and 0 rows give 0, raised to 1 by
            // Math.Max.
            var total = (int?)response?.PageResponse?.TotalCount ?? _allSubs.Count;
            var pages = (int)Math.Ceiling((double)total / _pageSize);
            _pagerA.PageCount = Math.Max(1, pages);

            _gridA!.ItemsSource = _allSubs;

            // The first row is selected and its CSV loaded here directly, awaited while the list
            // flag is still set, with the selection handler told to skip the event.
            var firstSub = _allSubs.FirstOrDefault();
            if (firstSub != null)
            {
                _suppressNextSelectionChanged = true;
                try
                {
                    _gridA!.SelectedIndex = 0;
                }
                catch
                {
                }
                UpdateCloseButtonEnabled(firstSub);
                await LoadCsvForSubscriptionIdAsync(firstSub.AccountSubscriptionId).ConfigureAwait(true);
            }
            else
            {
                _spreadsheet!.Clear();
                UpdateCloseButtonEnabled(null);
            }
        }
        catch
        {
            // Any failure while loading resets the grid, spreadsheet, pager and close button
            // together.
            ClearAll();
        }
        finally
        {
            // Flags are cleared before the replay so that the replayed call is not queued again as
            // pending.
            _suspendPagerLoading = false;
            _isLoadingAccountList = false;
            if (_pendingAccountId.HasValue)
            {
                var next = _pendingAccountId.Value;
                _pendingAccountId = null;
                LoadForAccount(next);
            }
            else
            {
                _pendingAccountId = null;
            }
        }
    }

    /// <summary>
    /// Needs the UI built, since it dereferences the grid, spreadsheet and pager without null
    /// checks.
    /// </summary>
    private void ClearAll()
    {
        _allSubs.Clear();
        _gridA!.ItemsSource = null;
        _spreadsheet!.Clear();
        _pagerA!.PageCount = 1;
        UpdateCloseButtonEnabled(null);
    }

    private void LoadSubsPage(int pageIndex)
    {
        _gridA!.ItemsSource = _allSubs;
    }

    private void HookEvents()
    {
        _gridA!.SelectionChanged += GridA_SelectionChanged;
        _pagerA!.OnDemandLoading += PagerA_OnDemandLoading;
    }

    /// <summary>
    /// Fetches the page the pager asks for; StartIndex 20 with PageSize 10 gives page 20 / 10 + 1 =
    /// 3, and Math.Max keeps a zero page size from dividing by zero.
    /// </summary>
    private async void PagerA_OnDemandLoading(object? sender, OnDemandLoadingEventArgs e)
    {
        if (_suspendPagerLoading)
        {
            return;
        }

        // The pager's page size is adopted before the account check, so later loads and refreshes
        // use it too.
        _pageSize = e.PageSize;

        var localSeq = _listLoadSeq;

        if (_currentAccountId <= 0)
        {
            return;
        }

        try
        {
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountSubscriptionsService>();
            var page = e.StartIndex / Math.Max(1, e.PageSize) + 1;

            var req = new UxAccountActivityRequest
            {
                AccountId = _currentAccountId,
                FromDate = _fromDate?.Date,
                ToDate = _toDate?.Date.AddDays(1).AddTicks(-1),
                PageRequest = new UxPageRequest { Page = page, PageSize = e.PageSize }
            };

            var response = await svc.CallApiHubAsync<UxAccountSubscriptionsResponse, UxAccountActivityRequest>(req).ConfigureAwait(true);
            if (localSeq != _listLoadSeq)
            {
                return;
            }

            // Only the grid and page count change here; selection, the CSV view and the close
            // button are left as they were.
            _allSubs = response?.AccountSubscriptions?.ToList() ?? new List<UxAccountSubscription>();

            var total = (int?)response?.PageResponse?.TotalCount ?? _allSubs.Count;
            var pages = (int)Math.Ceiling((double)total / _pageSize);
            _pagerA!.PageCount = Math.Max(1, pages);

            _gridA!.ItemsSource = _allSubs;
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// Keeps the close button and the CSV view in step with the selected row; a null selection
    /// clears the view.
    /// </summary>
    private async void GridA_SelectionChanged(object? sender, GridSelectionChangedEventArgs e)
    {
        if (_suppressNextSelectionChanged)
        {
            _suppressNextSelectionChanged = false;
            return;
        }

        try
        {
            var selectedRow = _gridA!.SelectedItem as UxAccountSubscription;

            UpdateCloseButtonEnabled(selectedRow);

            if (selectedRow == null)
            {
                _spreadsheet!.Clear();
                return;
            }

            await LoadCsvForSubscriptionIdAsync(selectedRow.AccountSubscriptionId).ConfigureAwait(true);
        }
        catch
        {
            _spreadsheet!.Clear();
            UpdateCloseButtonEnabled(null);
        }
    }

    /// <summary>
    /// The button is enabled only for a selected subscription that is neither closed nor expired
    /// and whose details carry no events; no selection disables it, and any exception is ignored.
    /// </summary>
    private void UpdateCloseButtonEnabled(UxAccountSubscription? selected)
    {
        try
        {
            if (_btnCloseSubscription == null)
            {
                return;
            }

            var canClose = false;
            if (selected != null)
            {
                var hasClosingEvent =
                    selected.AccountSubscriptionDetails?.Any(d => d?.AccountSubscriptionEvents?.Any() == true) == true;

                canClose = !selected.IsClosed && !selected.IsExpired && !hasClosingEvent;
            }

            _btnCloseSubscription.IsEnabled = canClose;
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// Allows one CSV request at a time; a request made meanwhile is stored and started from the
    /// finally block.
    /// </summary>
    private async Task LoadCsvForSubscriptionIdAsync(int accountSubscriptionId)
    {
        if (_isLoadingCsv)
        {
            _pendingCsvSubscriptionId = accountSubscriptionId;
            return;
        }

        _isLoadingCsv = true;
        try
        {
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountSubscriptionService>();
            var req = new UxAccountSubscriptionRequest
            {
                SubscriptionId = accountSubscriptionId
                ,TimeZoneOffset = 0
            };

            var response = await svc.CallApiHubAsync<UxAccountSubscriptionsResponse, UxAccountSubscriptionRequest>(req).ConfigureAwait(true);
            // If another id was requested during the await, this response is dropped so an
            // outdated report is never shown.
            if (_pendingCsvSubscriptionId.HasValue)
            {
                return;
            }
            var item = response?.AccountSubscriptions?.FirstOrDefault();
            if (item == null)
            {
                _spreadsheet!.Clear();
                return;
            }

            // An empty report, or one OpenCsv reports as unopenable by returning false, leaves the
            // spreadsheet cleared.
            if (!string.IsNullOrWhiteSpace(item.CsvReport))
            {
                if (!_spreadsheet!.OpenCsv(item.CsvReport))
                {
                    _spreadsheet!.Clear();
                }
            }
            else
            {
                _spreadsheet!.Clear();
            }
        }
        catch
        {
            _spreadsheet!.Clear();
        }
        finally
        {
            // The flag is reset before the pending load starts; that load is not awaited, and its
            // own catch clears the spreadsheet on failure.
            _isLoadingCsv = false;
            if (_pendingCsvSubscriptionId.HasValue)
            {
                var nextCsv = _pendingCsvSubscriptionId.Value;
                _pendingCsvSubscriptionId = null;
                _ = LoadCsvForSubscriptionIdAsync(nextCsv);
            }
        }
    }

    /// <summary>
    /// After the close view, the spreadsheet is cleared and page 1 is reloaded; _lastAction is
    /// reset in every case, so a later return does not refresh again.
    /// </summary>
    public void NavigatedBack()
    {
        if (_lastAction == LastAction.CloseSubscription)
        {
            // Clear previous spreadsheet state, then refresh list from server.
            try
            {
                _spreadsheet?.Clear();
            }
            catch
            {
            }

            try
            {
                _ = ServiceProviderSingleton.Instance;
            }
            catch
            {
            }
            _ = RefreshListAsync();
        }

        _lastAction = LastAction.None;
    }

    /// <summary>
    /// Reloads page 1 with the current page size and filters; unlike LoadForAccount it selects no
    /// row, loads no CSV and does not use the busy flag or _listLoadSeq.
    /// </summary>
    private async Task RefreshListAsync()
    {
        if (_currentAccountId <= 0)
        {
            return;
        }

        try
        {
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountSubscriptionsService>();
            var req = new UxAccountActivityRequest
            {
                AccountId = _currentAccountId,
                FromDate = _fromDate?.Date,
                ToDate = _toDate?.Date.AddDays(1).AddTicks(-1),
                PageRequest = new UxPageRequest { Page = 1, PageSize = _pageSize }
            };

            var response = await svc.CallApiHubAsync<UxAccountSubscriptionsResponse, UxAccountActivityRequest>(req)
                .ConfigureAwait(true);

            _allSubs = response?.AccountSubscriptions?.ToList() ?? new List<UxAccountSubscription>();

            _pagerA!.PageSize = _pageSize;
            var total = (int?)response?.PageResponse?.TotalCount ?? _allSubs.Count;
            var pages = (int)Math.Ceiling((double)total / _pageSize);
            _pagerA.PageCount = Math.Max(1, pages);

            _gridA!.ItemsSource = _allSubs;
        }
        catch
        {
            // ignore
        }
    }

    #region UI Build (Code-Only)

    /// <summary>
    /// A single star-height row holds the whole tables layout.
    /// </summary>
    private void BuildUi()
    {
        _root = new Grid();
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }); // tables

        CreateTablesRow();

        Content = _root;
    }

    private void CreateTablesRow()
    {
        var tablesGrid = new Grid();

        // Star widths 9 and 11 split what remains after the 3-pixel gap; at 1003 pixels the left
        // side gets 450 and the right 550.
        tablesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) });  // left: grid+pager
        tablesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Pixel) });
        tablesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(11, GridUnitType.Star) }); // right: spreadsheet

        // Left column internal layout
        var leftGrid = new Grid();
        leftGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) });  // menu
        leftGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });    // grid
        leftGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) });  // pager

        _menu = new MenuStack();
        var btnRefresh = new IconicButton(new SymbolIcon(SymbolRegular.ArrowClockwise24))
            { ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Refresh") };
        // Refresh reruns LoadForAccount, so it reselects the first row and reloads that row's CSV.
        btnRefresh.Clicked += (_, _) =>
        {
            try
            {
                if (_currentAccountId > 0)
                {
                    LoadForAccount(_currentAccountId);
                }
            }
            catch
            {
            }
        };

        // The tooltip falls back to fixed text when the message lookup is blank; the button starts
        // disabled until a row qualifies, and its Tag carries the close-subscription permission.
        _btnCloseSubscription = new IconicButton(new SymbolIcon(SymbolRegular.DismissCircle24))
        {
            ToolTip = string.IsNullOrWhiteSpace(MessagesRepository.Instance.Get("Subscriptions_CloseButton"))
                ? "Close subscription"
                : MessagesRepository.Instance.Get("Subscriptions_CloseButton"),
            IsEnabled = false,
            Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.AccountSubscriptionClose }
        };
        _btnCloseSubscription.Clicked += (_, _) =>
        {
            try
            {
                var selected = (_gridA as SfGridBase)?.SelectedItem as UxAccountSubscription;
                if (selected == null)
                {
                    return;
                }

                // Set before navigating so NavigatedBack knows to reload the list when the user
                // returns.
                _lastAction = LastAction.CloseSubscription;
                var parameters = new List<KeyValuePair<string, object>>
                {
                    new("SubscriptionId", selected.AccountSubscriptionId)
                };
                GlobalNavigationManager.NavigateAction("/closesubscriptionview", parameters);
            }
            catch
            {
            }
        };

        _menu.AddElement(btnRefresh);
        _menu.AddElement(_btnCloseSubscription);

        leftGrid.Children.Add(_menu);
        Grid.SetRow(_menu, 0);

        // The grid must exist before ConfigureGridAColumns, which dereferences _gridA.
        _gridA = CreateEmptySfGrid();
        ConfigureGridAColumns();
        leftGrid.Children.Add(_gridA);
        Grid.SetRow(_gridA, 1);

        _pagerA = CreatePager();
        leftGrid.Children.Add(_pagerA);
        Grid.SetRow(_pagerA, 2);

        tablesGrid.Children.Add(leftGrid);
        Grid.SetColumn(leftGrid, 0);

        _spreadsheet = new SpreadsheetExtended
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            ContentFontSize = 12
        };
        tablesGrid.Children.Add(_spreadsheet);
        Grid.SetColumn(_spreadsheet, 2);

        _root!.Children.Add(tablesGrid);
        Grid.SetRow(tablesGrid, 0);
    }

    /// <summary>
    /// Columns are declared by hand, and the grid is registered with both theme handlers so it
    /// follows theme changes.
    /// </summary>
    private SfDataGrid CreateEmptySfGrid()
    {
        var grid = new SfDataGrid
        {
            AutoGenerateColumns = false,
            ColumnSizer = GridLengthUnitType.Star,
            VerticalAlignment = VerticalAlignment.Stretch,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HeaderRowHeight = 34,
            RowHeight = 34,
            IsHitTestVisible = true,
            Margin = new Thickness(0)
        };

        SfThemesController.AddThemedElement(grid);
        PeltaZa.Controls.ThemesControlsWatcher.SfDataGridThemeWatcher.AddSfDataGrid(
            new SfDataGridCommonWrapper(grid, PeltaZa.BL.Attributes.EnumPages.None)
        );

        try
        {
            // Single selection keeps SelectedItem to one subscription, which the close button and
            // CSV view rely on.
            grid.SelectionMode = GridSelectionMode.Single;
        }
        catch
        {
        }

        return grid;
    }

    private void ConfigureGridAColumns()
    {
        // MappingName values must match UxAccountSubscription property names for the cells to
        // bind.
        var columns = new Columns
        {
            new GridTextColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxAccountSubscription_SubscriptionId"),
                MappingName = "AccountSubscriptionId",
                Width = 120
            },
            new GridTextColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxAccountSubscription_RateName"),
                MappingName = "RateName",
                ColumnSizer = GridLengthUnitType.Star
            },
            new GridDateTimeColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxAccountSubscription_PurchaseTime"),
                MappingName = "PurchaseTime",
                Pattern = DateTimePattern.FullDateTime
            }
        };

        _gridA!.Columns.Clear();
        foreach (var c in columns)
        {
            _gridA.Columns.Add(c);
        }
    }

    private SfDataPager CreatePager()
    {
        // With on-demand paging the pager shows no data of its own; rows arrive through the
        // OnDemandLoading handler, and a NaN width lets the pager size itself.
        var pager = new SfDataPager
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            UseOnDemandPaging = true,
            PageSize = _pageSize,
            PageCount = 1,
            Width = double.NaN
        };

        PeltaZa.Handlers.Themes.SfThemesController.AddThemedElement(pager);
        return pager;
    }
    #endregion
}
