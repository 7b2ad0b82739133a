/*
 * Manufacturer list page. Its content is a SearchGridControl whose searches run through the
 * model's Send, with add, edit and delete buttons in the grid's menu. The grid is stored on the
 * model before CreateMenuButtons runs, because each button is added through
 * _manufacturersViewerModel._searchGridControl. Add and edit navigate to
 * "/managemanufacturersview" with an EditWindowMode, plus an id for edit, which
 * ManageManufacturersView reads in InitNavigation. The enabled state of edit and delete is bound
 * to SelectedManufacturer through NullToBoolConverter. NavigatedBack re-runs the last search.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Manufacturers.ManufacturersViewer.View
{
    internal class ManufacturersViewerView : Page, INavigationPage
    {
        private ManufacturersViewerModel _manufacturersViewerModel;

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        public ManufacturersViewerView()
        {
            _manufacturersViewerModel = new ManufacturersViewerModel();

            // The edit and delete IsEnabled bindings resolve SelectedManufacturer against this
            // DataContext.
            DataContext = _manufacturersViewerModel;

            SearchGridControl<UxManufacturer> searchGridControl = new SearchGridControl<UxManufacturer>(true, EnumPages.EnumManufacturers);
            // The grid calls the model for each search instead of querying on its own.
            searchGridControl.SearchFunction = _manufacturersViewerModel.Send;
            searchGridControl.HorizontalAlignment = HorizontalAlignment.Stretch;

            searchGridControl.SelectedItemChanged += _manufacturersViewerModel.SearchGridControl_SelectedItemChanged;

            searchGridControl.SearchAutoEmpty();
            // Must come before CreateMenuButtons; otherwise AddMenuElement would be called on a
            // null field.
            _manufacturersViewerModel._searchGridControl = searchGridControl;

            CreateMenuButtons();

            Content = searchGridControl;
        }

        private void CreateMenuButtons()
        {
            CreateAddButton();
            CreateEditButton();
            CreateDeleteButton();
        }

        private void CreateAddButton()
        {
            SymbolIcon addSymbolIcon = new SymbolIcon(SymbolRegular.Add48, 24, false);
            IconicButton addButton = new IconicButton(addSymbolIcon);
            addButton.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");

            addButton.Clicked += (_, _) =>
            {
                // Add mode passes no id, so the edit page's model keeps _id at 0.
                GlobalNavigationManager.NavigateAction("/managemanufacturersview",
                [
                    new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Add),
                ]);
            };

            _manufacturersViewerModel._searchGridControl.AddMenuElement(addButton);
        }

        private void CreateEditButton()
        {
            SymbolIcon editSymbolIcon = new SymbolIcon(SymbolRegular.Edit48, 24, false);
            IconicButton editButton = new IconicButton(editSymbolIcon);
            editButton.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");

            _manufacturersViewerModel._searchGridControl.AddMenuElement(editButton);

            editButton.SetBinding(UIElement.IsEnabledProperty,
                new Binding(nameof(ManufacturersViewerModel.SelectedManufacturer)) { Converter = new NullToBoolConverter() });

            editButton.Clicked += (_, _) =>
            {
                // The "!" relies on the button being disabled while nothing is selected. The id is
                // boxed from ManufacturerId, and LoadEditMode accepts it only if it is an int.
                GlobalNavigationManager.NavigateAction("/managemanufacturersview",
                [
                    new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Edit),
                    new KeyValuePair<string, object>("id", _manufacturersViewerModel.SelectedManufacturer!.ManufacturerId),
                ]);
            };
        }

        private void CreateDeleteButton()
        {
            // The returned task is already complete, so it does not track the delete call itself.
            SGDeleteButton deleteButton = new SGDeleteButton(() =>
            {
                _manufacturersViewerModel.DeleteSelectedManufacturer();
                return Task.CompletedTask;
            });
            deleteButton.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");

            _manufacturersViewerModel._searchGridControl.AddMenuElement(deleteButton);

            deleteButton.SetBinding(UIElement.IsEnabledProperty,
                new Binding(nameof(ManufacturersViewerModel.SelectedManufacturer)) { Converter = new NullToBoolConverter() });
        }

        public void NavigatedBack()
        {
            try
            {
                // The null-conditionals cover a model or grid that is not set, and any exception
                // from the re-search is caught and dropped, so returning to this page does not
                // fail on it.
                _manufacturersViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
            }
            catch
            {
            }
        }
    }
}
