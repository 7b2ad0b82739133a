/*
 * Builds the top groups panel of the group rights page: a button strip sits above an SfDataGrid
 * that shows the view model's UserGroupsWithPermissions. The view model and every control live in
 * static fields, so the handlers always act on whichever page last called CreateGroupsGrid, and
 * that call must happen before any handler runs. Selection moves in a loop. Activating a cell
 * writes SelectedUserId and reloads from the server. A new ItemsSource reselects the row with that
 * id. A SelectedUserId change enables or disables the edit and remove buttons from the group's
 * IsEditable. Double-click, create and edit navigate to other routes with arguments.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.Menu;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using PeltaZa.Converters;
using PeltaZa.Handlers.Themes;
using BRIRAREN.Libs.Sessions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using MessagesRepository = PeltaZa.BL.Repository.MessagesRepository;
using ThemesControlsWatcher = PeltaZa.Controls.ThemesControlsWatcher;

namespace PeltaZa.Pages.GroupsRightsPage.View;

internal static class GroupRightsGroupsPanelFactory {
  /// <summary>
  /// Shared by all static handlers below; assigned once per CreateGroupsGrid call.
  /// </summary>
  private static GroupRightsPageViewModel _groupRightsPageViewModel;
  private static SfDataGrid _sfDataGrid;
  private static IconicButton _refreshButton;
  private static IconicButton _createNewGroupButton;
  private static IconicButton _editGroupButton;
  private static IconicButton _copyGroupButton;
  private static IconicButton _removeGroupButton;
  private static IconicButton _saveGroupButton;

  /// <summary>
  /// create groups panel
  /// </summary>
  public static void CreateGroupsGrid(Grid mainGrid, GroupRightsPageViewModel groupRightsPageViewModel) {
    // Stored first because CreateSfDataGrid uses it as the grid's DataContext, and the button
    // handlers read it later.
    _groupRightsPageViewModel = groupRightsPageViewModel;
    var groupsGrid = new Grid();

    // Define rows
    groupsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) });
    groupsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

    CreateSfDataGrid(groupsGrid);
    CreateButtonsPanel(groupsGrid);

    // Subscribed only after CreateButtonsPanel, because the handler writes to _removeGroupButton
    // and _editGroupButton, which are null until then.
    _groupRightsPageViewModel.PropertyChanged += _groupRightsPageViewModel_PropertyChanged;
    // Add control
    mainGrid.Children.Add(groupsGrid);
    // Places the panel in the top row across both columns of the 2x2 grid built by
    // GroupsRightsPageView.
    Grid.SetRow(groupsGrid, 0);
    Grid.SetColumnSpan(groupsGrid, 2);
  }

  private static void _groupRightsPageViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
    if (e.PropertyName == nameof(GroupRightsPageViewModel.SelectedUserId)) {
      // Requires that UserGroupsWithPermissions holds an item with SelectedUserId. First throws
      // InvalidOperationException if none matches, and nothing here catches it.
      var isEditable = _groupRightsPageViewModel.UserGroupsWithPermissions.First(x => x.Id == _groupRightsPageViewModel.SelectedUserId).IsEditable;
      _removeGroupButton.IsEnabled = isEditable;
      _editGroupButton.IsEnabled = isEditable;
    }
  }
  /// <summary>
  /// create groups data grid
  /// </summary>
  private static void CreateSfDataGrid(Grid groupsGrid) {
    _sfDataGrid = new SfDataGrid();
    SfThemesController.AddThemedElement(_sfDataGrid);
    _sfDataGrid.Tag = new ElementTagDataModel {
      HelpMessageKey = ""
    };
    _sfDataGrid.VerticalAlignment = VerticalAlignment.Stretch;
    _sfDataGrid.RowHeight = 30;
    _sfDataGrid.DataContext = _groupRightsPageViewModel;

    // Call the associator method
    ThemesControlsWatcher.SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(_sfDataGrid, EnumPages.None));

    _sfDataGrid.ColumnSizer = GridLengthUnitType.Star;
    _sfDataGrid.SelectionMode = GridSelectionMode.Single;

    _sfDataGrid.AutoGenerateColumns = false;
    _sfDataGrid.Columns.Add(new GridTextColumn {
      MappingName = nameof(GroupsAndPermissionsModel.Name),
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.Name"),
      ColumnSizer = GridLengthUnitType.Star
    });
    _sfDataGrid.Columns.Add(new GridTextColumn {
      MappingName = nameof(GroupsAndPermissionsModel.NumberOfUsers),
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.Count"),
      ColumnSizer = GridLengthUnitType.Star
    });
    // nameof yields only the last identifier, so the path is built as "UserType.ValueName". The
    // column then shows the nested property of each row's UserType, and Branch.Name below works
    // the same way.
    _sfDataGrid.Columns.Add(new GridTextColumn {
      MappingName = $"{nameof(GroupsAndPermissionsModel.UserType)}.{nameof(GroupsAndPermissionsModel.UserType.ValueName)}",
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.UserTypeName"),
      ColumnSizer = GridLengthUnitType.Star,
    });
    _sfDataGrid.Columns.Add(new GridTextColumn {
      MappingName = $"{nameof(GroupsAndPermissionsModel.Branch)}.{nameof(GroupsAndPermissionsModel.Branch.Name)}",
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.BranchName"),
      ColumnSizer = GridLengthUnitType.Star
    });
    _sfDataGrid.Columns.Add(new GridCheckBoxColumn {
      MappingName = nameof(GroupsAndPermissionsModel.IsSystem),
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.IsSystem"),
      ColumnSizer = GridLengthUnitType.Star
    });
    _sfDataGrid.Columns.Add(new GridCheckBoxColumn {
      MappingName = nameof(GroupsAndPermissionsModel.IsDeleted),
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.IsDeleted"),
      ColumnSizer = GridLengthUnitType.Star
    });
    _sfDataGrid.Columns.Add(new GridCheckBoxColumn {
      MappingName = nameof(GroupsAndPermissionsModel.IsSaleEligible),
      HeaderText = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_DataGrid.IsSaleEligible"),
      ColumnSizer = GridLengthUnitType.Star
    });


    _sfDataGrid.CurrentCellActivated += SfDataGrid_CurrentCellActivated;
    _sfDataGrid.MouseDoubleClick += SfDataGrid_MouseDoubleClick;
    _sfDataGrid.AllowResizingColumns = false;

    // Subscribed before the ItemsSource binding is set, so a source supplied by that binding also
    // runs the reselection logic.
    _sfDataGrid.ItemsSourceChanged += SfDataGrid_ItemsSourceChanged;

    _sfDataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding(nameof(_groupRightsPageViewModel.UserGroupsWithPermissions)));

    groupsGrid.Children.Add(_sfDataGrid);
    Grid.SetRow(_sfDataGrid, 1);
  }

  #region events


  private static void SfDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
    try {

      // Uses the grid's current item rather than the row under the mouse, so a double-click
      // anywhere opens the row whose cell is current.
      var model = _sfDataGrid?.CurrentItem as GroupsAndPermissionsModel;

      if (model is not null && model is not null) {
        // Opens the users-in-group route and passes the group's Id as the "groupId" argument.
        PeltaZa.Navigation.NavigationManagement.GlobalNavigationManager.Navigate("/management/groupsandpermissions/usersingroup", new List<KeyValuePair<string, object>>
        {
          new("groupId", model.Id),
        });
      }


    } catch (Exception ex) { }
  }

  /// <summary>
  /// Restores the selection after the list is replaced. Example: with SelectedUserId 7, the row
  /// with Id 7 is selected, and if no row has Id 7 the selection becomes null. A value of 0 means
  /// no choice has been made yet. In that case the first row is selected and its Id is written
  /// back, which raises PropertyChanged and sets the edit and remove buttons.
  /// </summary>
  private static void SfDataGrid_ItemsSourceChanged(object? sender, GridItemsSourceChangedEventArgs e) {
    if (_sfDataGrid.ItemsSource is System.Collections.ObjectModel.ObservableCollection<GroupsAndPermissionsModel> dataSource) {
      if (_groupRightsPageViewModel.SelectedUserId != 0) {
        _sfDataGrid.SelectedItem = dataSource.FirstOrDefault(x => x.Id == _groupRightsPageViewModel.SelectedUserId);
      } else {
        if (dataSource.Count > 0) {
          _sfDataGrid.SelectedItem = dataSource.First();
          _groupRightsPageViewModel.SelectedUserId = dataSource.First().Id;
        }
      }
    }
  }
  /// <summary>
  /// If the sender is not an SfDataGrid or the current item is not a GroupsAndPermissionsModel, a
  /// NullReferenceException is caught and swallowed, so neither the selection nor the data changes.
  /// </summary>
  private static void SfDataGrid_CurrentCellActivated(object sender, CurrentCellActivatedEventArgs e) {
    try {
      var dg = sender as SfDataGrid;
      var selectedItem = dg.CurrentItem as GroupsAndPermissionsModel;
      var id = selectedItem.Id;

      // The id is set before the reload, so the ItemsSourceChanged handler can reselect the same
      // row when new data arrives.
      _groupRightsPageViewModel.SelectedUserId = id;
      _groupRightsPageViewModel.GetUserGroupsWithPermissionsFromServer();
    } catch (Exception ex) { }
  }

  #endregion



  /// <summary>
  /// create buttons panel
  /// </summary>

  private static void CreateButtonsPanel(Grid groupsGrid) {

    // Buttons appear in the order added. Separators split refresh, the group editing actions and
    // save.
    var menuStack = new MenuStack();

    _refreshButton = RefreshButton();
    menuStack.AddElement(_refreshButton);

    menuStack.AddElement(new MenuStackSeparator());

    _createNewGroupButton = CreateNewGroupButton();
    // Each editing button carries GroupManage as its required permission in the Tag. The refresh
    // button gets no such tag.
    _createNewGroupButton.Tag = new ElementTagDataModel {
      AccessEnumUserPermission = EnumUserPermission.GroupManage
    };

    menuStack.AddElement(_createNewGroupButton);

    _editGroupButton = EditGroupButton();
    _editGroupButton.Tag = new ElementTagDataModel {
      AccessEnumUserPermission = EnumUserPermission.GroupManage
    };
    menuStack.AddElement(_editGroupButton);



    _copyGroupButton = CopyGroupButton();
    _copyGroupButton.Tag = new ElementTagDataModel {
      AccessEnumUserPermission = EnumUserPermission.GroupManage
    };
    menuStack.AddElement(_copyGroupButton);



    _removeGroupButton = RemoveGroupButton();
    _removeGroupButton.Tag = new ElementTagDataModel {
      AccessEnumUserPermission = EnumUserPermission.GroupManage
    };
    menuStack.AddElement(_removeGroupButton);

    menuStack.AddElement(new MenuStackSeparator());

    _saveGroupButton = SaveGroupButton();
    _saveGroupButton.Tag = new ElementTagDataModel {
      AccessEnumUserPermission = EnumUserPermission.GroupManage
    };
    menuStack.AddElement(_saveGroupButton);

    groupsGrid.Children.Add(menuStack);
    Grid.SetRow(menuStack, 0);

  }



  #region Buttons

  ///<summary>Refresh button</summary>
  private static IconicButton RefreshButton() {
    var button = new IconicButton(new SymbolIcon(symbol: SymbolRegular.ArrowClockwise24) {
      Tag = new ElementTagDataModel {
        HelpMessageKey = ""
      }
    }) {
      PauseMilliseconds = 500
    };
    button.Clicked += RefreshButton_Clicked;
    button.ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Refresh");
    return button;
  }
  /// <summary>
  /// Refresh button clicked
  /// </summary>
  static void RefreshButton_Clicked(object? sender, EventArgs e) {
    // Reloads the list. If that replaces ItemsSource, SfDataGrid_ItemsSourceChanged reselects the
    // group in SelectedUserId.
    _groupRightsPageViewModel.GetUserGroupsWithPermissionsFromServer();
  }

  /// <summary>
  /// Create button
  /// </summary>
  static IconicButton CreateNewGroupButton() {
    var button = new IconicButton(new SymbolIcon(symbol: SymbolRegular.Add24) {
      Tag = new ElementTagDataModel {
        HelpMessageKey = ""
      }
    });
    button.ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Create");
    // Opens the group editor in Add mode with no id, unlike the edit button, which also passes the
    // selected id.
    button.Clicked += (_, _) => {
      PeltaZa.Navigation.NavigationManagement.GlobalNavigationManager.NavigateAction("/managegroups", [
        new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Add),        
      ]);
    };
    return button;
  }

  ///<summary>Copy button</summary>
  private static IconicButton CopyGroupButton() {
    var button = new IconicButton(new SymbolIcon(symbol: SymbolRegular.Copy24)) {
      PauseMilliseconds = 500
    };
    button.Clicked += CopyButton_Clicked;
    button.ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Copy");
    return button;
  }
  /// <summary>
  /// Copy button clicked
  /// </summary>
  static void CopyButton_Clicked(object? sender, EventArgs e) {
    _groupRightsPageViewModel.CopyCurrentUserGroup();
  }

  ///<summary>Remove button</summary>
  private static IconicButton RemoveGroupButton() {
    var button = new IconicButton(new SymbolIcon(symbol: SymbolRegular.Delete24)) {
      PauseMilliseconds = 500
    };
    button.SetBinding(UIElement.IsEnabledProperty, new Binding("CurrentUserGroupWithPermissions.CurrentUserGroup.IsSystem") {
      Converter = new BoolInvertConverter()
    });
    button.Clicked += RemoveButton_Clicked;
    button.ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Remove");
    return button;
  }
  /// <summary>
  /// Remove button clicked
  /// </summary>
  static void RemoveButton_Clicked(object? sender, EventArgs e) {
    _groupRightsPageViewModel.RemoveCurrentUserGroup();
  }

  ///<summary>Save button</summary>
  private static IconicButton SaveGroupButton() {
    var button = new IconicButton(new SymbolIcon(symbol: SymbolRegular.Save24));
    // Save is enabled only while the view model's HasChanges is true.
    button.SetBinding(UIElement.IsEnabledProperty, new Binding(nameof(_groupRightsPageViewModel.HasChanges)));
    button.ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Save");
    button.Clicked += (_, _) => {
      _groupRightsPageViewModel.SaveCurrentUserGroup();
    };
    return button;
  }

  ///<summary>Edit button</summary>
  private static IconicButton EditGroupButton() {
    var button = new IconicButton(new SymbolIcon(symbol: SymbolRegular.Edit24)) {
      ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Edit")
    };
    button.Clicked += (_, _) => {
      // Passes SelectedUserId as "id", the same value the grid's selection handlers keep up to
      // date.
      PeltaZa.Navigation.NavigationManagement.GlobalNavigationManager.NavigateAction("/managegroups", [
        new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Edit),
        new KeyValuePair<string, object>("id", _groupRightsPageViewModel.SelectedUserId)
      ]);
    };
    return button;
  }
  #endregion
}
