/*
 * Shows cash desks in a search grid with a name column and an allowed checkbox, reusing the
 * administration model for querying and selection. Searches go through a wrapper around the
 * model's Send that can drop not-allowed rows from each returned page. A toolbar toggle switches
 * that hiding on and off and re-runs the last search. A second button, or a double-click on the
 * grid, opens the shifts view for the selected cash desk. Returning to the page re-runs the last
 * search and reselects the previous row.
 */
using PeltaZa.BL.DTO.Search;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Pages.CashDesks.Administration;
using PeltaZa.Navigation.NavigationManagement;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System;
using Syncfusion.UI.Xaml.Grid;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using System.Threading.Tasks;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.CashDesks.Reports
{
    internal class CashDesksReportsView : Page, INavigationPage
    {
        public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object?>>? AnotherArgs { get; set; }

        private readonly CashierDeskAdministrationModel _model;
        private GridColumn? _isAllowedColumn;
        private SearchGridControl<UxCashDesk> _searchGrid;
        private bool _hideNotAllowed = false;
        private IconicButton? _toggleBtn;
        private IconicButton? _viewBtn;

        public CashDesksReportsView()
        {
            _model = new CashierDeskAdministrationModel();
            DataContext = _model;
            // Set before the grid is attached to the model, so the setter's re-search is skipped.
            // Every search from this page includes the archived filter.
            _model.ShowArchived = true;

            var grid = new Grid();

            _searchGrid = new SearchGridControl<UxCashDesk>(true, BL.Attributes.EnumPages.EnumCashDesks);
            _searchGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
            _searchGrid.VerticalAlignment = VerticalAlignment.Stretch;

            // The grid calls the wrapper instead of the model directly, so the allowed filter is
            // applied to every search, including refreshes.
            _searchGrid.SearchFunction = SendWithAllowedFilterAsync;

            // Handlers run in subscription order, so the model updates SelectedCashDesk before the
            // next handler reads it to enable the button.
            _searchGrid.SelectedItemChanged += _model.SearchGridControl_SelectedItemChanged;
            _searchGrid.SelectedItemChanged += (sender, e) => UpdateViewButtonEnabled();

            // Gives the model the grid it refreshes after ShowArchived changes, deletes and
            // archives.
            _model._searchGridControl = _searchGrid;

            Columns columns = new Columns
            {
                new GridTextColumn()
                {
                    // MappingName binds the column to the property of that name on each cash desk
                    // row.
                    MappingName = "Name",
                    HeaderText = MessagesRepository.Instance.Get("CashDesksReportsView_Name"),
                    ColumnSizer = GridLengthUnitType.Star
                }
            };

            _isAllowedColumn = new GridCheckBoxColumn()
            {
                MappingName = "IsAllowed",
                HeaderText = MessagesRepository.Instance.Get("UxCashDesk_IsAllowed")
            };

            columns.Add(_isAllowedColumn);

            _searchGrid.SetSfDataGridColumns(columns);

            // default to single selection
            try
            {
                // If setting single selection fails, the error is ignored and the grid keeps its
                // default mode.
                _searchGrid.SetSelectionMode(GridSelectionMode.Single);
            }
            catch { }

            // double-click opens shifts view
            try
            {
                _searchGrid._sfDataGrid.MouseDoubleClick += (_, __) => NavigateToShiftsIfSelected();
                // A new items source disables the view button, since the old selection may no
                // longer match the loaded rows.
                _searchGrid._sfDataGrid.ItemsSourceChanged += (_, __) => UpdateViewButtonEnabled(true);
            }
            catch { }

            AddToggleHideNotAllowedButton(_searchGrid);
            AddViewShiftsButton(_searchGrid);

            grid.Children.Add(_searchGrid);
            Content = grid;

            _searchGrid.SearchAutoEmpty();
        }

        private void NavigateToShiftsIfSelected()
        {
            try
            {
                var cd = _model.SelectedCashDesk;
                // A null selection makes the comparison false, so only a cash desk with a positive
                // id navigates. Navigation errors are swallowed.
                if (cd?.CashDeskId > 0)
                {
                    // The id is passed as a named argument "CashDeskId" for the shifts page to
                    // read.
                    GlobalNavigationManager.Navigate("/bookkeeping/cashdesksreports/cashdeskshiftsview",
                        new List<KeyValuePair<string, object?>>() { new KeyValuePair<string, object?>("CashDeskId",cd.CashDeskId) });
                }
            }
            catch { }
        }

        private void UpdateViewButtonEnabled(bool reset = false)
        {
            if (_viewBtn == null)
                return;

            // A reset always disables the button, whatever is selected.
            if (reset == true)
            {
                _viewBtn.IsEnabled = false;
                return;
            }

            try
            {
                var cd = _model.SelectedCashDesk;
                // Enabled only when a cash desk with a positive id is selected. Any exception
                // leaves it disabled.
                _viewBtn.IsEnabled = cd != null && cd.CashDeskId > 0;
            }
            catch
            {
                _viewBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// Runs the model search and, when hiding is on, keeps only cash desks that are allowed.
        /// </summary>
        private async Task<object?> SendWithAllowedFilterAsync(SearchGridControlPatternInfo pattern)
        {
            // call model search (model handles IsArchived filter)
            var result = await _model.Send(pattern).ConfigureAwait(true);

            try
            {
                // Only a cash-desk search result is filtered, and any other result type is
                // returned unchanged.
                if (result is UxSearchResult<UxCashDesk> native)
                {
                    // With hiding on, items [A allowed, B not allowed, null] become [A]; with
                    // hiding off, the predicate passes every item, nulls included. Null Items give
                    // an empty list.
                    var filtered = native.Items?
                        .Where(cd => !_hideNotAllowed || (cd?.IsAllowed == true))
                        .ToList() ?? new List<UxCashDesk>();

                    // Page, PageSize and AllItemsCount are copied from the server result, so the
                    // total still counts the rows removed here.
                    return new UxSearchResult<UxCashDesk>
                    {
                        Items = filtered,
                        Page = native.Page,
                        PageSize = native.PageSize,
                        AllItemsCount = native.AllItemsCount
                    };
                }
            }
            catch
            {
                // on any error just return original result
            }

            return result;
        }

        private void AddToggleHideNotAllowedButton(SearchGridControl<UxCashDesk> searchGrid)
        {
            // The icon set here is replaced at once by UpdateToggleIcon to match the current
            // state.
            _toggleBtn = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(SymbolRegular.Filter24, 24, false));
            UpdateToggleIcon();

            _toggleBtn.Clicked += async (_, __) =>
            {
                // The flag flips first so the re-run search, which goes through the wrapper, uses
                // the new state. Search errors are ignored.
                _hideNotAllowed = !_hideNotAllowed;
                UpdateToggleIcon();
                try
                {
                    await searchGrid.SearchWithLastPatternInfo().ConfigureAwait(true);
                }
                catch
                {
                }
            };
            searchGrid.AddMenuElement(_toggleBtn);
        }

        private void UpdateToggleIcon()
        {
            if (_toggleBtn == null)
                return;

            // When hiding is on, the button shows the dismiss-filter icon. Each tooltip falls back
            // to English text if the message repository returns null.
            if (_hideNotAllowed)
            {
                _toggleBtn.SetIcon(new Wpf.Ui.Controls.SymbolIcon(SymbolRegular.FilterDismiss24, 24, false));
                _toggleBtn.ToolTip = MessagesRepository.Instance.Get("CashDesksReportsView_HideNotAllowed") ?? "Hide not allowed";
            }
            else
            {
                _toggleBtn.SetIcon(new Wpf.Ui.Controls.SymbolIcon(SymbolRegular.Filter24, 24, false));
                _toggleBtn.ToolTip = MessagesRepository.Instance.Get("CashDesksReportsView_ShowAll") ?? "Show all";
            }
        }

        private void AddViewShiftsButton(SearchGridControl<UxCashDesk> searchGrid)
        {
            // Starts disabled until a selection with a positive id enables it.
            _viewBtn = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(SymbolRegular.Open24, 24, false))
            {
                ToolTip = MessagesRepository.Instance.Get("CashDesksReportsView_ViewShifts") ?? "View shifts",
                IsEnabled = false
            };

            _viewBtn.Clicked += (_, __) => NavigateToShiftsIfSelected();
            searchGrid.AddMenuElement(_viewBtn);
        }

        public void InitNavigation()
        {
        }

        public void NavigatedBack()
        {
            // Refreshes the list and reselects the last row after returning from another page,
            // such as the shifts view.
            _model.SendLastSearch();
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // This page never blocks navigating away.
            return true;
        }
    }

    internal class NavigationShiftCloseState
    {
        public bool ShiftClosed { get; set; }
    }
}
