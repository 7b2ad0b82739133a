/*
 * Builds the left-hand data grid of the group rights page, which lists the permission types of the
 * selected group. The row the user picks goes back to the view model as SelectedPermissionType.
 * The grid and the view model live in static fields, and a handler on the view model refreshes the
 * rows whenever SelectedUserId changes or the group collection is replaced after a reload. Each
 * refresh also selects the first permission type, and its SelectionChanged event then updates the
 * rights panel.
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

internal static class GroupRightsAllGroupsPanelFactory
{
    private static GroupRightsPageViewModel _groupRightsPageViewModel = null!;
    private static SfDataGrid sfDataGrid = null!;

    public static SfDataGrid CreateGroupRightsAllGroupsPanel(Grid rightsGrid, GroupRightsPageViewModel groupRightsPageViewModel)
    {
        _groupRightsPageViewModel = groupRightsPageViewModel;
        sfDataGrid = new SfDataGrid();
        SfThemesController.AddThemedElement(sfDataGrid); 
        _groupRightsPageViewModel.PropertyChanged += _groupRightsPageViewModel_PropertyChanged;

        sfDataGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
        sfDataGrid.VerticalAlignment = VerticalAlignment.Stretch;
        sfDataGrid.AutoGenerateColumns = false;
        sfDataGrid.RowHeight = 30;
        sfDataGrid.AllowResizingColumns = false;
        // Rows are PermissionTypeInGroup items, so the column binds to their PermissionTypeName.
        sfDataGrid.Columns.Add(new GridTextColumn
        {
            MappingName = $"{nameof(PermissionTypeInGroup.PermissionTypeName)}",
            HeaderText = MessagesRepository.Instance.Get("GroupRightsAllGroupsPanelFactory_DataGrid.PermissionTypesName"),
            ColumnSizer = GridLengthUnitType.Star
        });

        sfDataGrid.SelectedIndex = 0;
        sfDataGrid.SelectionChanged += SfDataGrid_SelectionChanged;

        SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(sfDataGrid, EnumPages.Users));

        rightsGrid.Children.Add(sfDataGrid);
        Grid.SetColumn(sfDataGrid, 0);
        Grid.SetRow(sfDataGrid, 1);
        return sfDataGrid;
    }
    
    /// <summary>
    /// Only a non-null selection is passed on, so clearing the rows leaves SelectedPermissionType
    /// at its last value.
    /// </summary>
    private static void SfDataGrid_SelectionChanged(object? sender, GridSelectionChangedEventArgs e)
    {
        if (sfDataGrid.SelectedItem != null)
        {
            _groupRightsPageViewModel.SelectedPermissionType = sfDataGrid.SelectedItem as PermissionTypeInGroup;
        }
    }

    private static void _groupRightsPageViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(_groupRightsPageViewModel.SelectedUserId))
        {
            // First throws if the collection holds no group with the selected Id.
            var selectedUser = _groupRightsPageViewModel.UserGroupsWithPermissions.First(x => x.Id == _groupRightsPageViewModel.SelectedUserId);
            sfDataGrid.ItemsSource = selectedUser.PermissionTypeInGroups;
            // Selecting the first type raises SelectionChanged, which pushes it to the view model;
            // an empty list selects null, and the handler ignores that.
            sfDataGrid.SelectedItem = selectedUser.PermissionTypeInGroups.FirstOrDefault();

        }
        else if (e.PropertyName == nameof(_groupRightsPageViewModel.UserGroupsWithPermissions))
        {
            // Runs the refresh on the application's UI dispatcher, where the grid's properties are
            // set.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // There could be a case when the user is deleted and the selected user is no longer in the UserGroupsWithPermissions collection
                if (_groupRightsPageViewModel.SelectedUserId != 0)
                {
                    try
                    {
                        var selectedUsers = _groupRightsPageViewModel.UserGroupsWithPermissions.First(x => x.Id == _groupRightsPageViewModel.SelectedUserId);
                        sfDataGrid.ItemsSource = selectedUsers.PermissionTypeInGroups;
                        sfDataGrid.SelectedItem = selectedUsers.PermissionTypeInGroups.FirstOrDefault();
                    }
                    catch
                    {
                        var selectedUsers = _groupRightsPageViewModel.UserGroupsWithPermissions.First();
                        // Setting SelectedUserId raises this handler again for that property,
                        // which fills the grid once before the lines below repeat it; if the
                        // collection is empty, First throws out of the catch.
                        _groupRightsPageViewModel.SelectedUserId = _groupRightsPageViewModel.UserGroupsWithPermissions.First().Id;
                        sfDataGrid.ItemsSource = selectedUsers.PermissionTypeInGroups;
                        sfDataGrid.SelectedItem = selectedUsers.PermissionTypeInGroups.FirstOrDefault();
                    }
                }
                else
                {
                    // With no selection the first group is shown but SelectedUserId stays 0, so
                    // the rights panel's editing flag is not updated here.
                    var selectedUsers = _groupRightsPageViewModel.UserGroupsWithPermissions.First();
                    sfDataGrid.ItemsSource = selectedUsers.PermissionTypeInGroups;
                    sfDataGrid.SelectedItem = selectedUsers.PermissionTypeInGroups.FirstOrDefault();
                }
            });
        }
    }
}
