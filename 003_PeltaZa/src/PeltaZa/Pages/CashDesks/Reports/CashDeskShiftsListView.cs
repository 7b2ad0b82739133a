using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.BL.Repository;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Controls;
using Wpf.Ui.Controls;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Windows.Shared;

namespace PeltaZa.Pages.CashDesks.Reports
{
    internal class CashDeskShiftsListView : Page, INavigationPage
    {
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

        private Grid _root;
        private SearchGridControl<UxCashDeskShift> _grid;
        private IconicButton _btnViewShift;
        private UxCashDeskShift? _selected;
        private int _cashDeskId;
        private NavigationShiftCloseState? _closeStateRef;
        private bool _navigatingAwayHandled;

        public CashDeskShiftsListView()
        {
            BuildUi();
            // When the page is shown again after the shift was closed in the Shift Report,
            // go one more step back.
            Loaded += (_, __) =>
            {
                // The flag is cleared before NavigateBack so that a later Loaded on the same
                // instance does not step back a second time.
                if (_navigatingAwayHandled)
                {
                    _navigatingAwayHandled = false;
                    GlobalNavigationManager.NavigateBack();
                }
            };
        }

        private void BuildUi()
        {
            _root = new Grid();
            _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            _grid = new SearchGridControl<UxCashDeskShift>(false);
            // Shifts are searched implicitly (by cash desk) — hide the header search block so the
            // grid uses the full page height.
            _grid.HideSearch();

            _grid.SetSelectionMode(GridSelectionMode.Single);

            var cols = new Columns()
            {
                new GridTextColumn(){ MappingName = "CashDeskShiftId", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_ShiftId") },
                new GridDateTimeColumn(){ MappingName = "OpenTime", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_Open"), Pattern = DateTimePattern.RFC1123 },
                // CloseTime is an empty (default) DateTime for a shift that is not closed yet;
                // such rows show an empty string.
                new GridTextColumn(){ MappingName = "CloseTime", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_Close"), ValueBinding = new Binding("CloseTime") { Converter = new CloseTimeDisplayConverter() } },
                new GridTextColumn(){ MappingName = "CashBalance", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_Cash") },
                new GridTextColumn(){ MappingName = "CardBalance", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_Card") },
                new GridTextColumn(){ MappingName = "TotalBalance", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_Total") },
                new GridCheckBoxColumn(){ MappingName = "IsClosed", HeaderText = MessagesRepository.Instance.Get("CashDeskShiftsListView_IsClosed") }
            };
            _grid.SetSfDataGridColumns(cols);

            // View icon button (open shift report)
            _btnViewShift = new IconicButton(new SymbolIcon(SymbolRegular.DocumentText24, 24))
            {
                ToolTip = MessagesRepository.Instance.Get("CashDeskShiftsListView_ViewShift") ?? "View Shift",
                IsEnabled = false
            };
            _btnViewShift.Clicked += (_, __) => NavigateToReport();
            _grid.AddMenuElement(_btnViewShift);

            _grid.SelectedItemChanged += (_, obj) =>
            {
                _selected = obj as UxCashDeskShift;
                // This uses the same id > 0 rule as NavigateToReport, so the button is enabled
                // only when a click can navigate.
                try { _btnViewShift.IsEnabled = _selected != null && _selected.CashDeskShiftId > 0; } catch { }
            };
            // A double click bypasses the button's enabled state, so NavigateToReport repeats the
            // id check itself.
            _grid.SelectedItemDoubleClicked += (_, obj) => { _selected = obj as UxCashDeskShift; NavigateToReport(); };

            _root.Children.Add(_grid);
            Grid.SetRow(_grid, 0);
            Content = _root;
        }

        private void NavigateToReport()
        {
            try
            {
                // The selection is read once into a local so that the check and the argument use
                // the same row.
                var shift = _selected;
                // A null selection lifts the comparison to false, so nothing navigates; ids of 0
                // or below are skipped as well.
                if (shift?.CashDeskShiftId > 0)
                {
                    // Close-state tracker shared by reference with the Report page, so we can
                    // learn on return whether the shift was closed.
                    _closeStateRef ??= new NavigationShiftCloseState();

                    GlobalNavigationManager.Navigate(
                        "/bookkeeping/cashdesksreports/cashdeskshiftsview/cashdeskshiftslistview/cashdeskshiftreportview",
                        new List<KeyValuePair<string, object>>
                        {
                            new("CashDeskId", _cashDeskId),
                            new("CashDeskShiftId", shift.CashDeskShiftId),
                            new("ShiftCloseStateRef", _closeStateRef)
                        });
                }
            }
            catch { }
        }

        public void InitNavigation()
        {
            try
            {
                // A missing key yields a default KeyValuePair whose Value is null, so the cast
                // gives null and the id falls back to 0.
                _cashDeskId = (AnotherArgs?.FirstOrDefault(a => a.Key == "CashDeskId").Value as int?) ?? 0;
                // A missing or wrongly typed Shifts argument shows an empty grid rather than
                // failing.
                var shifts = AnotherArgs?.FirstOrDefault(a => a.Key == "Shifts").Value as List<UxCashDeskShift> ?? new List<UxCashDeskShift>();
                // Without a passed tracker, the current one is kept, so a tracker created in
                // NavigateToReport survives re-initialisation.
                _closeStateRef = AnotherArgs?.FirstOrDefault(a => a.Key == "ShiftCloseStateRef").Value as NavigationShiftCloseState ?? _closeStateRef;
                _grid.Update(shifts);
            }
            catch
            {
                // On any failure the grid is emptied, so rows from an earlier cash desk are not
                // left visible.
                _grid.Update(new List<UxCashDeskShift>());
            }
        }

        /// <summary>
        /// Called when the user navigates BACK to this page. If the shift had been closed in the
        /// Shift Report, marks that one more step back is to be taken once the page is loaded.
        /// </summary>
        public void NavigatedBack()
        {
            try
            {
                if (_closeStateRef?.ShiftClosed == true)
                {
                    // Only the flag is set here; the extra back step runs in the Loaded handler.
                    _navigatingAwayHandled = true;
                }
            }
            catch { }
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // This page never blocks leaving.
            return true;
        }

        /// <summary>
        /// Renders CloseTime as text. It returns <see cref="string.Empty"/> when the
        /// date is the default (0001-01-01), meaning "still open".
        /// </summary>
        private class CloseTimeDisplayConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                try
                {
                    if (value is DateTime dt)
                    {
                        // Any date in year 1 renders blank, not only the exact default value.
                        if (dt.Year <= 1) return string.Empty;
                        return dt.ToString(culture);
                    }
                }
                catch { }
                // Null and non-DateTime values also render blank.
                return string.Empty;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // The binding is display-only; writing a value back through this converter throws.
                throw new NotSupportedException();
            }
        }
    }
}
