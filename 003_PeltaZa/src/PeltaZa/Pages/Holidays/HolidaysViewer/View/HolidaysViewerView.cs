/*
 * Shows holidays in a search grid and offers add, edit and delete buttons that open the manage
 * page or act on the selected holiday. The view creates HolidaysViewerModel, hands it the grid
 * through its _searchGridControl field, and wires the grid's search function and selection event
 * to the model. The edit and delete buttons take their enabled state from bindings on the model's
 * SelectedHoliday. All three buttons carry the HolidaysManage permission in their tags. When
 * navigation returns to this page, the last search is run again, so changes saved on the manage
 * page show up.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.Holidays;
using PeltaZa.Pages.Holidays.HolidaysActions.ManageHolidays;
using BRIRAREN.Libs.Sessions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Holidays.HolidaysViewer.View
{
    internal class HolidaysViewerView : Page, INavigationPage
    {
        HolidaysViewerModel _holidaysViewerModel;
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        public HolidaysViewerView()
        {
            _holidaysViewerModel = new HolidaysViewerModel();
            DataContext = _holidaysViewerModel;
            SearchGridControl<UxHoliday> searchGridControl = new SearchGridControl<UxHoliday>(true, EnumPages.EnumHolidays);
            searchGridControl.SearchFunction = _holidaysViewerModel.Send;
            searchGridControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            // MappingName must match UxHoliday property names; the dates use a ValueBinding with
            // the same dd.MM.yyyy HH:mm:ss format as the manage page pickers.
            searchGridControl.SetSfDataGridColumns(
                new Syncfusion.UI.Xaml.Grid.Columns
                {
                    new Syncfusion.UI.Xaml.Grid.GridTextColumn { HeaderText = MessagesRepository.Instance.Get("UxHoliday_Name"), MappingName = "Name" },
                    new Syncfusion.UI.Xaml.Grid.GridTextColumn { HeaderText = MessagesRepository.Instance.Get("UxHoliday_BeginTime"), MappingName = "BeginTime", ValueBinding = new System.Windows.Data.Binding("BeginTime") { StringFormat = "dd.MM.yyyy HH:mm:ss" } },
                    new Syncfusion.UI.Xaml.Grid.GridTextColumn { HeaderText = MessagesRepository.Instance.Get("UxHoliday_EndTime"), MappingName = "EndTime",  ValueBinding = new System.Windows.Data.Binding("EndTime") { StringFormat = "dd.MM.yyyy HH:mm:ss" } }
                });
            // Selection changes go to the model, which keeps SelectedHoliday for the edit and
            // delete buttons.
            searchGridControl.SelectedItemChanged += _holidaysViewerModel.SearchGridControl_SelectedItemChanged;
            searchGridControl.SearchAutoEmpty();
            // Must be assigned before CreateMenuButtons, because each button is added through the
            // model's grid reference.
            _holidaysViewerModel._searchGridControl = searchGridControl;
            CreateMenuButtons();
            Content = searchGridControl;
        }

        #region Menu Buttons
        void CreateMenuButtons()
        {
            CreateAddButton();
            CreateEditButton();
            CreateDeleteButton();
        }

        void CreateAddButton()
        {
            IconicButton iconicButton = new IconicButton(new SymbolIcon(SymbolRegular.DataPie24, 24));
            iconicButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.HolidaysManage };
            iconicButton.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");

            iconicButton.Clicked += (_, _) =>
            {
                // Add mode passes no id, so the manage page starts with the range from today to
                // tomorrow.
                GlobalNavigationManager.NavigateAction("/manageholidaysview", new List<KeyValuePair<string, object>>()
                {
                    { new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Add) }
                });
            };

            _holidaysViewerModel._searchGridControl.AddMenuElement(iconicButton);
        }

        void CreateEditButton()
        {
            IconicButton iconicButton = new IconicButton(new SymbolIcon(SymbolRegular.GanttChart24, 24));
            iconicButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.HolidaysManage };
            iconicButton.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");

            _holidaysViewerModel._searchGridControl.AddMenuElement(iconicButton);
            // Bound by path against the page DataContext, the model, so the enabled state follows
            // SelectedHoliday.
            iconicButton.SetBinding(IsEnabledProperty, new Binding("SelectedHoliday") { Converter = new NullToBoolConverter() });

            iconicButton.Clicked += (_, _) =>
            {
                GlobalNavigationManager.NavigateAction("/manageholidaysview", new List<KeyValuePair<string, object>>()
                {
                    { new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Edit) },
                    { new KeyValuePair<string, object>("id", _holidaysViewerModel.SelectedHoliday.HolidayId) }
                });
            };
        }

        void CreateDeleteButton()
        {
            // The delegate calls DeleteSelectedHoliday and then returns an already completed task
            // without awaiting anything.
            SGDeleteButton sGDeleteButton = new SGDeleteButton(() => {

                _holidaysViewerModel.DeleteSelectedHoliday();

                return Task.CompletedTask;
            });

            sGDeleteButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.HolidaysManage };
            sGDeleteButton.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");

            _holidaysViewerModel._searchGridControl.AddMenuElement(sGDeleteButton);
            // Same enabled binding as the edit button, on SelectedHoliday through the page
            // DataContext.
            sGDeleteButton.SetBinding(IsEnabledProperty, new Binding("SelectedHoliday") { Converter = new NullToBoolConverter() });
        }
        #endregion

        public void NavigatedBack()
        {
            try
            {
                // Runs the previous search again; any exception is caught and ignored, so
                // returning to the page does not fail because of it.
                _holidaysViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
            }
            catch
            { }
        }
    }
}
