/*
 * Page that lists venues in a search grid with add, edit and delete buttons above it. The
 * constructor makes the view model the DataContext so that bindings on SelectedVenue resolve. It
 * builds the grid wired to the model's Send and selection handler, hands the grid to the model,
 * and only then creates the buttons, each of which reads that grid reference. Add and edit
 * navigate to the manage page with a mode argument, and delete goes through the model. Coming back
 * to the page re-runs the last search.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Sessions;
using System.Collections.Generic;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Venues.VenuesViewer.View;

internal class VenuesViewerView : Page, INavigationPage
{
    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

    VenuesViewerModel _venuesViewerModel;
    public VenuesViewerView()
    {
        _venuesViewerModel = new();
        this.DataContext = _venuesViewerModel;
        var simpleSearchGridControl = new SearchGridControl<BL.DTO.Admission.Venues.UxVenue>(isAutoSearch: true,
                                                                                           enumPage: EnumPages.EnumVenues)
        {
            SearchFunction = _venuesViewerModel.Send,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
        };
        simpleSearchGridControl.SelectedItemChanged += _venuesViewerModel.SearchGridControl_SelectedItemChanged;
        simpleSearchGridControl.SearchAutoEmpty();
        // Must come before CreateMenuButtons, because every button method dereferences this field
        // with !.
        _venuesViewerModel._searchGridControl = simpleSearchGridControl;

        CreateMenuButtons();

        this.Content = simpleSearchGridControl;
    }

    void CreateMenuButtons()
    {
        CreateAddButton();
        CreateEditButton();
        CreateDeleteButton();
    }

    void CreateAddButton()
    {
        var AddButton = new IconicButton(new SymbolIcon(SymbolRegular.Add24, 24));
        AddButton.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");
        // This Tag is the ElementTagDataModel that the permission step in FrameworkElementsUtils
        // reads. When that step runs on this page, it collapses the button for sessions without
        // VenuesManage.
        AddButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.VenuesManage };

        AddButton.Clicked += (_, _) =>
        {
            // Add mode sends only the mode, with no id.
            GlobalNavigationManager.NavigateAction("/managevenuesview", [
                new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Add)
            ]);
        };
        _venuesViewerModel._searchGridControl!.AddMenuElement(AddButton);
    }

    void CreateEditButton()
    {
        var EditButton = new IconicButton(new SymbolIcon(SymbolRegular.Edit24, 24));
        EditButton.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");
        EditButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.VenuesManage };
        _venuesViewerModel._searchGridControl!.AddMenuElement(EditButton);
        // The binding source is the view model, inherited as DataContext. It re-evaluates whenever
        // the model raises PropertyChanged for SelectedVenue, and the result goes through
        // NullToBoolConverter.
        EditButton.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(VenuesViewerModel.SelectedVenue))
        {
            Converter = new Converters.NullToBoolConverter()
        });
        EditButton.Clicked += (_, _) =>
        {
            // The ! on SelectedVenue and VenueId assumes a venue is selected at the moment of the
            // click.
            GlobalNavigationManager.NavigateAction("/managevenuesview", [
                new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Edit),
                new KeyValuePair<string, object>("id", _venuesViewerModel.SelectedVenue!.VenueId!)
            ]);
        };

    }

    void CreateDeleteButton()
    {
        // The callback starts the async-void delete and returns a completed task at once, so the
        // button does not wait for the server reply or the refresh.
        var DeleteButton = new SGDeleteButton(() =>
        {
            _venuesViewerModel.DeleteSelectedVenue();
            return System.Threading.Tasks.Task.CompletedTask;
        })
        {
            Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.VenuesManage }
        };
        _venuesViewerModel._searchGridControl!.AddMenuElement(DeleteButton);
        DeleteButton.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");
        DeleteButton.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(VenuesViewerModel.SelectedVenue))
        {
            Converter = new Converters.NullToBoolConverter()
        });
    }

    /// <summary>
    /// Re-runs the last search when the user navigates back, so changes made on the manage page
    /// appear in the list. Any exception from the refresh is swallowed here.
    /// </summary>
    public void NavigatedBack()
    {
        try
        {
            _venuesViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
        }
        catch
        {
        }
    }
}
