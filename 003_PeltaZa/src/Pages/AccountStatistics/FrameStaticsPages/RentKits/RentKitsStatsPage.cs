using System.Windows;
using System.Windows.Controls;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Controls.DataPager;
using GridLengthUnitType = Syncfusion.UI.Xaml.Grid.GridLengthUnitType;
using Grid = System.Windows.Controls.Grid;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Menu;
using PeltaZa.Controls.ThemesControlsWatcher;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using PeltaZa.Handlers.Themes;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.AccountStatistics.FrameStaticsPages.RentKits;

/// <summary>
/// Rent Kit statistics page placeholder
/// </summary>
internal class RentKitsStatsPage : Page
{
    #region private fields

    /// <summary>
    /// All these fields are assigned in BuildUi from the constructor, so null! is only visible
    /// before construction finishes.
    /// </summary>
    private Grid _root = null!; // Root grid containing menu and tables row
    private MenuStack _menu = null!; // Top menu (currently empty buttons)
    private SfDataGrid _gridLeft = null!; // Left grid
    private SfDataGrid _gridRight = null!; // Right grid
    private SfDataPager _pagerLeft = null!; // Pager for left grid

    #endregion

    #region constructors

    /// <summary>
    /// Create the Rent Kit statistics page using a explicit UI layout (no XAML)
    /// </summary>
    public RentKitsStatsPage()
    {
        BuildUi();
    }

    #endregion

    #region private methods

    /// <summary>
    /// Build the whole UI layout programmatically: menu + tables row
    /// </summary>
    private void BuildUi()
    {
        // Root grid: two rows: menu + body
        _root = new Grid();
        // The fixed 50 px menu row is row 0. The star row below takes all remaining height.
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) }); // Menu row
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }); // Table row

        // Create top menu (empty buttons for now)
        CreateMenu();

        // Create the main tables row: left (grid + pager) and right (grid)
        CreateTablesRow();

        // Assign root grid as page content
        Content = _root;
    }

    /// <summary>
    /// Create and populate the top Menu panel with empty buttons (no command behavior)
    /// </summary>
    private void CreateMenu()
    {
        // CreateMenu adds to _root, so BuildUi must create _root before calling it.
        _menu = new MenuStack();

        IconicButton addButton = new IconicButton(new SymbolIcon(SymbolRegular.Add24, 24))
        {
            ToolTip = MessagesRepository.Instance.Get("CommonAddButton")
        };
        // The empty handler means clicking the button has no effect.
        addButton.Clicked += (_, _) => { };
        _menu.AddElement(addButton);

        IconicButton deleteButton = new IconicButton(new SymbolIcon(SymbolRegular.Delete24, 24))
        {
            ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton")
        };
        deleteButton.Clicked += (_, _) => { };
        _menu.AddElement(deleteButton);

        // Add menu to root and assign it to the first row
        _root.Children.Add(_menu);
        // Row 0 is the default, but it is set explicitly to match the 50 px menu row.
        Grid.SetRow(_menu, 0);
    }

    /// <summary>
    /// Create the main row with three columns: left column containing a vertical stack (top: grid, bottom: pager),
    /// a narrow spacer column and right column containing the placeholder grid
    /// </summary>
    private void CreateTablesRow()
    {
        // Root grid for tables: three columns
        Grid tableRow = new Grid();
        // The two equal star columns share the width left after the 3 px spacer. For example, 1003
        // px gives 500 px per side.
        tableRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); // Left column
        tableRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Pixel) }); // Spacer column
        tableRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); // Right column

        // Left column container (vertical stack)
        Grid leftCardContainer = new Grid();
        leftCardContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }); // Top: standard table
        // The pager gets a fixed 50 px, and the grid above it takes the rest of the column height.
        leftCardContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) }); // Bottom: pager for standard grid

        // Left top control: grid
        _gridLeft = CreateEmptySfGrid();
        leftCardContainer.Children.Add(_gridLeft);
        Grid.SetRow(_gridLeft, 0);

        // Pager for the left grid
        _pagerLeft = CreatePager();
        leftCardContainer.Children.Add(_pagerLeft);
        Grid.SetRow(_pagerLeft, 1);

        // Place card container in the left column and occupy the full column height
        tableRow.Children.Add(leftCardContainer);
        Grid.SetColumn(leftCardContainer, 0);

        // Right: standard grid (placeholder)
        _gridRight = CreateEmptySfGrid();
        tableRow.Children.Add(_gridRight);
        // Column 2 skips spacer column 1, so the right grid does not touch the left card.
        Grid.SetColumn(_gridRight, 2);

        // Add the table row to root and set it to the second row
        _root.Children.Add(tableRow);
        Grid.SetRow(tableRow, 1);
    }

    /// <summary>
    /// Create and configure an empty SfDataGrid to be reused for left and right placeholders
    /// </summary>
    /// <returns>Configured SfDataGrid instance</returns>
    private SfDataGrid CreateEmptySfGrid()
    {
        // With AutoGenerateColumns false and no columns defined, the grid shows no data columns
        // until columns are added.
        SfDataGrid grid = new SfDataGrid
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

        // The grid is registered with both theme mechanisms: the themed-element controller here
        // and the data grid watcher below.
        SfThemesController.AddThemedElement(grid);
        // Register grid with the theme watcher
        SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(grid, default(EnumPages)));

        return grid;
    }

    /// <summary>
    /// Create and configure an empty SfDataPager to be displayed below the table
    /// </summary>
    /// <returns>Configured SfDataPager instance</returns>
    private SfDataPager CreatePager()
    {
        // With on-demand paging, the pager requests each page through its OnDemandLoading event
        // instead of slicing a source. PageCount 1 shows a single page until it is changed.
        SfDataPager pager = new SfDataPager
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            UseOnDemandPaging = true,
            PageSize = 10,
            PageCount = 1
        };
  
        SfThemesController.AddThemedElement(pager);

        return pager;
    }

    #endregion
}
