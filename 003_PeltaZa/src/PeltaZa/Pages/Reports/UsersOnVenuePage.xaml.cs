/*
 * A WPF page that lists accounts currently recorded at a venue in a paged grid, with buttons to
 * refresh and to register an exit. The grid calls SearchAsync for each page. SearchAsync fetches
 * rows from the report service and carries the server's page request id forward in
 * _lastPageRequestId, so later requests send it back. Selecting a row with a positive account id
 * enables the exit button, and a new items source disables it again. Registering an exit sends a
 * subscription event for the selected row, reports failure through the info-message manager, then
 * repeats the last search to reload the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.DTO.Reports;
using PeltaZa.BL.Grpc.Reports;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using PeltaZa.BL.Repository;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using PeltaZa.Controls;
using PeltaZa.Handlers.Alerts.InfoMessages;

namespace PeltaZa.Pages.Reports;

internal class UsersOnVenuePage : Page, INavigationPage
{
    private readonly Grid _root = new();
    private readonly SearchGridControl<UxUserOnVenueReport> _grid;
    /// <summary>
    /// Id returned with the last page response and sent back on the next request; it becomes null
    /// whenever a response lacks it.
    /// </summary>
    private string _lastPageRequestId;
    private IconicButton _exitBtn;
    private IconicButton _refreshBtn;

    public UsersOnVenuePage()
    {
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        _grid = new SearchGridControl<UxUserOnVenueReport>(true, EnumPages.None);
        // SearchAsync sends only page index and size, so typed search text would never reach the
        // request.
        _grid.HideSearchBox();
        _grid.SearchFunction = SearchAsync;

        var columns = new Columns
        {
            new GridTextColumn { MappingName = "AccountName", HeaderText = MessagesRepository.Instance.Get("UsersOnVenue_Account") ?? "Account" },
            new GridTextColumn { MappingName = "RateName", HeaderText = MessagesRepository.Instance.Get("UsersOnVenue_Rate") ?? "Rate" },
            new GridTextColumn { MappingName = "VenueName", HeaderText = MessagesRepository.Instance.Get("UsersOnVenue_Venue") ?? "Venue" }
        };

        _grid.SetSfDataGridColumns(columns);

        _refreshBtn = new IconicButton(new SymbolIcon(SymbolRegular.ArrowClockwise24, 24d, false)) { IsEnabled = true, ToolTip = MessagesRepository.Instance.Get("CommonRefreshButton") ?? "Refresh" };
        // Exceptions are swallowed because this async lambda is an event handler, and anything
        // escaping it would be unobserved on the UI thread.
        _refreshBtn.Clicked += async (_, __) => { try { await _grid.SearchWithLastPatternInfo(); } catch { } };
        _grid.AddMenuElement(_refreshBtn);

        // Starts disabled; only UpdateExitBtnEnabled turns it on, once a valid row is selected.
        _exitBtn = new IconicButton(new SymbolIcon(SymbolRegular.SignOut24, 24d, false)) { IsEnabled = false, ToolTip = MessagesRepository.Instance.Get("UsersOnVenue_ExitButton") ?? "Register Exit" };
        _exitBtn.Clicked += async (_, __) => await RegisterExitForSelectedAsync();
        _grid.AddMenuElement(_exitBtn);

        // If the inner data grid cannot be reached, no handlers are attached and the exit button
        // stays disabled.
        try
        {
            _grid._sfDataGrid.SelectionChanged += (_, __) => UpdateExitBtnEnabled();
            // A new items source disables the button, because the old selection no longer refers
            // to the shown rows.
            _grid._sfDataGrid.ItemsSourceChanged += (_, __) => UpdateExitBtnEnabled(true);
        }
        catch { }

        _root.Children.Add(_grid);
        Grid.SetRow(_grid, 0);

        Content = _root;

        // The first search runs when the page loads, using the control's current pattern.
        Loaded += async (_, __) =>
        {
            await _grid.SearchAuto(_grid.GetCurrentSearchPattern());
        };
    }

    /// <summary>
    /// With reset set, the button is disabled regardless of selection. Otherwise it is enabled only
    /// for a selected report row with AccountId above zero, so a row with AccountId 0 keeps it
    /// disabled.
    /// </summary>
    private void UpdateExitBtnEnabled(bool reset = false)
    {
        if (_exitBtn == null) return;
        if (reset)
        {
            _exitBtn.IsEnabled = false;
            return;
        }

        try
        {
            var selected = _grid?._sfDataGrid?.SelectedItem as UxUserOnVenueReport;
            _exitBtn.IsEnabled = selected != null && selected.AccountId > 0;
        }
        catch
        {
            _exitBtn.IsEnabled = false;
        }
    }

    private async Task RegisterExitForSelectedAsync()
    {
        try
        {
            var selected = _grid?._sfDataGrid?.SelectedItem as UxUserOnVenueReport;
            // Rechecked here because the selection can change between enabling the button and the
            // click.
            if (selected == null || selected.AccountId <= 0) return;

            var request = new BL.DTO.BookKeeping.Rent.UxRegisterSubscriptionEventRequest
            {
                AccountId = selected.AccountId,
                SubscriptionEventType = BRIRAREN.Libs.Accounts.EnumSubscriptionEventType.Exit,
                AccountSubscriptionDetailId = selected.AccountSubscriptionDetailId,
                RateDetailId = selected.RateDetailId
            };

            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<BL.Grpc.BookKeeping.RegisterSubscriptionEventService>();
            var result = await service.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, BL.DTO.BookKeeping.Rent.UxRegisterSubscriptionEventRequest>(request).ConfigureAwait(true);
            // Only a null result counts as failure, and the response content is not inspected. The
            // grid reloads in either case.
            if (result == null) ShowExitFailed();

            try { await _grid.SearchWithLastPatternInfo(); } catch { }
        }
        catch
        {
            ShowExitFailed();
        }
    }

    private static void ShowExitFailed()
    {
        InfoMessagesManager.AddError("UsersOnVenue_ExitFailed.Title", "UsersOnVenue_ExitFailed.Text");
    }

    private async Task<object> SearchAsync(SearchGridControlPatternInfo p)
    {
        try
        {
            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<UsersOnVenueReportService>();
            var request = new UxPageRequest { Page = p.PageIndex, PageSize = p.PageSize, PageRequestId = _lastPageRequestId };
            var resp = await service.CallApiHubAsync<UxUsersOnVenueReportResponse, UxPageRequest>(request).ConfigureAwait(true);

            _lastPageRequestId = resp?.PageResponse?.PageRequestId;
            var list = resp?.UserOnVenueReports?.ToList() ?? new List<UxUserOnVenueReport>();

            // The server's TotalCount is used when it is positive, otherwise the number of
            // returned rows. For example, TotalCount 0 with 12 rows gives 12.
            var total = resp?.PageResponse?.TotalCount > 0 ? resp.PageResponse.TotalCount : list.Count;

            return new UxSearchResult<UxUserOnVenueReport>
            {
                Items = list,
                Page = p.PageIndex,
                PageSize = p.PageSize,
                AllItemsCount = total
            };
        }
        catch
        {
            // On failure the grid receives an empty first page with the requested page size
            // instead of an exception.
            return new UxSearchResult<UxUserOnVenueReport> { Items = new List<UxUserOnVenueReport>(), Page = 1, PageSize = p.PageSize, AllItemsCount = 0 };
        }
    }

    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
    /// <summary>
    /// The navigation hooks do nothing, and NavigatingAway always lets the user leave.
    /// </summary>
    public void InitNavigation() { }
    public void NavigatedBack() { }
    public bool NavigatingAway(string destinationRoute) { return true; }
}
