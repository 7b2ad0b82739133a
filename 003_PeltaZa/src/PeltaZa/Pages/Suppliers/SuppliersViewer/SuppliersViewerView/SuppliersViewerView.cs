/*
 * Lists suppliers in an auto-searching SearchGridControl whose search function and selection
 * handler belong to SuppliersViewerModel. The view supplies three menu buttons, all tagged with
 * the SuppliersManage permission. Add navigates to the manage page in Add mode. Edit passes Edit
 * mode plus the selected supplier's id. Delete asks the model to remove the selection. Coming back
 * to the page re-runs the last search so changes show up.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using PeltaZa.Windows;
using BRIRAREN.Libs.Sessions;
using System.Collections.Generic;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Suppliers.SuppliersViewer.SuppliersViewerView;

/// <summary>
/// Navigation properties pass straight through to the model, so the model holds the route item and
/// arguments.
/// </summary>
internal class SuppliersViewerView : System.Windows.Controls.Page, INavigationPage
{
    public NavigationRouteItem ConnectedNavigationRouteItem
    {
        get => _suppliersViewerModel.ConnectedNavigationRouteItem;
        set => _suppliersViewerModel.ConnectedNavigationRouteItem = value;
    }

    public List<KeyValuePair<string, object>> AnotherArgs { get => _suppliersViewerModel.AnotherArgs; set => _suppliersViewerModel.AnotherArgs = value; }

    private SuppliersViewerModel _suppliersViewerModel;

    public SuppliersViewerView()
    {
        _suppliersViewerModel = new SuppliersViewerModel();
        DataContext = _suppliersViewerModel;

        // With isAutoSearch set, the grid calls the model's Send as its search function; selection
        // changes go to the model, which exposes SelectedUxSupplier for the bindings below.
        SearchGridControl<UxSupplier> searchGridControl = new(isAutoSearch: true, enumPage: EnumPages.EnumSuppliers)
        {
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
            SearchFunction = _suppliersViewerModel.Send
        };
        searchGridControl.SelectedItemChanged += _suppliersViewerModel.SearchGridControl_SelectedItemChanged;

        searchGridControl.SearchAutoEmpty();
        // The grid reference must reach the model before CreateMenuButtons, because every button
        // is added through _suppliersViewerModel._searchGridControl.
        _suppliersViewerModel._searchGridControl = searchGridControl;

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
        IconicButton iconicAddButton = new(new SymbolIcon(SymbolRegular.Add24))
        {
            ToolTip = MessagesRepository.Instance.Get("CommonAddButton"),
            Tag = new ElementTagDataModel() { AccessEnumUserPermission = EnumUserPermission.SuppliersManage }
        };

        // Only EditWindowMode is passed, so the manage page shows the add title and its model
        // keeps id 0.
        iconicAddButton.Clicked += (_, _) =>
        {
            GlobalNavigationManager.NavigateAction("/managesupplierview",
                [new("EditWindowMode", BL.Enums.EnumEditWindowMode.Add)]);
        };

        _suppliersViewerModel._searchGridControl.AddMenuElement(iconicAddButton);
    }

    private void CreateEditButton()
    {
        IconicButton iconicAddButton = new(new SymbolIcon(SymbolRegular.Edit24))
        {
            ToolTip = MessagesRepository.Instance.Get("CommonEditButton"),
            Tag = new ElementTagDataModel() { AccessEnumUserPermission = EnumUserPermission.SuppliersManage }
        };
        _suppliersViewerModel._searchGridControl.AddMenuElement(iconicAddButton);
        // Enablement depends on whether the DataContext's SelectedUxSupplier is null, through
        // NullToBoolConverter. The same binding guards the delete button.
        iconicAddButton.SetBinding(IsEnabledProperty, new System.Windows.Data.Binding("SelectedUxSupplier")
        {
            Converter = new PeltaZa.Converters.NullToBoolConverter()
        });

        iconicAddButton.Clicked += (_, _) =>
        {
            // LoadEditMode on the manage page reads the "id" entry and acts only when the boxed
            // value is an int.
            GlobalNavigationManager.NavigateAction("/managesupplierview",
                [new("EditWindowMode", BL.Enums.EnumEditWindowMode.Edit), new("id", _suppliersViewerModel.SelectedUxSupplier.SupplierId)]);
        };
    }

    private void CreateDeleteButton()
    {
        // The delete call runs synchronously inside the callback, which then returns an already
        // completed task.
        SGDeleteButton delButton = new(() =>
        {
            _suppliersViewerModel.DeleteSelectedSupplier();

            return Task.CompletedTask;
        })
        {
            Tag = new ElementTagDataModel() { AccessEnumUserPermission = EnumUserPermission.SuppliersManage },
            ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton"),
        };

        _suppliersViewerModel._searchGridControl.AddMenuElement(delButton);
        delButton.SetBinding(IsEnabledProperty, new System.Windows.Data.Binding("SelectedUxSupplier")
        {
            Converter = new PeltaZa.Converters.NullToBoolConverter()
        });
    }


    /// <summary>
    /// Re-running the search with the last pattern refreshes the list after an add or edit. Any
    /// exception from the refresh is swallowed, so navigating back never fails because of it.
    /// </summary>
    public void NavigatedBack()
    {
        try
        {
            _suppliersViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
        }
        catch
        {
        }
    }

    public void InitNavigation()
    {
    }

    /// <summary>
    /// Returning true always allows leaving this page, whatever the destination route.
    /// </summary>
    public bool NavigatingAway(string destinationRoute)
    {
        return true;
    }
}
