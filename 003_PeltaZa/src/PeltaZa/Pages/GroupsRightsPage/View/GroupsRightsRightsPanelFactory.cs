using System;
using System.Linq;

using Syncfusion.Data.Extensions;

using System.Windows;
using System.Windows.Controls;

using PeltaZa.BL.Enums;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Pages.GroupsRightsPage.View;

using Wpf.Ui.Controls;

using IconElement = Wpf.Ui.Controls.IconElement;


namespace PeltaZa.Pages.GroupsRightsPage.View;


/// <summary>
/// A factory class responsible for the construction and layout of the user 
/// permissions management panel. It sets up a complex grid structure to display groups, 
/// permission types (Master, Admin, Operator), and individual rights.
/// </summary>
internal class GroupsRightsRightsPanelFactory
{
    /// <summary>
    /// The view model instance used for data binding and property change callbacks.
    /// Stored at the class level to ensure access for event handlers within the static context.
    /// </summary>
    private static GroupRightsPageViewModel _groupRightsPageViewModel;

    /// <summary>
    /// The reference to the 'Select All' button, stored at the class level for state updates.
    /// </summary>
    private static MultiStateButton _multiStateButtonSelectAll;


    /// <summary>
    /// Initializes the rights panel layout within a parent Grid.
    /// This method sets up a 2-row by 2-column internal grid: 
    /// Row 0 contains action buttons, and Row 1 contains the group selection and rights data grids.
    /// </summary>
    /// <param name="mainGrid">The parent Grid where the rights panel will be injected.</param>
    /// <param name="groupRightsPageViewModel">The ViewModel providing the data context for rights management.</param>
    public static void CreateRightsGrid(Grid mainGrid, GroupRightsPageViewModel groupRightsPageViewModel)
    {
        // Both statics are shared across calls, and a later call overwrites them. The click
        // handlers read _groupRightsPageViewModel when clicked, not when created.
        _groupRightsPageViewModel = groupRightsPageViewModel;
        Grid rightsGrid = new();

        // Configure Root Grid Layout
        rightsGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) }); // Row 0: Actions
        // Two equal star columns split the remaining width in half between groups and rights.
        rightsGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });    // Row 1: Content
        rightsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }); // Column 0: Groups
        rightsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }); // Column 1: Rights

        // Initialize UI Components
        CreateButtonsPanel(rightsGrid);
        // CreateButtonsPanel runs before the PropertyChanged subscription below, so the handler
        // never sees a null _multiStateButtonSelectAll.
        GroupRightsAllGroupsPanelFactory.CreateGroupRightsAllGroupsPanel(rightsGrid, groupRightsPageViewModel);
        GroupRightsAllRightsPanelFactory.CreateAllRightsPanel(rightsGrid, groupRightsPageViewModel);

        // Attach local event listener for ViewModel property synchronization
        _groupRightsPageViewModel.PropertyChanged += _groupRightsPageViewModel_PropertyChanged;

        // rightsGrid occupies row 1 of mainGrid across two columns, so mainGrid must define at
        // least two rows and two columns.
        mainGrid.Children.Add(rightsGrid);
        Grid.SetRow(rightsGrid, 1);
        Grid.SetColumnSpan(rightsGrid, 2);
    }

    /// <summary>
    /// Responds to changes in the ViewModel state to synchronize the visual state of the 
    /// 'Select All' button and restrict editing based on the selected permission level.
    /// </summary>
    private static void _groupRightsPageViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only these two property names refresh the button. Every other notification is ignored.
        if (e.PropertyName is nameof(GroupRightsPageViewModel.SelectedPermissionType) or nameof(GroupRightsPageViewModel.HasChanges))
        {
            // Determine button state based on granted permissions for the selected level
            if (_groupRightsPageViewModel.SelectedPermissionType.PermissionsInType.All(x => x.IsGranted))
            {
                _multiStateButtonSelectAll.SetState(EnumMultiButton.FirstState);
            }
            else if (_groupRightsPageViewModel.SelectedPermissionType.PermissionsInType.All(x => !x.IsGranted))
            {
                _multiStateButtonSelectAll.SetState(EnumMultiButton.SecondState);
            }
            else
            {
                _multiStateButtonSelectAll.SetState(EnumMultiButton.MultiState);
            }

            // Enable or disable the toggle based on whether the selected user is editable
            if (_groupRightsPageViewModel.SelectedUserId != 0)
            {
                // First throws InvalidOperationException if no group in UserGroupsWithPermissions
                // has SelectedUserId, so a nonzero id must always be present there.
                _multiStateButtonSelectAll.IsEnabled = _groupRightsPageViewModel.UserGroupsWithPermissions.First(x => x.Id == _groupRightsPageViewModel.SelectedUserId).IsEditable;
            }
            else
            {
                _multiStateButtonSelectAll.IsEnabled = false;
            }
        }
    }

    /// <summary>
    /// Constructs the top-most toolbar area containing the 'Select All' logic.
    /// </summary>
    private static void CreateButtonsPanel(Grid mainGrid)
    {
        // RightToLeft places the select-all button at the right edge of the toolbar.
        StackPanel panel = new()
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            FlowDirection = System.Windows.FlowDirection.RightToLeft
        };

        _multiStateButtonSelectAll = CreateSelectAllButton();
        panel.Children.Add(_multiStateButtonSelectAll);

        mainGrid.Children.Add(panel);
        Grid.SetRow(panel, 0);
        Grid.SetColumnSpan(panel, 2);
    }

    /// <summary>
    /// Creates and configures a custom MultiStateButton that acts as a global toggle 
    /// for all permissions within the currently selected Permission Type (Master/Admin/Operator).
    /// </summary>
    private static MultiStateButton CreateSelectAllButton()
    {
        // Create icons for the three possible states: Grant All, Deny All, and Mixed/Indeterminate
        IconElement firstStateIconElement = new SymbolIcon(SymbolRegular.CheckboxChecked24, 24, false);
        IconElement secondStateIconElement = new SymbolIcon(SymbolRegular.CheckboxUnchecked24, 24, false);
        IconElement multiStateIconElement = new SymbolIcon(SymbolRegular.CheckboxIndeterminate24, 24, false);

        // The icon order matches the states used in SetState: first is all granted, second is none
        // granted, third is mixed.
        MultiStateButton button = new(firstStateIconElement, secondStateIconElement, multiStateIconElement)
        {
            Padding = new Thickness(10, 0, 0, 0),
            ToolTip = MessagesRepository.Instance.Get("GroupsRightsRightsPanelFactory_SelectAllTooltip")
        };

        // Grant All logic: Iterates through the visible permission type and sets all to true
        button.ClickedFirstState += (_, _) =>
        {
            // The handler is called directly with HasChanges so the button state refreshes
            // immediately. It ignores the null sender.
            _groupRightsPageViewModel.SelectedPermissionType.PermissionsInType.ForEach(x => { x.IsGranted = true; });
            _groupRightsPageViewModel_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs(nameof(GroupRightsPageViewModel.HasChanges)));
        };

        // Deny All logic: Iterates through the visible permission type and sets all to false
        button.ClickedSecondState += (_, _) =>
        {
            _groupRightsPageViewModel.SelectedPermissionType.PermissionsInType.ForEach(x => { x.IsGranted = false; });
            _groupRightsPageViewModel_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs(nameof(GroupRightsPageViewModel.HasChanges)));
        };

        // Toggle Fallback: In cases of partial permissions, clicking Multi-State defaults to Granting All
        button.ClickedMultiState += (_, _) =>
        {
            // A mixed state resolves to granting all, the same as the first-state action.
            _groupRightsPageViewModel.SelectedPermissionType.PermissionsInType.ForEach(x => { x.IsGranted = true; });
            _groupRightsPageViewModel_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs(nameof(GroupRightsPageViewModel.HasChanges)));
        };

        return button;
    }
}
