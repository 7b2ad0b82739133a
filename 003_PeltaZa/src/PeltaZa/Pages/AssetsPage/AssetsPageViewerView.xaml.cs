/*
 * Builds the assets page in code. A grid holds the asset search grid in a wide left column, a
 * 3-pixel gap, and a narrower articles grid on the right. Both grids are wired to an
 * AssetsPageViewerModel, which is also the DataContext. Each grid gets add, edit and delete
 * buttons whose enabled state is bound to model selection properties through converters. Add and
 * edit navigate to the asset or article management pages with named arguments, and NavigatedBack
 * runs the last search again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.BL;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Converters;
using PeltaZa.Navigation;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Controls;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.BL.Attributes;

namespace PeltaZa.Pages.AssetsPage.View;
/// <summary>
/// Interaction logic for AssetsPageViewerView.xaml
/// </summary>
internal class AssetsPageViewerView : Page, INavigationPage
{
    AssetsPageViewerModel _model;
    SearchGridControl<UxAsset> _assetsSearchGridControl;
    SearchGridControl<UxAssetArticle> _articlesGridControl;
    Grid _grid;

    public AssetsPageViewerView()
    {
        _model = new();
        _grid = new();
        // Columns are 3* and 1*, so the asset grid gets three quarters of the width left after the
        // fixed 3-pixel column. For example, 803 px splits into 600 and 200.
        _grid.ColumnDefinitions.Add(new() { Width = new(3, GridUnitType.Star) });
        _grid.ColumnDefinitions.Add(new() { Width = new(3, GridUnitType.Pixel) });
        _grid.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });

        // The button bindings name only a path, so they depend on this model being the inherited
        // data context.
        DataContext = _model;

        _assetsSearchGridControl = new SearchGridControl<UxAsset>(true, EnumPages.EnumAssets);

        // The model needs this control reference to run searches again and reselect rows after
        // deletes.
        _model._searchGridControl = _assetsSearchGridControl;

        _assetsSearchGridControl.SearchFunction = AssetsPageViewerModel.SendSearchFunc;
        _assetsSearchGridControl.SelectedItemChanged += _model._searchGridControl_SelectedItemChanged;
        _assetsSearchGridControl.SelectedItemsArrayChanged += _model._searchGridControl_SelectedItemsArrayChanged;
        _assetsSearchGridControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

        _assetsSearchGridControl.SearchAutoEmpty();

        CreateMenuButtons();

        _grid.Children.Add(_assetsSearchGridControl);
        Grid.SetColumn(_assetsSearchGridControl, 0);

        // The articles grid hides its search box. Its rows come only from the selected asset,
        // through the model's Update call.
        _articlesGridControl = new SearchGridControl<UxAssetArticle>(false, EnumPages.EnumAssets);
        _articlesGridControl.HideSearch();
        _articlesGridControl.SelectedItemChanged += _model._articlesGridControl_SelectedItemChanged;
        _articlesGridControl.SelectedItemsArrayChanged += _model._articlesGridControl_SelectedItemsArrayChanged;
        _articlesGridControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
        _grid.Children.Add(_articlesGridControl);
        CreateArticlesButtons();

        _model._articlesGrid = _articlesGridControl;

        Grid.SetColumn(_articlesGridControl, 2);

        Content = _grid;
    }

    void CreateArticlesButtons()
    {
        var btnAdd = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24));
        btnAdd.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");
        btnAdd.Clicked += (_, _) =>
        {
            // Add passes the selected asset so the article page can attach the new article to it.
            // The binding below ties the enabled state to SelectedItem through
            // NullToBoolConverter.
            GlobalNavigationManager.NavigateAction("/manageassetarticleview", [
                    new("EditWindowMode", EnumEditWindowMode.Add),
                    new("asset", _model.SelectedItem)]);
        };

        btnAdd.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedItem))
        {
            Converter = new NullToBoolConverter()
        });
        
        btnAdd.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
        _articlesGridControl.AddMenuElement(btnAdd);

        var btnEdit = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Edit24));
        btnEdit.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");
        btnEdit.Clicked += (_, _) =>
        {
            // Edit sends the article id and its asset under the keys "assetArticleId" and "asset",
            // which are the keys LoadEditMode reads.
            GlobalNavigationManager.NavigateAction("/manageassetarticleview", [
                    new("EditWindowMode", EnumEditWindowMode.Edit),
                    new("assetArticleId", _model.SelectedItemArticle.AssetArticleId),
                    new("asset", _model.SelectedItem)]);
        };

        btnEdit.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
        // This enabled state follows the articles multi-selection through
        // ArrayToSingleSelectedButtonConverter, while the delete button below follows the single
        // selected article.
        btnEdit.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedItemsArticlesArray))
        {
            Converter = new ArrayToSingleSelectedButtonConverter()
        });

        _articlesGridControl.AddMenuElement(btnEdit);

        // The callback starts the async void handler and returns a completed task at once, so the
        // button does not wait for the server call.
        var btnDelete = new SGDeleteButton(() =>
        {
            _model.deleteArticle_Clicked(this, EventArgs.Empty);
            return Task.CompletedTask;
        });

        btnDelete.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");
        btnDelete.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
        btnDelete.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedItemArticle))
        {
            Converter = new NullToBoolConverter()
        });

        _articlesGridControl.AddMenuElement(btnDelete);
    }

    void CreateMenuButtons()
    {
        CreateAddButton();
        CreateEditButton();
        CreateDeleteButton();
    }

    void CreateAddButton()
    {
        var btnAdd = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24));
        btnAdd.ToolTip = MessagesRepository.Instance.Get("CommonAddButton");
        btnAdd.Clicked += (_, _) =>
        {
            GlobalNavigationManager.NavigateAction("/manageassetview", [
                    new("EditWindowMode", EnumEditWindowMode.Add)]);
        };

        _assetsSearchGridControl.AddMenuElement(btnAdd);
    }

    void CreateEditButton()
    {
        var btnEdit = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Edit24));
        btnEdit.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");

        _assetsSearchGridControl.AddMenuElement(btnEdit);

        btnEdit.Clicked += (_, _) =>
        {
            // Asset edit passes only the asset id under "id", while article edit passes the asset
            // object itself.
            GlobalNavigationManager.NavigateAction("/manageassetview", [
                    new("EditWindowMode", EnumEditWindowMode.Edit),
                    new("id", _model.SelectedItem.AssetId),
                ]);
        };

        btnEdit.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedItemsArray))
        {
            Converter = new ArrayToSingleSelectedButtonConverter()
        });
    }

    void CreateDeleteButton()
    {
        var btnDelete = new SGDeleteButton(() =>
        {
            _model.delete_Clicked(this, EventArgs.Empty);
            return Task.CompletedTask;
        });

        btnDelete.ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton");
        _assetsSearchGridControl.AddMenuElement(btnDelete);

        btnDelete.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedItem))
        {
            Converter = new NullToBoolConverter()
        });

    }

    /// <summary>
    /// Runs the last search again and reselects the last id, so changes saved on a management page
    /// appear in the grids.
    /// </summary>
    public void NavigatedBack()
    {
        _model.SendLastSearch();
    }

    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
}
