/*
 * Page that lists turnstiles in a search grid and offers add, edit and delete actions on it. The
 * constructor creates the model, makes it the DataContext, builds the grid with its columns,
 * connects the grid's search and selection events to the model, and then adds the menu buttons.
 * Because every button is added through the model's _searchGridControl, that field has to be set
 * before CreateMenuButtons runs. The edit and delete buttons bind IsEnabled to the model's
 * SelectedTurnstile, and that binding is refreshed by the model's PropertyChanged. InitNavigation
 * and NavigatedBack re-run the last search when the user returns to the page.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Sessions;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using SymbolIcon = Wpf.Ui.Controls.SymbolIcon;

namespace PeltaZa.Pages.Turnstiles.TurnstilesViewer.View;

internal class TurnstilesViewerView : Page, INavigationPage
{
    private TurnstilesViewerModel _turnstilesViewerModel;
    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }
    private bool _isFirstLoad = true;

    public TurnstilesViewerView()
    {
        _turnstilesViewerModel = new TurnstilesViewerModel();
        // The IsEnabled bindings on the edit and delete buttons resolve against this DataContext.
        this.DataContext = _turnstilesViewerModel;

        // Each search the grid runs goes through the model's Send.
        var searchGridControl = new SearchGridControl<UxTurnstile>(isAutoSearch: true, EnumPages.EnumTurnstiles)
        {
            SearchFunction = _turnstilesViewerModel.Send,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };

        // Each MappingName comes from nameof, so a renamed UxTurnstile property changes the column
        // mapping too; header text comes from the message repository.
        searchGridControl.SetSfDataGridColumns(
        [
            new GridTextColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxTurnstile_Name"),
                MappingName = nameof(UxTurnstile.Name)
            },
            new GridTextColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxTurnstile_VenueName"),
                MappingName = nameof(UxTurnstile.VenueName)
            },
            new GridCheckBoxColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxTurnstile_IsTwoWayAccess"),
                MappingName = nameof(UxTurnstile.IsTwoWayAccess)
            },
            new GridCheckBoxColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxTurnstile_IsReversed"),
                MappingName = nameof(UxTurnstile.IsReversed)
            },
            new GridCheckBoxColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxTurnstile_IsAllowed"),
                MappingName = nameof(UxTurnstile.IsAllowed)
            },
            new GridTextColumn
            {
                HeaderText = MessagesRepository.Instance.Get("UxTurnstile_DeviceKey"),
                MappingName = nameof(UxTurnstile.DeviceKey)
            }
        ]);

        searchGridControl.SelectedItemChanged += _turnstilesViewerModel.SearchGridControl_SelectedItemChanged;
        // Must come before CreateMenuButtons, because every Create*Button method adds its button
        // through this field.
        _turnstilesViewerModel._searchGridControl = searchGridControl;
        searchGridControl.SearchAutoEmpty();

        CreateMenuButtons();

        this.Content = searchGridControl;
    }

    private void CreateMenuButtons()
    {
        CreateAddButton();
        CreateEditButton();
        CreateDeleteButton();
    }

    private void CreateAddButton()
    {
        var button = new IconicButton(iconElement: new SymbolIcon(Wpf.Ui.Controls.SymbolRegular.AddCircle24, 24))
        {
            ToolTip = MessagesRepository.Instance.Get("TurnstilesViewerView_RegisterTurnstile")
        };
        // Add mode is passed with no id, unlike edit, which also passes the selected turnstile's
        // id.
        button.Clicked += delegate
        {
            GlobalNavigationManager.NavigateAction("/registerturnstilesview", new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Add)
            });
        };

        // Requires the TurnstilesManage permission, as the edit button does; the delete button
        // uses an admin level instead.
        button.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.TurnstilesManage };

        _turnstilesViewerModel._searchGridControl.AddMenuElement(button);
    }

    private void CreateEditButton()
    {
        var button = new IconicButton(iconElement: new SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Edit24, 24));
        _turnstilesViewerModel._searchGridControl.AddMenuElement(button);

        button.ToolTip = MessagesRepository.Instance.Get("TurnstilesViewerView_EditTurnstile");
        button.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.TurnstilesManage };

        // With no Source set, the binding path refers to the model through DataContext, and
        // NullToBoolConverter turns the selection into the button's enabled state.
        button.SetBinding(IsEnabledProperty, new Binding(nameof(_turnstilesViewerModel.SelectedTurnstile))
        {
            Converter = new NullToBoolConverter()
        });

        button.Clicked += delegate
        {
            // The null-forgiving operator relies on this button being disabled through its binding
            // whenever SelectedTurnstile is null.
            GlobalNavigationManager.NavigateAction("/manageturnstilesview", new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("EditWindowMode", EnumEditWindowMode.Edit),
                new KeyValuePair<string, object>("id", _turnstilesViewerModel.SelectedTurnstile!.TurnstileId)
            });
        };
    }

    private void CreateDeleteButton()
    {
        // DeleteSelectedTurnstile is async void, so this callback returns a completed task at
        // once, without waiting for the delete or the grid refresh.
        var button = new SGDeleteButton(() =>
        {
            _turnstilesViewerModel.DeleteSelectedTurnstile();
            return Task.CompletedTask;
        });

        button.Tag = new ElementTagDataModel { AdminLevelPermission = EnumUserType.BranchAdmin };
        _turnstilesViewerModel._searchGridControl.AddMenuElement(button);

        button.ToolTip = MessagesRepository.Instance.Get("TurnstilesViewerView_DeleteTurnstile");

        button.SetBinding(IsEnabledProperty, new Binding(nameof(_turnstilesViewerModel.SelectedTurnstile))
        {
            Converter = new NullToBoolConverter()
        });
    }

    public void InitNavigation()
    {
        // The first call only clears the flag; every later navigation to the page re-runs the last
        // search with argument 1.
        if (_isFirstLoad)
        {
            _isFirstLoad = false;
            return;
        }

        _turnstilesViewerModel._searchGridControl.SearchWithLastPatternInfo(1);
    }

    public void NavigatedBack()
    {
        // Both the null-conditional operators and the empty catch mean that any failure here is
        // silently ignored.
        try
        {
            _turnstilesViewerModel?._searchGridControl?.SearchWithLastPatternInfo();
        }
        catch { }
    }
}
