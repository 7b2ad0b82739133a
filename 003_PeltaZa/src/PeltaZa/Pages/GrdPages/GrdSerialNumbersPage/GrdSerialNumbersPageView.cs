/*
 * Shows the serial numbers of one goods receipt entry in an editable grid, with a Back button
 * under it. The constructor builds a two-row layout: a star row for the grid and a 50-pixel row
 * for the button. InitNavigation must run after AnotherArgs is set. It takes the entry stored
 * under the key "uxGrdEntry", binds the grid to its SerialNumbers and adds the single editable
 * column. NavigatingAway never blocks leaving, but it posts a warning when the list is only partly
 * filled.
 */
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.Controls;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using ThemesControlsWatcher = PeltaZa.Controls.ThemesControlsWatcher;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using Syncfusion.UI.Xaml.Grid;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.GrdPages.GrdSerialNumbersPage
{
    internal class GrdSerialNumbersPageView : Page, INavigationPage
    {
        public NavigationRouteItem? ConnectedNavigationRouteItem
        {
            get;
            set;
        }

        public List<KeyValuePair<string, object>>? AnotherArgs
        {
            get;
            set;
        }

        private SfDataGrid sfDataGrid;
        private UxGrdEntry _uxGrdEntry { get; set; }
        private Grid _grid = new Grid();
        public GrdSerialNumbersPageView()
        {
            _grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star),
            });
            _grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(50, GridUnitType.Pixel)
            });
            CreateSfDataGrid();
            this.Content = _grid;
        }

        private void CreateSfDataGrid()
        {
            sfDataGrid = new SfDataGrid();
            SfThemesController.AddThemedElement(sfDataGrid);
            sfDataGrid.DataContext = this;
            sfDataGrid.VerticalAlignment = VerticalAlignment.Stretch;

            // Star sizing shares the grid width among the columns, so the one serial column fills
            // the whole row.
            sfDataGrid.ColumnSizer = GridLengthUnitType.Star;
            sfDataGrid.RowHeight = 30;
            ThemesControlsWatcher.SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(sfDataGrid));
            
            // Columns are not generated from the items; InitNavigation adds the serial number
            // column by hand.
            sfDataGrid.AutoGenerateColumns = false;
            _grid.Children.Add(sfDataGrid);
            Grid.SetRow(sfDataGrid, 0);

            //create backbutton
            Wpf.Ui.Controls.Button backButton = new()
            {
                Content = "Back",
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 10, 0)
            };
            // Back goes to the previous route, and that passes through NavigatingAway first.
            backButton.Click += (_, _) => GlobalNavigationManager.NavigateBack();
            _grid.Children.Add(backButton);
            Grid.SetRow(backButton, 1);
        }

        /// <summary>
        /// The flag ends up true only when at least one serial is filled and at least one is empty.
        /// With three rows and one filled, the warning shows. With zero or three filled, it does
        /// not.
        /// </summary>
        public bool NavigatingAway(string destination)
        {
            bool canDelivery = false;

            if (_uxGrdEntry.SerialNumbers.Any(sn => !string.IsNullOrEmpty(sn.SerialNumber)))
            {
                if (!_uxGrdEntry.SerialNumbers.All(sn => !string.IsNullOrEmpty(sn.SerialNumber)))
                {
                    canDelivery = true;
                }
            }

            if (canDelivery)
            {
                PeltaZa.Handlers.Alerts.InfoMessages.InfoMessagesManager.AddWarning("GrdSerialNumbersPageView_NotEnoughSerials.Title", "GrdSerialNumbersPageView_NotEnoughSerials.Body");
            }

            // Always true, so an incomplete list produces a warning but never keeps the user on
            // the page.
            return true;
        }

        public void InitNavigation()
        {

            // If no pair has that key, FirstOrDefault returns a default pair whose Value is null,
            // so the entry already held is kept.
            UxGrdEntry? uxGrdEntry = this.AnotherArgs.FirstOrDefault(x => x.Key == "uxGrdEntry").Value as UxGrdEntry;
            if (uxGrdEntry is not null)
            {
                this._uxGrdEntry = uxGrdEntry;
            }
            // The grid edits the entry's own SerialNumbers collection, so typed serials land in
            // the entry that was passed in.
            sfDataGrid.ItemsSource = _uxGrdEntry.SerialNumbers;
            sfDataGrid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(SerialNumberElement.SerialNumber),
                HeaderText = "Serial Number",
                ColumnSizer = GridLengthUnitType.Star,
                AllowEditing = true
            });
        }
    }
}
