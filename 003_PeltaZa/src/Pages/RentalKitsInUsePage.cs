/*
 * Shows a paged report of rental kits in use, one row per account name and kit name, in a search
 * grid whose search box is hidden. The grid calls SearchAsync for each page; it fetches from the
 * report service resolved from the service provider and passes back the page request id returned
 * by the previous call. A row with a positive AccountId enables the open button, and that button
 * or a double-click stores a minimal account in the user session before navigating to the rent
 * desk route. The first search runs when the page loads.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Reports;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.Reports;

// Page showing rental kits currently in use
internal class RentalKitsInUsePage : Page, INavigationPage
{
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; } = null;

    private readonly Grid _root = new();

    private readonly SearchGridControl<UxRentalKitsInUseReport> _grid;
    /// <summary>
    /// Page request id from the last response, sent with the next request; it is null before the
    /// first search and becomes null again whenever a response carries none.
    /// </summary>
    private string _lastPageRequestId;

    private Controls.IconicButton _refreshBtn;
    private Controls.IconicButton _openBtn;

    public RentalKitsInUsePage()
    {
        _root.RowDefinitions.Add(new RowDefinition { Height = new(1, GridUnitType.Star) });

        _grid = new(true, EnumPages.ReportsPage);
        _grid.HideSearchBox();
        // The grid calls SearchAsync for every search, including the refresh button and the first
        // load.
        _grid.SearchFunction = SearchAsync;

        // Configure grid columns - two columns only: Account name and Rental kit name
        var cols = new Syncfusion.UI.Xaml.Grid.Columns();
        cols.Add(new Syncfusion.UI.Xaml.Grid.GridTextColumn { MappingName = nameof(UxRentalKitsInUseReport.AccountName), HeaderText = MessagesRepository.Instance.Get("RentalKitsInUse_Account") ?? "Account" });
        cols.Add(new Syncfusion.UI.Xaml.Grid.GridTextColumn { MappingName = nameof(UxRentalKitsInUseReport.RentalKitName), HeaderText = MessagesRepository.Instance.Get("RentalKitsInUse_Kit") ?? "Rental kit" });
        _grid.SetSfDataGridColumns(cols);

        // Add refresh and open buttons to grid toolbar
        _refreshBtn = new Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.ArrowClockwise20, 24))
        {
            IsEnabled = true,
            ToolTip = MessagesRepository.Instance.Get("CommonRefreshButton") ?? "Refresh"
        };
        // The handler is an async lambda, so it runs as async void, and an exception thrown here
        // would not be observed by any caller; the empty catch swallows any failure of the
        // repeated search.
        _refreshBtn.Clicked += async (_, _) =>
        {
            try
            {
                await _grid.SearchWithLastPatternInfo();
            }
            catch
            {
            }
        };
        _grid.AddMenuElement(_refreshBtn);

        // Open Rent Desk button - initially disabled until a row is selected
        _openBtn = new Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.OpenFolder20, 24))
        {
            IsEnabled = false,
            ToolTip = MessagesRepository.Instance.Get("RentalKitsInUse_OpenRentDesk") ?? "Open Rent Desk"
        };
        // Uses the same selection check as the button state, so the click does nothing if the
        // selection changed to an unusable row.
        _openBtn.Clicked += (_, _) => NavigateToRentDeskForSelected();
        _grid.AddMenuElement(_openBtn);

        // Wire selection/data source events on inner SfDataGrid to update button state
        try
        {
            _grid._sfDataGrid.SelectionChanged +=
                (_, _) => UpdateOpenBtnEnabled();
            // A new items source disables the button through the reset path; it stays disabled
            // until the next selection change evaluates the selected row.
            _grid._sfDataGrid.ItemsSourceChanged +=
                (_, _) => UpdateOpenBtnEnabled(true);

            _grid._sfDataGrid.MouseDoubleClick += OnGridMouseDoubleClick;
        }
        catch
        {
        }

        _root.Children.Add(_grid);
        Grid.SetRow(_grid, 0);

        Content = _root;

        // Loaded can fire again when the page re-enters the visual tree, and each time a new
        // search runs with the current pattern.
        Loaded += async (_, _) => { await _grid.SearchAuto(_grid.GetCurrentSearchPattern()); };
    }

    /// <summary>
    /// The button is enabled only when the selected item is a report row with AccountId above zero.
    /// For example, AccountId 0, no selection or an exception all fall through to disabled.
    /// </summary>
    private void UpdateOpenBtnEnabled(bool reset = false)
    {
        if (_openBtn == null)
            return;

        if (reset)
        {
            _openBtn.IsEnabled = false;
            return;
        }

        try
        {
            var selected = _grid?._sfDataGrid?.SelectedItem;
            if (selected is UxRentalKitsInUseReport r)
            {
                _openBtn.IsEnabled = r.AccountId > 0;
                return;
            }
        }
        catch
        {
        }

        _openBtn.IsEnabled = false;
    }

    /// <summary>
    /// The session account is set before navigating so the rent desk can read it. The two steps
    /// have separate catches, so navigation still runs if setting the session account throws.
    /// </summary>
    private void NavigateToRentDeskForSelected()
    {
        try
        {
            var selected = _grid?._sfDataGrid?.SelectedItem;
            if (selected is UxRentalKitsInUseReport r && r.AccountId > 0)
            {
                try
                {
                    UserSessionInfoRepository.Instance.SelectedUxAccount =
                        new BL.DTO.Accounts.UxAccount
                        {
                            AccountId = r.AccountId,
                            Name = r.AccountName
                        };
                }
                catch
                {
                }

                try
                {
                    GlobalNavigationManager.Navigate("/rentdeskview");
                }
                catch
                {
                }
            }
        }
        catch
        {
        }
    }

    private void OnGridMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        NavigateToRentDeskForSelected();
    }

    private async Task<object> SearchAsync(SearchGridControlPatternInfo p)
    {
        try
        {
            // Call grpc API with paging
            var apiRes = await Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions
                .GetRequiredService<BL.Grpc.Reports.RentalKitsInUseReportService>(ServiceProviderSingleton.Instance.ServiceProvider)
                .CallApiHubAsync<
                    BL.DTO.Reports.UxRentalKitsInUseReportResponse,
                    UxPageRequest
                >(new UxPageRequest { Page = p.PageIndex, PageSize = p.PageSize, PageRequestId = _lastPageRequestId })
                .ConfigureAwait(true);

            // Replaced on every successful call, including with null when the response has no page
            // response.
            _lastPageRequestId = apiRes?.PageResponse?.PageRequestId;

            // Map items
            var items = apiRes?.RentalKitsInUseReports?.ToList() ?? new List<UxRentalKitsInUseReport>();

            // Total count should come from API page response; fallback to items count
            int total = apiRes?.PageResponse?.TotalCount > 0 ? apiRes.PageResponse.TotalCount : items.Count;

            int page = p.PageIndex;
            int pageSize = p.PageSize;

            // AllItemsCount uses TotalCount only when it is above zero. For example, TotalCount 0
            // with 15 returned items reports 15, and a missing response reports 0.
            return new UxSearchResult<UxRentalKitsInUseReport>
            {
                Items = items,
                Page = page,
                PageSize = pageSize,
                AllItemsCount = total
            };
        }
        catch
        {
            // Any failure yields an empty first page that keeps the requested page size; the error
            // itself is not shown.
            return new UxSearchResult<UxRentalKitsInUseReport>
            {
                Items = new List<UxRentalKitsInUseReport>(),
                Page = 1,
                PageSize = p.PageSize,
                AllItemsCount = 0
            };
        }
    }

    public void InitNavigation()
    {
    }

    public void NavigatedBack()
    {
    }

    /// <summary>
    /// Always allows leaving; nothing on this page blocks navigation.
    /// </summary>
    public bool NavigatingAway(string destinationRoute)
    {
        return true;
    }
}
