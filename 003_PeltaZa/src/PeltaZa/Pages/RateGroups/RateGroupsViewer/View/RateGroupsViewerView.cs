/*
 * Builds the rate group list page: a SearchGridControl over UxRateGroup whose searches run through
 * the model's Send, plus add, edit and delete menu buttons attached to that grid. Add and edit
 * navigate to "/managerategroupsview" with an "EditWindowMode" argument, and edit also passes the
 * selected "id" the manage page reads. Edit and delete enable through a binding on
 * SelectedRateGroup with NullToBoolConverter, and every button is tagged with the RateGroupsManage
 * permission. Coming back from the manage page reruns the last search.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Sessions;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.RateGroups.RateGroupsViewer.View
{
    class RateGroupsViewerView : Page, INavigationPage
    {
        #region Properties & Fields - Non-Nullable

        private RateGroupsViewerModel _rateGroupsViewerModel; 

        #endregion

        #region Properties & Fields - Nullable

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// The grid must be created and stored in the model's _searchGridControl before
        /// CreateMenuButtons, since every button is added through that field.
        /// </summary>
        public RateGroupsViewerView()
        {
            _rateGroupsViewerModel = new RateGroupsViewerModel();
            DataContext = _rateGroupsViewerModel;
            SearchGridControl<BL.DTO.Admission.RateGroups.UxRateGroup> uxRateGroupSearchGridControl = new(true, EnumPages.EnumRateGroups)
            {
                SearchFunction = _rateGroupsViewerModel.Send,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            uxRateGroupSearchGridControl.SelectedItemChanged += _rateGroupsViewerModel.SearchGridControl_SelectedItemChanged;
            uxRateGroupSearchGridControl.SearchAutoEmpty();
            _rateGroupsViewerModel._searchGridControl = uxRateGroupSearchGridControl;

            CreateMenuButtons();
            // The grid is the whole page content; the menu buttons live inside it.
            Content = uxRateGroupSearchGridControl;
        }
        #endregion


        #region Menu Buttons

        private void CreateMenuButtons() {
            CreateAddButton();
            CreateEditButton();
            CreateDeleteButton();
        }

        private void CreateAddButton() {
            IconicButton addIconicButton = new(new SymbolIcon(SymbolRegular.Add24, 24, false));
            addIconicButton.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");
            // Only the mode is passed, so the manage page takes its add path and loads nothing.
            addIconicButton.Clicked += (_, _) => {
                GlobalNavigationManager.NavigateAction("/managerategroupsview",
                new()
                {
                    new("EditWindowMode",BL.Enums.EnumEditWindowMode.Add)
                });
            };
            addIconicButton.Tag = new ElementTagDataModel
            {
                AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.RateGroupsManage
            };
            _rateGroupsViewerModel._searchGridControl.AddMenuElement(addIconicButton);
        }
        private void CreateEditButton() {
            IconicButton editIconicButton = new(new SymbolIcon(SymbolRegular.DocumentEdit24, 24, false));
            editIconicButton.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");
            _rateGroupsViewerModel._searchGridControl.AddMenuElement(editIconicButton);
            // The path is resolved against DataContext, the model, which raises PropertyChanged
            // for SelectedRateGroup on each selection change.
            editIconicButton.SetBinding(IsEnabledProperty, new Binding(nameof(_rateGroupsViewerModel.SelectedRateGroup))
            {
                Converter = new NullToBoolConverter()
            });
            editIconicButton.Tag = new ElementTagDataModel
            {
                AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.RateGroupsManage
            };
            // SelectedRateGroup is read at click time; the boxed int id is what the manage page's
            // "is int" pattern expects.
            editIconicButton.Clicked += (_, _) => {
                GlobalNavigationManager.NavigateAction("/managerategroupsview", new() {
                new("EditWindowMode", BL.Enums.EnumEditWindowMode.Edit),
                new("id",_rateGroupsViewerModel.SelectedRateGroup.RateGroupId)
                });
            };
           
        }
        private void CreateDeleteButton() {
            IconicButton deleteIconicButton = new(new SymbolIcon(SymbolRegular.Delete24,24,false));
            deleteIconicButton.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");
            _rateGroupsViewerModel._searchGridControl.AddMenuElement(deleteIconicButton);
            deleteIconicButton.SetBinding(IsEnabledProperty, new Binding(nameof(_rateGroupsViewerModel.SelectedRateGroup))
            {
                Converter = new NullToBoolConverter()
            });
            deleteIconicButton.Tag = new ElementTagDataModel
            {
                AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.RateGroupsManage
            };
            // Delete is sent directly with no confirmation; DeleteSelectedRateGroup is async void,
            // so the click returns before the request completes.
            deleteIconicButton.Clicked += (_, _) => {
                _rateGroupsViewerModel.DeleteSelectedRateGroup();
            }; 
        }
        #endregion






        /// <summary>
        /// Refreshes with the last search after returning from the manage page; null-conditionals
        /// and the empty catch make a missing grid or a failed search leave the page as it was.
        /// </summary>
        public void NavigatedBack() {
            try
            {
                _rateGroupsViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
            }
            catch { }
        }
        public void InitNavigation()
        {
        }

        /// <summary>
        /// Leaving this page is always allowed.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            return true;
        }
    }
}
