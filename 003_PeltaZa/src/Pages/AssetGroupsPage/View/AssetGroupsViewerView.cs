/*
 * A two-pane page with an asset-group SearchGridControl on the left and an asset SearchGridControl
 * on the right, split by a 3-pixel column in a 1:1.5 star ratio. Both grids take their search
 * functions and selection handlers from a shared AssetGroupsViewerModel. The model also receives
 * references to both controls and, as DataContext, is the source of every button binding. The Add
 * and Edit buttons navigate to /manageassetgroupview with argument pairs that ManageAssetGroupView
 * reads back. NavigatedBack reruns the model's last search, so returning from that page shows the
 * saved changes.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PeltaZa.Pages.AssetGroupsPage.View
{
    internal class AssetGroupsViewerView : Page, INavigationPage
    {
        private AssetGroupsViewerModel _model;
        private SearchGridControl<UxAssetGroup> _assetGroupsSearchGridControl;
        private SearchGridControl<UxAsset> _assetsGridControl;
        private Grid _grid;
        public NavigationRouteItem ConnectedNavigationRouteItem
        {
            get { return _model.ConnectedNavigationRouteItem; }
            set { _model.ConnectedNavigationRouteItem = value; }
        }
        public List<KeyValuePair<string, object>>? AnotherArgs
        {
            get { return _model.AnotherArgs; }
            set { _model.AnotherArgs = value; }
        }
        public AssetGroupsViewerView()
        {
            _model = new AssetGroupsViewerModel();
            _grid = new Grid();
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // This column holds no control and only serves as a fixed gap between the two panes.
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Pixel) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
            // Set before any SetBinding call, so every binding path below resolves against the
            // model and must match one of its members.
            DataContext = _model;
            _assetGroupsSearchGridControl = new SearchGridControl<UxAssetGroup>(true, EnumPages.EnumAssetGroups);
            // The model receives the control before the first search runs.
            _model.assetGroupsSearchGridControl = _assetGroupsSearchGridControl;
            _assetGroupsSearchGridControl.SearchFunction = _model.SendAssetGroupsSearchFunc;
            _assetGroupsSearchGridControl.SelectedItemsArrayChanged += _model._assetGroupsSearchGridControl_SelectedItemsArrayChanged;
            _assetGroupsSearchGridControl.SelectedItemChanged += _model._assetGroupsSearchGridControl_SelectedItemChanged;
            _assetGroupsSearchGridControl.HorizontalAlignment = HorizontalAlignment.Stretch;

            _grid.Children.Add(_assetGroupsSearchGridControl);
            Grid.SetColumn(_assetGroupsSearchGridControl, 0);

            _assetGroupsSearchGridControl.SearchAutoEmpty();

            // This must follow the creation of _assetGroupsSearchGridControl, because each button
            // is added to that control's menu; likewise, CreateAssetsMenuButtons runs only after
            // _assetsGridControl exists.
            CreateMenuButtons();

            _assetsGridControl = new SearchGridControl<UxAsset>(true, EnumPages.EnumAssetGroups);
            _assetsGridControl.SearchFunction = _model.SendAssetsInGroupSearchFunc;
            _assetsGridControl.SelectedItemsArrayChanged += _model._assetsGridControl_SelectedItemsArrayChanged;
            _assetsGridControl.SelectedItemChanged += _model._assetsGridControl_SelectedItemChanged;
            _assetsGridControl.HorizontalAlignment = HorizontalAlignment.Stretch;
            // The whole asset pane is bound to selectedUxAssetGroup through NullToBoolConverter,
            // tying it to the current group selection.
            _assetsGridControl.SetBinding(IsEnabledProperty, new Binding("selectedUxAssetGroup") { Converter = new Converters.NullToBoolConverter() });
            _grid.Children.Add(_assetsGridControl);

            CreateAssetsMenuButtons();
            _model.assetsGridControl = _assetsGridControl;

            Grid.SetColumn(_assetsGridControl, 2);

            Content = _grid;
        }
        public void CreateAssetsMenuButtons()
        {
            CreateAssignButton();
            CreateUnAssignButton();
        }
        private void CreateAssignButton()
        {
            Controls.IconicButton button = new Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.List24, 24));
            button.ToolTip = MessagesRepository.Instance.Get("AssetGroupsView_Assign");
            // All five menu buttons on this page carry the same WarehouseManage permission tag.
            button.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.WarehouseManage };
            button.Clicked += _model.AssignClicked;
            button.SetBinding(IsEnabledProperty, new Binding("selectedUxAssetGroup") { Converter = new Converters.NullToBoolConverter() });
            _assetsGridControl.AddMenuElement(button);
        }
        private void CreateUnAssignButton()
        {
            // The lambda returns an already completed task, so the button treats the action as
            // finished as soon as SendUnAssignAssets returns.
            var button = new SGDeleteButton(() =>
            {
                _model.SendUnAssignAssets(this, EventArgs.Empty);
                return System.Threading.Tasks.Task.CompletedTask;
            });
            button.ToolTip = MessagesRepository.Instance.Get("AssetGroupsView_UnAssign");
            // Unlike the assign button, this one follows the selected asset, not the selected
            // group.
            button.SetBinding(IsEnabledProperty, new Binding("selectedUxAsset") { Converter = new Converters.NullToBoolConverter() });
            button.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.WarehouseManage };
            _assetsGridControl.AddMenuElement(button);
        }

        private void CreateMenuButtons()
        {
            CreateAddButton();
            CreateEditButton();
            CreateDeleteButton();
        }
        private void CreateAddButton()
        {
            Controls.IconicButton button = new Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.List24, 24));
            button.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");
            button.Clicked += (_, _) =>
            {
                // Only the mode is passed, so on the manage page the model keeps id 0 and an unset
                // Name.
                GlobalNavigationManager.NavigateAction("/manageassetgroupview", 
                    new List<KeyValuePair<string, object>> { 
                        new("EditWindowMode", BL.Enums.EnumEditWindowMode.Add) });
            };
            button.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.WarehouseManage };
            _assetGroupsSearchGridControl.AddMenuElement(button);
        }
        private void CreateEditButton()
        {
            Controls.IconicButton button = new Controls.IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Edit24, 24));
            button.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");
            _assetGroupsSearchGridControl.AddMenuElement(button);
            // Bound to the array property selectedUxAssetGroups through
            // ArrayToSingleSelectedButtonConverter, whereas the delete button follows the single
            // selectedUxAssetGroup.
            button.SetBinding(IsEnabledProperty, new Binding("selectedUxAssetGroups") { Converter = new Converters.ArrayToSingleSelectedButtonConverter() });
            button.Clicked += (_, _) =>
            {
                // selectedUxAssetGroup is read at click time, and its Id and Name go under the
                // "id" and "uxAssetGroup_name" keys that ManageAssetGroupView.LoadEditMode looks
                // up.
                GlobalNavigationManager.NavigateAction("/manageassetgroupview",
                    new List<KeyValuePair<string, object>> {
                        new("EditWindowMode", BL.Enums.EnumEditWindowMode.Edit),
                        new("id", _model.selectedUxAssetGroup.AssetGroupId),
                        new("uxAssetGroup_name", _model.selectedUxAssetGroup.Name) }); 
            };
            button.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.WarehouseManage };
        }
        public void NavigatedBack()
        {
            // A successful save on the manage page calls NavigateBack, so the refresh runs right
            // after a group is added or renamed.
            _model.SendLastSearch();
        }
        private void CreateDeleteButton()
        {
            var button = new SGDeleteButton(() =>
            {
                // As with unassign, a completed task is returned immediately after the model's
                // handler returns.
                _model.DeleteButton_Clicked(this, EventArgs.Empty);
                return System.Threading.Tasks.Task.CompletedTask;
            });
            button.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");
            _assetGroupsSearchGridControl.AddMenuElement(button);
            button.SetBinding(IsEnabledProperty, new Binding("selectedUxAssetGroup") { Converter = new Converters.NullToBoolConverter() });
            button.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.WarehouseManage };
        }
    }
}
