/*
 * Builds the company list page in code. It makes a CompanyViewerModel the DataContext, creates a
 * SearchGridControl whose searches call the model's Send, and puts add, edit and delete buttons in
 * the grid's menu. The grid must be handed to the model before CreateMenuButtons runs, since each
 * button creator dereferences the model's _searchGridControl with !. Add and edit navigate to the
 * manage page with an EditWindowMode argument and, for edit, the selected id. Coming back to this
 * page reruns the last search.
 */
using System.Collections.Frozen;
using System.Windows.Controls;
using System.Windows.Data;

using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;

using BRIRAREN.Libs.Sessions;

using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Companies.CompaniesViewer.View;

internal class CompanyViewerView : Page, INavigationPage
{
    private CompanyViewerModel _companyViewerModel;

    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }

    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

    public CompanyViewerView()
    {
        _companyViewerModel = new();

        DataContext = _companyViewerModel;

        SearchGridControl<UxCompany> searchGridControl = new(true, EnumPages.EnumCompanies)
        {
            SearchFunction = _companyViewerModel.Send,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
        };
        // Feeds grid selection into the model so SelectedCompany and the button bindings stay in
        // step.
        searchGridControl.SelectedItemChanged += _companyViewerModel.SearchGridControl_SelectedItemChanged;

        searchGridControl.SearchAutoEmpty();
        // Must come before CreateMenuButtons, which relies on this field being set.
        _companyViewerModel._searchGridControl = searchGridControl;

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
        IconicButton button = new(new SymbolIcon(SymbolRegular.Add24, 24, false))
        {
            Tag = new ElementTagDataModel() { AccessEnumUserPermission = EnumUserPermission.CompaniesManage, },
            ToolTip = MessagesRepository.Instance.Get("CommonAddButton"),
        };
        button.Clicked += (_, _) =>
        {
            // Add mode passes only EditWindowMode, so the manage page has no id to load.
            GlobalNavigationManager.NavigateAction("/managecompaniesview", new List<KeyValuePair<string, object>>() { new("EditWindowMode", EnumEditWindowMode.Add) });
        };

        _companyViewerModel._searchGridControl!.AddMenuElement(button);
    }

    private void CreateEditButton()
    {
        IconicButton button = new(new SymbolIcon(SymbolRegular.KeyboardTabEdit24, 24, false))
        {
            Tag = new ElementTagDataModel() { AccessEnumUserPermission = EnumUserPermission.CompaniesManage, },
            ToolTip = MessagesRepository.Instance.Get("CommonEditButton"),
        };
        _companyViewerModel._searchGridControl!.AddMenuElement(button);

        // The binding resolves SelectedCompany on the page's DataContext, the model, and updates
        // each time the model announces that property.
        button.SetBinding(IsEnabledProperty, new Binding(nameof(CompanyViewerModel.SelectedCompany)) { Converter = new NullToBoolConverter() });

        button.Clicked += (_, _) =>
        {
            // Passes the id as an int under "id", the key and type that LoadEditMode in the manage
            // model matches on.
            GlobalNavigationManager.NavigateAction("/managecompaniesview", new List<KeyValuePair<string, object>>() { new("EditWindowMode", EnumEditWindowMode.Edit), new("id", _companyViewerModel.SelectedCompany!.CompanyId) });
        };
    }

    private void CreateDeleteButton()
    {
        SGDeleteButton button = new((() =>
        {
            // DeleteSelectedCompany is async void, so the completed Task returned next does not
            // wait for the deletion or the refresh.
            _companyViewerModel.DeleteSelectedCompany();
            return Task.CompletedTask;
        }))
        {
            Tag = new ElementTagDataModel() { AccessEnumUserPermission = EnumUserPermission.CompaniesManage, },
            ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton"),
        };
        _companyViewerModel._searchGridControl!.AddMenuElement(button);

        button.SetBinding(IsEnabledProperty, new Binding(nameof(CompanyViewerModel.SelectedCompany)) { Converter = new NullToBoolConverter() });


    }

    /// <summary>
    /// Runs when navigation returns here, rerunning the last search so additions and edits appear;
    /// any exception from that refresh is caught and dropped.
    /// </summary>
    public void NavigatedBack()
    {
        try
        {
            _companyViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
        }
        catch { }

    }
}
