/*
 * Edits the entry lines of a goods receipt document in a data grid, with a totals grid beneath it
 * and Back/Save buttons at the bottom. The constructor builds a four-row layout of menu, entries
 * grid, totals and buttons. It wires the add/delete buttons and cell edit events directly to
 * GrdEntriesModel, which also receives the entries grid instance. The entries grid has no items
 * until InitNavigation runs. That method takes the document from AnotherArgs and shows or hides
 * the delivery cost column by its allocation type. It then hooks events that recount sums and
 * refresh the Save state, binds the grid and reloads page data, so AnotherArgs must be set before
 * it is called.
 */
using PeltaZa.BL;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Menu;
using PeltaZa.Controls.ThemesControlsWatcher;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using Microsoft.Extensions.DependencyInjection;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.BookKeeping.Grd;
using System.Collections.Generic;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using System.Windows;
using Syncfusion.UI.Xaml.Grid;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using PeltaZa.BL.Attributes;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using ThemesControlsWatcher = PeltaZa.Controls.ThemesControlsWatcher;

namespace PeltaZa.Pages.GrdPages.GrdEntries
{
    internal class GrdEntriesView : Page, INavigationPage
    {
        /// <summary>
        /// This one model instance is the DataContext for the page, both grids and the Save-enabled
        /// binding.
        /// </summary>
        GrdEntriesModel _grdEntriesModel = new();

        Grid _grid = new();

        SfDataGrid _sfDataGrid;

        /// <summary>
        /// Kept as a field because InitNavigation sets its IsHidden once the document's allocation
        /// type is known.
        /// </summary>
        GridNumericColumn gridDeliveryCostColumn;
        
        SfDataGrid _sumSfDataGrid;

        BackNextButtonsPanel backNextButtonsPanel;

        public GrdEntriesView()
        {
            DataContext = _grdEntriesModel;

            // Rows: 0 is the 50-pixel menu, 1 the entries grid taking the remaining height, 2 the
            // totals sized to content (the 0 is ignored for Auto), 3 the 50-pixel button panel.
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0, GridUnitType.Auto) });
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });

            CreateMenu();

            CreateSfGrid();
            CreateSumSfGrid();

            CreateBottom();

            Content = _grid;
        }

        /// <summary>
        /// The menu in row 0 holds the add button followed by the delete button.
        /// </summary>
        void CreateMenu()
        {
            MenuStack menuStack = new();


            menuStack.AddElement(AddAssetButton());
            menuStack.AddElement(DeleteAssetButton());


            _grid.Children.Add(menuStack);
            Grid.SetRow(menuStack, 0);
        }


        /// <summary>
        /// The view only routes Clicked to the model; deletion itself is handled by the model.
        /// </summary>
        IconicButton DeleteAssetButton()
        {
            IconicButton button = new(new SymbolIcon(SymbolRegular.Delete24));

            button.Clicked += _grdEntriesModel.DeleteButton_Clicked;

            return button;
        }

        IconicButton AddAssetButton()
        {
            IconicButton button = new(new SymbolIcon(SymbolRegular.Add24));

            button.Clicked += _grdEntriesModel.AddButton_Clicked;

            return button;
        }

        void CreateSfGrid()
        {
            _sfDataGrid = new SfDataGrid();

            // The model is handed the grid control itself, not just its data.
            _grdEntriesModel.sfDataGrid = _sfDataGrid;

            SfThemesController.AddThemedElement(_sfDataGrid);

            UxGrdEntry uxGrdEntry = new UxGrdEntry();

            _sfDataGrid.VerticalAlignment = VerticalAlignment.Stretch;
            _sfDataGrid.RowHeight = 30;

            ThemesControlsWatcher.SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(_sfDataGrid, EnumPages.None));

            // With auto-generation off only the eight columns added below appear. Each MappingName
            // must match a property on the entry items.
            _sfDataGrid.AutoGenerateColumns = false;

            // AssetName and FullSum are read-only. Quantity, CostPerUnit, VatRate, DeliveryCost,
            // the serial-number text and the generate-serial checkbox are editable.
            GridTextColumn gridAssetNameColumn = new GridTextColumn()
            {
                MappingName = "AssetName",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_AssetName"),
                ColumnSizer = GridLengthUnitType.Star,

                AllowEditing = false
            };

            GridNumericColumn gridQuantityColumn = new GridNumericColumn()
            {
                MappingName = "Quantity",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_Quantity"),
                ColumnSizer = GridLengthUnitType.Star,

                AllowEditing = true
            };

            GridNumericColumn gridCostPerUnitColumn = new GridNumericColumn()
            {
                MappingName = "CostPerUnit",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_CostPerUnit"),
                ColumnSizer = GridLengthUnitType.Star,

                AllowEditing = true
            };

            GridNumericColumn gridFullSumColumn = new GridNumericColumn()
            {
                MappingName = "FullSum",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_FullSum"),
                ColumnSizer = GridLengthUnitType.Star,

                AllowEditing = false
            };

            GridNumericColumn gridVatRateColumn = new GridNumericColumn()
            {
                MappingName = "VatRate",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_VatRate"),
                ColumnSizer = GridLengthUnitType.Star,

                AllowEditing = true
            };


            gridDeliveryCostColumn = new GridNumericColumn()
            {
                MappingName = "DeliveryCost",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_DeliveryCost"),
                ColumnSizer = GridLengthUnitType.Star,

                AllowEditing = true
            };

            // Editable, centred text column over the entry's SerialNumbersGridString property.
            GridTextColumn gridColumn = new GridTextColumn
            {
                MappingName = "SerialNumbersGridString",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_SerialNumbers"),
                ColumnSizer = GridLengthUnitType.Star,
                AllowEditing = true,
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };

            GridCheckBoxColumn gridSerialColumn = new GridCheckBoxColumn
            {
                MappingName = "GenerateSerialNumbers",
                HeaderText = MessagesRepository.Instance.Get("UxGrdEntry_GenerateSerialNumbers"),
                ColumnSizer = GridLengthUnitType.Star,
                AllowEditing = true
            };

            // Cell editing start and end are both handled by the model.
            _sfDataGrid.CurrentCellBeginEdit += _grdEntriesModel._sfDataGrid_CurrentCellBeginEdit;
            _sfDataGrid.CurrentCellEndEdit += _grdEntriesModel._sfDataGrid_CurrentCellEndEdit;

            // The order of these Add calls is the left-to-right column order on screen.
            _sfDataGrid.Columns.Add(gridAssetNameColumn);
            _sfDataGrid.Columns.Add(gridQuantityColumn);
            _sfDataGrid.Columns.Add(gridCostPerUnitColumn);
            _sfDataGrid.Columns.Add(gridFullSumColumn);
            _sfDataGrid.Columns.Add(gridVatRateColumn);
            _sfDataGrid.Columns.Add(gridDeliveryCostColumn);
            _sfDataGrid.Columns.Add(gridColumn);
            _sfDataGrid.Columns.Add(gridSerialColumn);

            _grid.Children.Add(_sfDataGrid);
            Grid.SetRow(_sfDataGrid, 1);
        }

        void CreateSumSfGrid()
        {
            Border border = new Border()
            {
                BorderThickness = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Padding = new Thickness(0),
            };

            _sumSfDataGrid = new SfDataGrid();
            SfThemesController.AddThemedElement(_sumSfDataGrid);

            SumGrd sumGrd = new SumGrd();

            // Right alignment with two 100-pixel columns keeps the totals grid narrow and under
            // the right edge.
            _sumSfDataGrid.HorizontalAlignment = HorizontalAlignment.Right;



            _sumSfDataGrid.RowHeight = 30;

            ThemesControlsWatcher.SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(_sumSfDataGrid, EnumPages.None));
            // Copied once rather than bound, so the border takes the grid's background as it
            // stands at this point.
            border.Background = _sumSfDataGrid.Background;

            _sumSfDataGrid.AutoGenerateColumns = false;

            GridTextColumn gridSumNameColumn = new GridTextColumn()
            {
                MappingName = "SumName",
                HeaderText = MessagesRepository.Instance.Get("GrdEntriesView_SumName"),
                AllowEditing = false,
                Width = 100
            };

            GridNumericColumn gridSumColumn = new GridNumericColumn()
            {
                MappingName = "Sum",
                HeaderText = MessagesRepository.Instance.Get("GrdEntriesView_Sum"),
                AllowEditing = false,
                Width = 100
            };

            // A zero header height hides the header row, so only name/value rows show even though
            // header texts are set.
            _sumSfDataGrid.HeaderRowHeight = 0;

            // Unlike the entries grid, the totals grid binds to the model's SumGrds right away in
            // the constructor.
            _sumSfDataGrid.DataContext = _grdEntriesModel;
            _sumSfDataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("SumGrds"));

            _sumSfDataGrid.Columns.Add(gridSumNameColumn);
            _sumSfDataGrid.Columns.Add(gridSumColumn);

            border.Child = _sumSfDataGrid;

            _grid.Children.Add(border);
            Grid.SetRow(border, 2);
        }

        #region Навигация

        public PeltaZa.Navigation.NavigationManagement.NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        #endregion
        void CreateBottom()
        {
            backNextButtonsPanel = new BackNextButtonsPanel();
            // The Next button is relabelled as Save, and its click saves the document instead of
            // moving forward.
            backNextButtonsPanel._nextButton.Content = MessagesRepository.Instance.Get("CommonSaveButton");

            backNextButtonsPanel.BackButtonClicked += (_, _) => { GlobalNavigationManager.NavigateBack(); };
            backNextButtonsPanel.NextButtonClicked += (_, _) => { _grdEntriesModel.SaveGrd(); };

            _grid.Children.Add(backNextButtonsPanel);
            Grid.SetRow(backNextButtonsPanel, 3);
        }

        #region INavigationPage

        /// <summary>
        /// The two settings routes are allowed without a prompt. Every other destination shows the
        /// unsaved-data dialog, whether or not anything changed, and its answer decides;
        /// "/bookkeeping/grdsettingpageview" returns true at once.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            if (destinationRoute == "/bookkeeping/grdsettingpageview" || destinationRoute == "/bookkeeping/grdsettingpageview/grdpageview")
            {
                return true;
            }

            return AlertsManager.ShowUnsavedDataMessageBox();
        }

        public void InitNavigation()
        {
            // A missing key yields the default pair with a null Value, so the model keeps its
            // current document. The next lines dereference that document, so one must be present
            // either way.
            var uxGoodsReceiptDocument = AnotherArgs
            .FirstOrDefault(x => x.Key == "uxGoodsReceiptDocument").Value as UxGoodsReceiptDocument;

            if (uxGoodsReceiptDocument != null)
            {
                _grdEntriesModel.uxGoodsReceiptDocument = uxGoodsReceiptDocument;
            }

            // A NoDeliveryCost allocation hides the DeliveryCost column; any other type shows it
            // again.
            if (_grdEntriesModel.uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost)
            {
                gridDeliveryCostColumn.IsHidden = true;
            }
            else
            {
                gridDeliveryCostColumn.IsHidden = false;
            }

            // No Source is given, so the path resolves against the panel's inherited DataContext,
            // the model.
            backNextButtonsPanel.SetBinding(BackNextButtonsPanel.IsNextEnabledProperty, new Binding($"IsSaveEnabled"));


            // Any property change on the document recounts the sums, then refreshes the Save
            // state.
            _grdEntriesModel.uxGoodsReceiptDocument.PropertyChanged += (s, e) =>
            {
                _grdEntriesModel.RecountSum();
                _grdEntriesModel.SaveButtonUpdateState();
            };

            _grdEntriesModel.uxGoodsReceiptDocument.GrdEntries.CollectionChanged += GrdEntries_CollectionChanged;

            // Sets the initial Save state before any change event has fired.
            _grdEntriesModel.SaveButtonUpdateState();

            // The entries grid binds only now, through uxGoodsReceiptDocument.GrdEntries, because
            // the document is known only after the arguments are read.
            _sfDataGrid.DataContext = _grdEntriesModel;
            _sfDataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("uxGoodsReceiptDocument.GrdEntries"));

            // Page data is reloaded last, after the bindings and handlers above are in place.
            _grdEntriesModel.ReloadPageData();
        }

        /// <summary>
        /// Each collection change refreshes the Save state. It also subscribes a refresh to every
        /// current entry's PropertyChanged, so edits inside an entry update the button too.
        /// </summary>
        private void GrdEntries_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            _grdEntriesModel.SaveButtonUpdateState();

            foreach (var entry in _grdEntriesModel.uxGoodsReceiptDocument.GrdEntries)
            {
                entry.PropertyChanged += (_, _) => { _grdEntriesModel.SaveButtonUpdateState(); };
            }
        }
        #endregion
    }
}
