/*
 * Builds the right-hand data grid of the group rights page, which shows the permissions inside the
 * selected permission type in a read-only name column and an IsGranted check box column. The grid
 * and the view model are held in static fields, and a handler listens to the view model. A new
 * SelectedPermissionType swaps the grid's rows. A new SelectedUserId sets whether the grid can be
 * edited, from that group's IsEditable flag.
 */
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.Handlers.Themes;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.UI.Xaml.Grid;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.ThemesControlsWatcher;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;

namespace PeltaZa.Pages.GroupsRightsPage.View;

internal static class GroupRightsAllRightsPanelFactory
{
    /// <summary>
    /// These static fields hold only the grid and view model from the latest CreateAllRightsPanel
    /// call, and the handler below updates that grid.
    /// </summary>
    private static SfDataGrid _sfDataGrid = null!;
    private static GroupRightsPageViewModel _groupRightsPageViewModel = null!;

    public static void CreateAllRightsPanel(Grid rightsGrid, GroupRightsPageViewModel groupRightsPageViewModel)
    {
        _sfDataGrid = new SfDataGrid();
        _sfDataGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
        _sfDataGrid.VerticalAlignment = VerticalAlignment.Stretch;
        _sfDataGrid.AutoGenerateColumns = false;
        _sfDataGrid.RowHeight = 30;
        _sfDataGrid.AllowResizingColumns = false;
        _groupRightsPageViewModel = groupRightsPageViewModel;

        SfThemesController.AddThemedElement(_sfDataGrid); 
        SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(_sfDataGrid, EnumPages.Users));
        
        _sfDataGrid.AutoGenerateColumns = false;
        _groupRightsPageViewModel.PropertyChanged += _groupRightsPageViewModel_PropertyChanged;
        // The mapping path reads ValueName from each row's UserPermission object, and Star sizing
        // lets this column take the remaining width.
        _sfDataGrid.Columns.Add(new GridTextColumn
        {
            MappingName = "UserPermission.ValueName",
            HeaderText = MessagesRepository.Instance.Get("GroupRightsAllRightsPanelFactory_DataGrid.PermissionTypesName"),
            ColumnSizer = GridLengthUnitType.Star,
            IsReadOnly = true
        });
        
        GridCheckBoxColumn gridCheckBoxColumn = new GridCheckBoxColumn
        {
            HeaderText = MessagesRepository.Instance.Get("GroupRightsAllRightsPanelFactory_DataGrid.PermissionContains"),
            MappingName = "IsGranted",
        };
        
        _sfDataGrid.DataContext = groupRightsPageViewModel;
        
        _sfDataGrid.Columns.Add(gridCheckBoxColumn);
        rightsGrid.Children.Add(_sfDataGrid);
        // Placed in column 1, row 1 of the host grid, beside the groups panel in column 0.
        Grid.SetColumn(_sfDataGrid, 1);
        Grid.SetRow(_sfDataGrid, 1);
    }
    
    private static void _groupRightsPageViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(_groupRightsPageViewModel.SelectedPermissionType))
        {
            // Rows come from the selected type's PermissionsInType, so the selection in the left
            // panel drives this grid.
            _sfDataGrid.ItemsSource = _groupRightsPageViewModel.SelectedPermissionType.PermissionsInType;
        }
        else if (e.PropertyName == nameof(_groupRightsPageViewModel.SelectedUserId) && _groupRightsPageViewModel.UserGroupsWithPermissions.Count > 0)
        {
            // First throws if no group has the selected Id; the Count check only rules out an
            // empty collection.
            _sfDataGrid.AllowEditing = _groupRightsPageViewModel.UserGroupsWithPermissions.First(x => x.Id == _groupRightsPageViewModel.SelectedUserId).IsEditable;
        }
    }


}
