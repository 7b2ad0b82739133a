/*
 * Shows one cash desk's shifts grouped by date within a chosen date range, optionally including
 * closed shifts, and lets the user open a selected group's shifts in a list page. The constructor
 * builds a search grid whose data comes from SearchAsync. The date pickers, refresh button, closed
 * toggle and grid pattern changes all route through TriggerSearch, which asks the grid to rerun
 * that search. The cash desk id arrives only through InitNavigation, and until then every search
 * returns an empty page. The current grid selection is kept in _selectedGroup, which controls both
 * the View button and double-click navigation.
 */
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.CashDesks.Reports
{
    internal class CashDeskShiftsView: Page, INavigationPage
    {
        private readonly SearchGridControl<UxCashDeskShiftDateGroup> _searchGrid;
        private readonly Grid _root = new();
        private DatePicker _fromPicker;
        private DatePicker _toPicker;
        private PeltaZa.Controls.IconicButton? _btnToggleClosed;
        private PeltaZa.Controls.IconicButton? _btnRefresh;
        private PeltaZa.Controls.IconicButton? _btnViewGroup;
        /// <summary>
        /// Cleared whenever the grid's item source changes, so a group from an earlier result set
        /// cannot be opened after a new search.
        /// </summary>
        private UxCashDeskShiftDateGroup? _selectedGroup;
        /// <summary>
        /// Zero until InitNavigation sets it; SearchAsync treats any value of zero or less as no
        /// desk and skips the service call.
        /// </summary>
        private int _cashDeskId;
        /// <summary>
        /// Starts true, so the first search includes closed shifts; the toggle button flips it
        /// before searching again.
        /// </summary>
        private bool _includeClosed = true;

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; } = null!;
        /// <summary>
        /// InitNavigation reads the "CashDeskId" entry from these arguments, expecting a boxed int.
        /// </summary>
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

        public CashDeskShiftsView()
        {
            _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            _searchGrid = new SearchGridControl<UxCashDeskShiftDateGroup>(false, PeltaZa.BL.Attributes.EnumPages.None);
            // SearchAsync takes only the page index and size from the grid's pattern; the date
            // range and closed flag come from this page's own controls, and the search box is
            // hidden.
            _searchGrid.SearchFunction = SearchAsync;
            ConfigureGridColumns();
            _searchGrid.HideSearchBox();
            BuildMenu();
            _root.Children.Add(_searchGrid);
            Grid.SetRow(_searchGrid, 0);
            Content = _root;

            // Pattern changes raised by the grid, such as paging, rerun the search with the grid's
            // current pattern.
            _searchGrid.SearchGridControlPatternInfoChanged += (_, _) => TriggerSearch();
        }

        private void BuildMenu()
        {
            _btnRefresh = new PeltaZa.Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.ArrowCounterclockwise24, 24));
            _btnRefresh.ToolTip = MessagesRepository.Instance.Get("CashDeskShiftsView_Refresh") ?? "Refresh";
            _btnRefresh.Clicked += async (_, _) => { TriggerSearch(); await Task.CompletedTask; };
            _searchGrid.AddMenuElement(_btnRefresh);

            // Defaults to one month before today. DisplayDateEnd keeps future dates out of the
            // calendar, and every change starts a new search.
            _fromPicker = new DatePicker { SelectedDate = DateTime.Today.AddMonths(-1), DisplayDateEnd = DateTime.Today };
            _fromPicker.Width = 180; _fromPicker.Height = 35; _fromPicker.Margin = new Thickness(4, 8, 4, 8);
            _fromPicker.ToolTip = MessagesRepository.Instance.Get("CashDeskShiftsView_FromDate") ?? "From Date";
            _fromPicker.SelectedDateChanged += (_, _) => TriggerSearch();
            _searchGrid.AddMenuElement(_fromPicker);

            _toPicker = new DatePicker { SelectedDate = DateTime.Today, DisplayDateEnd = DateTime.Today };
            _toPicker.Width = 180; _toPicker.Height = 35; _toPicker.Margin = new Thickness(4, 8, 4, 8);
            _toPicker.ToolTip = MessagesRepository.Instance.Get("CashDeskShiftsView_ToDate") ?? "To Date";
            _toPicker.SelectedDateChanged += (_, _) => TriggerSearch();
            _searchGrid.AddMenuElement(_toPicker);

            _btnToggleClosed = new PeltaZa.Controls.IconicButton(BuildToggleIcon());
            _btnToggleClosed.ToolTip = MessagesRepository.Instance.Get("CashDeskShiftsView_ShowClosed") ?? "Show Closed";
            // The flag is flipped first, so the icon, the tooltip and the request built by
            // SearchAsync all see the new value.
            _btnToggleClosed.Clicked += (_, _) => { _includeClosed = !_includeClosed; UpdateToggleClosedIcon(); TriggerSearch(); };
            _searchGrid.AddMenuElement(_btnToggleClosed);

            _btnViewGroup = new PeltaZa.Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Eye24, 24))
                {
                    ToolTip = MessagesRepository.Instance.Get("CashDeskShiftsView_ViewShift") ?? "View",
                    IsEnabled = false
                };
            // Navigates to the shift list with the desk id and a new list of the group's shifts.
            // Nothing happens when no group is selected or the group has no shifts, and exceptions
            // are swallowed.
            _btnViewGroup.Clicked += (_, _) =>
            {
                try
                {
                    var g = _selectedGroup;
                    if (g?.CashDeskShifts != null && g.CashDeskShifts.Count > 0)
                    {
                        GlobalNavigationManager.Navigate("/bookkeeping/cashdesksreports/cashdeskshiftsview/cashdeskshiftslistview", new List<KeyValuePair<string, object>>
                        { new("CashDeskId", _cashDeskId), new("Shifts", g.CashDeskShifts.ToList()) });
                    }
                }
                catch { }
            };
            _searchGrid.AddMenuElement(_btnViewGroup);

            // A null or non-group selection leaves _selectedGroup null. The lifted comparison null
            // > 0 is then false, so View is disabled.
            _searchGrid.SelectedItemChanged += (_, obj) =>
            {
                try
                {
                    _selectedGroup = obj as UxCashDeskShiftDateGroup;
                    if (_btnViewGroup != null)
                        _btnViewGroup.IsEnabled = _selectedGroup?.CashDeskShifts?.Count > 0;
                }
                catch { }
            };

            try
            {
                // Hooks the underlying data grid directly to reset the selection each time new
                // items are loaded.
                var sf = _searchGrid._sfDataGrid;
                sf.ItemsSourceChanged += (_, _) =>
                {
                    try
                    {
                        _selectedGroup = null;
                        if (_btnViewGroup != null) _btnViewGroup.IsEnabled = false;
                    }
                    catch { }
                };
            }
            catch { }

            // Single selection keeps _selectedGroup matching exactly one row.
            try { _searchGrid.SetSelectionMode(Syncfusion.UI.Xaml.Grid.GridSelectionMode.Single); } catch { }

            try
            {
                // Double-click performs the same navigation as View. It uses _selectedGroup as set
                // by the selection event, not the row under the pointer.
                _searchGrid._sfDataGrid.MouseDoubleClick += (_, _) =>
                {
                    try
                    {
                        var g = _selectedGroup;
                        if (g?.CashDeskShifts != null && g.CashDeskShifts.Count > 0)
                        {
                            GlobalNavigationManager.Navigate("/bookkeeping/cashdesksreports/cashdeskshiftsview/cashdeskshiftslistview", new List<KeyValuePair<string, object>>
                            { new("CashDeskId", _cashDeskId), new("Shifts", g.CashDeskShifts.ToList()) });
                        }
                    }
                    catch { }
                };
            }
            catch { }
        }

        /// <summary>
        /// Returns Archive when closed shifts are included and ArchiveOff when they are not.
        /// </summary>
        private Wpf.Ui.Controls.SymbolIcon BuildToggleIcon()
        {
            return _includeClosed
                ? new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Archive24, 24)
                : new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.ArchiveOff24, 24);
        }

        private void UpdateToggleClosedIcon()
        {
            _btnToggleClosed!.SetIcon(BuildToggleIcon());
            var tip1 = MessagesRepository.Instance.Get("CashDeskShiftsView_ShowClosed") ?? "Show Closed";
            var tip2 = MessagesRepository.Instance.Get("CashDeskShiftsView_HideClosed") ?? "Hide Closed";
            // The tooltip names the action the next click performs: with closed shifts included,
            // it reads Hide Closed.
            _btnToggleClosed.ToolTip = _includeClosed ? tip2 : tip1;
        }

        private void ConfigureGridColumns()
        {
            var cols = new Syncfusion.UI.Xaml.Grid.Columns();
            cols.Add(new Syncfusion.UI.Xaml.Grid.GridDateTimeColumn { MappingName = "OpenTime", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsView_Open") ?? "Open", Pattern = Syncfusion.Windows.Shared.DateTimePattern.ShortDateTime });
            // Binds the nested path CashDeskShifts.Count, so the column shows how many shifts each
            // date group holds.
            cols.Add(new Syncfusion.UI.Xaml.Grid.GridTextColumn { MappingName = "CashDeskShifts.Count", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsView_ShiftsCount") ?? "Shifts Count" });
            _searchGrid.SetSfDataGridColumns(cols);
        }

        private async Task<object> SearchAsync(SearchGridControlPatternInfo pattern)
        {
            // Returns an empty first page without contacting the service while no desk id is
            // known.
            if (_cashDeskId <= 0) return new UxSearchResult<UxCashDeskShiftDateGroup> { Items = new(), Page = 1, PageSize = pattern.PageSize, AllItemsCount = 0 };

            var from = _fromPicker.SelectedDate ?? DateTime.Today.AddMonths(-1);
            var to = _toPicker.SelectedDate ?? DateTime.Today;
            // A reversed range is swapped, for example 20th to 5th becomes 5th to 20th. Writing
            // the swapped dates back raises the pickers' change events, which start further
            // searches.
            if (from > to) { var t = to; to = from; from = t; _fromPicker.SelectedDate = from; _toPicker.SelectedDate = to; }

            try
            {
                var apiService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetCashDeskShiftsService>();
                // To is stretched to the last tick of its day, so a To of 10 March becomes 10
                // March 23:59:59.9999999 and that whole day is included.
                var request = new UxGetCashDeskShiftsRequest
                {
                    CashDeskId = _cashDeskId,
                    From = from.Date,
                    To = to.Date.AddDays(1).AddTicks(-1),
                    IncludeClosed = _includeClosed,
                    PageRequest = new UxPageRequest { Page = pattern.PageIndex, PageSize = pattern.PageSize }
                };

                var response = await apiService.CallApiHubAsync<UxCashDeskShiftsResponse, UxGetCashDeskShiftsRequest>(request).ConfigureAwait(true);
                // Groups are sorted newest first by OpenTime on the client, within the returned
                // page only. A null response or null group list gives an empty list.
                var groups = response?.DateGroups?.OrderByDescending(g => g.OpenTime).ToList() ?? new List<UxCashDeskShiftDateGroup>();

                // Each paging value comes from the response only when it is positive; otherwise it
                // falls back to the request, or for the total to the group count. For example, a
                // TotalCount of 0 with 3 groups reports 3.
                return new UxSearchResult<UxCashDeskShiftDateGroup>
                {
                    Items = groups,
                    Page = response?.Pagination?.Page > 0 ? response.Pagination.Page : pattern.PageIndex,
                    PageSize = response?.Pagination?.PageSize > 0 ? response.Pagination.PageSize : pattern.PageSize,
                    AllItemsCount = response?.Pagination?.TotalCount > 0 ? response.Pagination.TotalCount : groups.Count
                };
            }
            catch
            {
                // Any failure in the call yields an empty first page instead of an error.
                return new UxSearchResult<UxCashDeskShiftDateGroup> { Items = new(), Page = 1, PageSize = pattern.PageSize, AllItemsCount = 0 };
            }
        }

        /// <summary>
        /// Called from event handlers without being awaited, so exceptions are swallowed here
        /// rather than left to escape the async void method.
        /// </summary>
        private async void TriggerSearch()
        {
            try { await _searchGrid.SearchAuto(_searchGrid.GetCurrentSearchPattern()).ConfigureAwait(true); }
            catch { }
        }

        public void InitNavigation()
        {
            // A missing key gives the default pair with a null Value, and a non-int value gives
            // null through the as-cast. In both cases the id becomes 0 and searches stay empty.
            _cashDeskId = (AnotherArgs?.FirstOrDefault(a => a.Key == "CashDeskId").Value as int?) ?? default;
            TriggerSearch();
        }

        public void NavigatedBack() { }
        /// <summary>
        /// Leaving the page is never blocked.
        /// </summary>
        public bool NavigatingAway(string destinationRoute) => true;
    }
}
