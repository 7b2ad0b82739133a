/*
 * Shows rental kits in three linked search grids: kits at the top left, the selected kit's
 * contents at the top right, and the assets of a selected content entry across the bottom row.
 * Choosing exactly one kit makes the model load that kit; the contents grid then pages through the
 * loaded list in memory. Choosing one content entry either runs a server search for that asset
 * group's assets or shows the entry's own asset list. Every clear or change upstream resets the
 * grids and model fields downstream of it. Shared state lives in the model, which is the
 * DataContext and drives the IsEnabled bindings.
 */
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Search;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Sessions;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.UI.Xaml.Grid;

namespace PeltaZa.Pages.RentalKitPage.RentalKitViewer;

/// <summary>
/// Page hosting the three grids; as an INavigationPage it refreshes its kit list when the user
/// navigates back to it.
/// </summary>
internal class RentalKitPageViewerView : Page, INavigationPage
{
    /// <summary>
    /// Root layout: two star-height rows, with two star columns separated by a 3-pixel column that
    /// holds no control.
    /// </summary>
    private readonly Grid _grid = new();
    /// <summary>
    /// Holds the selection state and the loaded kit contents; it is set as DataContext so the
    /// IsEnabled bindings below resolve against it.
    /// </summary>
    private RentalKitPageViewerModel _model = new();
    /// <summary>
    /// Kept as fields so the selection handlers can switch these delete buttons on and off
    /// directly; both start disabled.
    /// </summary>
    private IconicButton? _btnUnAssign;
    private IconicButton? _btnRemoveAssetFromGroup;

    /// <summary>
    /// The three grids are created in constructor order, so handlers that run earlier null-check
    /// the grids built later.
    /// </summary>
    private SearchGridControl<UxRentalKit>? searchGridControlUxRentalKit;
    private SearchGridControl<UxRentalKitContents>? searchGridControlUxRentalKitContents;
    private SearchGridControl<UxAsset>? searchGridControlUxAssets;
    public RentalKitPageViewerView()
    {
        // Set before the grids are built so their IsEnabled bindings find the model as their
        // source.
        DataContext = _model;

        CreateMainGrid();

        CreateSfDataTableRentalKits();
        CreateSfDataTableRentalKitContents();
        CreateSfDataTableAssetsInGroup();

        // The page shows the grid only after all three grid controls have been placed in it.
        Content = _grid;
    }

    /// <summary>
    /// Kits go in row 0 column 0, contents in row 0 column 2, and assets in row 1 spanning all
    /// three columns.
    /// </summary>
    private void CreateMainGrid()
    {
        _grid.RowDefinitions.Add(new RowDefinition()
        {
            Height = new GridLength(1, GridUnitType.Star)
        });
        _grid.RowDefinitions.Add(new RowDefinition()
        {
            Height = new GridLength(1, GridUnitType.Star)
        });

        _grid.ColumnDefinitions.Add(new ColumnDefinition()
        {
            Width = new GridLength(1, GridUnitType.Star)
        });
        _grid.ColumnDefinitions.Add(new ColumnDefinition()
        {
            Width = new GridLength(3, GridUnitType.Pixel)
        });
        _grid.ColumnDefinitions.Add(new ColumnDefinition()
        {
            Width = new GridLength(1, GridUnitType.Star)
        });
    }

    #region CreateSfDataTable_RentalKits

    private void CreateSfDataTableRentalKits()
    {
        // The first grid lists rental kits; its selection events drive everything shown in the
        // other two grids.
        searchGridControlUxRentalKit = new SearchGridControl<UxRentalKit>(true, BL.Attributes.EnumPages.EnumRentalKit);

        searchGridControlUxRentalKit.SelectedItemsArrayChanged += SearchGridControl_SelectedItemsArrayChanged;
        searchGridControlUxRentalKit.SelectedItemChanged += FirstGrid_SelectedItemChanged;
        // A new search pattern on the kit grid makes every earlier selection meaningless, so all
        // dependent state is reset.
        searchGridControlUxRentalKit.SearchGridControlPatternInfoChanged += (_, _) => { ClearDependentsAndModel(); };
        searchGridControlUxRentalKit.SearchFunction = SendRentalKitsSearchFunc;

        searchGridControlUxRentalKit.AddMenuElement(CreateAddRentalKitButton());
        searchGridControlUxRentalKit.AddMenuElement(CreateEditRentalKitButton());
        searchGridControlUxRentalKit.AddMenuElement(CreateRemoveRentalKitButton());

        _grid.Children.Add(searchGridControlUxRentalKit);
        Grid.SetRow(searchGridControlUxRentalKit, 0);
        Grid.SetColumn(searchGridControlUxRentalKit, 0);

        // Runs the first kit search, before the contents and asset grids exist.
        searchGridControlUxRentalKit.SearchAutoEmpty();
    }

    /// <summary>
    /// Resets every field below the kit level, empties the contents and asset grids, locks the
    /// asset grid's menu and search, and disables both delete buttons. It is also the path taken on
    /// multi-selection, on a cleared selection, after a kit is deleted and on navigating back.
    /// </summary>
    private void ClearDependentsAndModel()
    {
        _model.selectedRentalKitId = null;
        _model.selectedUxRentalKitIds = null;
        _model.selectedUxRentalKitContentElement = null;
        _model.allUxRentalKitContents.Clear();

        if (searchGridControlUxRentalKitContents is not null)
        {
            // The contents selection is cleared before the grid is emptied; any exception from
            // this setter is swallowed so the rest of the reset still runs.
            try { searchGridControlUxRentalKitContents._sfDataGrid.SelectedItem = null; } catch { }
            searchGridControlUxRentalKitContents.SetEmptyValue();
        }

        if (searchGridControlUxAssets is not null)
        {
            searchGridControlUxAssets.SetEmptyValue();
            searchGridControlUxAssets.DisableMenu();
            searchGridControlUxAssets.DisableSearch();
        }

        if (_btnUnAssign is not null)
            _btnUnAssign.IsEnabled = false;
        if (_btnRemoveAssetFromGroup is not null)
            _btnRemoveAssetFromGroup.IsEnabled = false;
    }

    /// <summary>
    /// Acts only when the kit selection becomes null; non-null selections are handled by the
    /// items-array handler.
    /// </summary>
    private void FirstGrid_SelectedItemChanged(object? sender, object? e)
    {
        if (e is not null)
            return;

        ClearDependentsAndModel();
    }

    /// <summary>
    /// Only a single selected kit loads contents. Example: ids [5] sets selectedRentalKitId to 5
    /// and fetches kit 5, while [5, 9] goes to ClearDependentsAndModel, which also sets
    /// selectedUxRentalKitIds back to null.
    /// </summary>
    private async void SearchGridControl_SelectedItemsArrayChanged(object? sender, ObservableCollection<object> e)
    {
        List<int> selectedRentalKitIds = e.OfType<UxRentalKit>().Select(x => x.RentalKitId).ToList();
        if (selectedRentalKitIds.Any())
        {
            _model.selectedUxRentalKitIds = selectedRentalKitIds;
            if (selectedRentalKitIds.Count == 1)
            {
                _model.selectedRentalKitId = selectedRentalKitIds.FirstOrDefault();

                // The previous kit's contents and the asset grid are cleared before the await, so
                // old rows are not shown while the new kit loads.
                _model.selectedUxRentalKitContentElement = null;
                _model.allUxRentalKitContents.Clear();

                if (searchGridControlUxAssets is not null)
                {
                    searchGridControlUxAssets.SetEmptyValue();
                    searchGridControlUxAssets.DisableMenu();
                    searchGridControlUxAssets.DisableSearch();
                }
                if (_btnUnAssign is not null)
                {
                    _btnUnAssign.IsEnabled = false;
                }
                if (_btnRemoveAssetFromGroup is not null)
                {
                    _btnRemoveAssetFromGroup.IsEnabled = false;
                }

                // ConfigureAwait(true) resumes on the UI thread, which the grid call after it
                // needs; selectedRentalKitId is already set, so the contents search below does not
                // return the empty result.
                await _model.SendGetRentalKit(selectedRentalKitIds.FirstOrDefault()).ConfigureAwait(true);

                // Re-runs the contents search, which reads the list the model has just loaded.
                searchGridControlUxRentalKitContents!.SearchAutoEmpty();
            }
            else
            {
                ClearDependentsAndModel();
            }
        }
        else
        {
            ClearDependentsAndModel();
        }
    }

    /// <summary>
    /// On returning from the manage page, selections are dropped and the kit search is repeated
    /// with its last pattern, so the list reflects any edits made there.
    /// </summary>
    public void NavigatedBack()
    {
        ClearDependentsAndModel();
        searchGridControlUxRentalKit?.SearchWithLastPatternInfo();
    }

    #region MenuElements_Rentalkit

    private IconicButton CreateAddRentalKitButton()
    {
        IconicButton addButton = new(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24, 24, false))
        {
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("CommonAddButton"),
        };

        // Each menu button carries the RentalKitManage permission in its Tag.
        addButton.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        addButton.Clicked += (_, _) =>
        {
            // Add mode passes only the mode; no kit id is sent.
            GlobalNavigationManager.NavigateAction("/managerentalkitview", new List<KeyValuePair<string, object?>>()
            {
                new("EditWindowMode", BL.Enums.EnumEditWindowMode.Add)
            });

        };
        return addButton;
    }

    private IconicButton CreateEditRentalKitButton()
    {
        IconicButton editButton = new(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Edit24, 24, false))
        {
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("CommonEditButton")
        };

        editButton.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        // The converter turns the model's selected id list into this button's enabled state.
        _ = editButton.SetBinding(IsEnabledProperty, new Binding("selectedUxRentalKitIds") { Converter = new ArrayToSingleSelectedButtonConverter() });
        editButton.Clicked += (_, _) =>
        {
            // The kit name comes from the grid's first selected item, while the id comes from the
            // model's selectedRentalKitId.
            var model = searchGridControlUxRentalKit!.SelectedItemsList.First() as UxRentalKit;
            if (model is not null)
            {
                GlobalNavigationManager.NavigateAction("/managerentalkitview", new List<KeyValuePair<string, object?>>()
                {
                    new("EditWindowMode", BL.Enums.EnumEditWindowMode.Edit),
                    new("uxRentalKitId", _model.selectedRentalKitId),
                    new("uxRentalKitName", model.Name)
                });
            }
        };
        return editButton;
    }

    private IconicButton CreateRemoveRentalKitButton()
    {
        // After the model removes the kit, dependent state is cleared before the kit list is
        // searched again with its last pattern.
        SGDeleteButton deleteButton = new(async () => { await _model.IconicButtonRemoveRentalKit_Clicked(this, EventArgs.Empty); ClearDependentsAndModel(); await searchGridControlUxRentalKit!.SearchWithLastPatternInfo(); })
        {
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("CommonDeleteButton")
        };

        deleteButton.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        // Enablement follows whether selectedUxRentalKitIds is null, by way of
        // NullToBoolConverter.
        _ = deleteButton.SetBinding(IsEnabledProperty, new Binding("selectedUxRentalKitIds") { Converter = new NullToBoolConverter() });
        return deleteButton;
    }

    #endregion

    #endregion

    #region CreateSfDataTable_RentalKitContents

    private void CreateSfDataTableRentalKitContents()
    {
        // The second grid shows the contents of the one selected kit; its search function pages a
        // local list.
        searchGridControlUxRentalKitContents = new SearchGridControl<UxRentalKitContents>(true, BL.Attributes.EnumPages.EnumRentalKit);

        searchGridControlUxRentalKitContents.SearchFunction = SendSearchContentsInGroupSearchFunc;

        searchGridControlUxRentalKitContents.AddMenuElement(CreateAssignButton());
        searchGridControlUxRentalKitContents.AddMenuElement(CreateAssignGroupButton());
        searchGridControlUxRentalKitContents.AddMenuElement(CreateUnAssignButton());

        // The whole contents grid is enabled or disabled from selectedRentalKitId, so it follows
        // single-kit selection.
        _ = searchGridControlUxRentalKitContents.SetBinding(IsEnabledProperty, new Binding("selectedRentalKitId") { Converter = new NullToBoolConverter() });

        searchGridControlUxRentalKitContents.SelectedItemsArrayChanged += SearchGridControlUxRentalKitContents_SelectedItemsArrayChanged;
        // A new pattern here clears only the content selection and the asset grid; the kit
        // selection stays.
        searchGridControlUxRentalKitContents.SearchGridControlPatternInfoChanged += (_, _) => { ClearSecondSelectionAndThird(); };

        _grid.Children.Add(searchGridControlUxRentalKitContents);
        Grid.SetRow(searchGridControlUxRentalKitContents, 0);
        Grid.SetColumn(searchGridControlUxRentalKitContents, 2);
    }

    /// <summary>
    /// Like ClearDependentsAndModel, but limited to the content selection and the asset grid, so
    /// the loaded kit and its contents list are kept.
    /// </summary>
    private void ClearSecondSelectionAndThird()
    {
        _model.selectedUxRentalKitContentElement = null;

        try
        { if (searchGridControlUxRentalKitContents?._sfDataGrid is not null) searchGridControlUxRentalKitContents._sfDataGrid.SelectedItem = null; } catch { }
        if (searchGridControlUxAssets is not null)
        {
            searchGridControlUxAssets.SetEmptyValue();
            searchGridControlUxAssets.DisableMenu();
            searchGridControlUxAssets.DisableSearch();
        }
        if (_btnUnAssign is not null)
        {
            _btnUnAssign.IsEnabled = false;
        }
        if (_btnRemoveAssetFromGroup is not null)
        {
            _btnRemoveAssetFromGroup.IsEnabled = false;
        }
    }

    /// <summary>
    /// Routes the content selection to the asset grid: a single asset group gets a live server
    /// search, a single other entry shows its own UxAssets, and several entries leave the grid
    /// empty. The remove-from-group button is disabled in every branch because the asset rows are
    /// replaced.
    /// </summary>
    private void SearchGridControlUxRentalKitContents_SelectedItemsArrayChanged(object? sender, ObservableCollection<object> e)
    {
        List<UxRentalKitContents> selectedContentElements = e.OfType<UxRentalKitContents>().ToList();

        if (selectedContentElements.Any())
        {
            _model.selectedUxRentalKitContentElement = selectedContentElements;

            if (_btnUnAssign is not null)
            {
                // Count is always above zero inside this branch, so unassign is enabled for any
                // selection.
                _btnUnAssign.IsEnabled = selectedContentElements.Count > 0;
            }

            if (selectedContentElements.Count == 1 && selectedContentElements.FirstOrDefault()!.IsAssetGroup)
            {
                // Only an asset group allows editing and searching of its assets; SearchAutoEmpty
                // calls SendAssetsInGroupSearchFunc.
                searchGridControlUxAssets!.EnableMenu();
                searchGridControlUxAssets.EnableSearch();

                searchGridControlUxAssets.SearchAutoEmpty();

                if (_btnRemoveAssetFromGroup is not null)
                {
                    _btnRemoveAssetFromGroup.IsEnabled = false;
                }
            }
            else if (selectedContentElements.Count == 1 && !selectedContentElements.FirstOrDefault()!.IsAssetGroup)
            {
                // A non-group entry's assets come from the entry itself and not from a search, so
                // the menu and search stay locked while they are shown.
                searchGridControlUxAssets!.DisableMenu();
                searchGridControlUxAssets.DisableSearch();
                searchGridControlUxAssets.Update(selectedContentElements.FirstOrDefault()!.UxAssets!);

                if (_btnRemoveAssetFromGroup is not null)
                {
                    _btnRemoveAssetFromGroup.IsEnabled = false;
                }
            }
            else
            {
                searchGridControlUxAssets!.SetEmptyValue();

                if (_btnRemoveAssetFromGroup is not null)
                {
                    _btnRemoveAssetFromGroup.IsEnabled = false;
                }
            }
        }
        else
        {
            // An empty selection also nulls the model field, which controls the asset grid's
            // binding and the asset search guard.
            _model.selectedUxRentalKitContentElement = null;

            searchGridControlUxAssets!.SetEmptyValue();

            if (_btnUnAssign is not null)
            {
                _btnUnAssign.IsEnabled = false;
            }
            if (_btnRemoveAssetFromGroup is not null)
            {
                _btnRemoveAssetFromGroup.IsEnabled = false;
            }
        }
    }

    #region MenuElements_Assets

    private IconicButton CreateAssignButton()
    {
        IconicButton addButton = new(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24, 24, false))
        {
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("RentalKitPageView_Assign")
        };

        addButton.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        // After the model's assign step, the contents grid repeats its last search to redraw the
        // page it shows.
        addButton.Clicked += async (s, e) =>
        {
            await _model.IconicAssignAsset_Clicked(s, e);
            searchGridControlUxRentalKitContents!.SearchWithLastPatternInfo();
        };

        return addButton;
    }

    private IconicButton CreateAssignGroupButton()
    {
        IconicButton addButton = new(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.AddCircle24, 24, false))
        {
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("RentalKitPageView_AssignGroup")
        };
        addButton.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        // Same flow as the asset assign button, but it calls the model's group-assign step.
        addButton.Clicked += async (s, e) =>
        {
            await _model.IconicAssignAssetGroup_Clicked(s, e);
            searchGridControlUxRentalKitContents!.SearchWithLastPatternInfo();
        };
        return addButton;
    }

    private IconicButton CreateUnAssignButton()
    {
        // Stored in _btnUnAssign so the selection handlers can enable it; after unassigning, the
        // contents search is repeated with its last pattern.
        _btnUnAssign = new SGDeleteButton(async () => { await _model.IconicUnAssignRentalKitContent_Clicked(this, EventArgs.Empty); await searchGridControlUxRentalKitContents!.SearchWithLastPatternInfo(); })
        {
            IsEnabled = false,
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("RentalKitPageView_UnAssign")
        };
        _btnUnAssign.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        return _btnUnAssign;
    }

    #endregion

    #endregion

    #region CreateSfDataTable_AssetInGroup

    private void CreateSfDataTableAssetsInGroup()
    {
        // The third grid lists assets; its search function asks the server only when exactly one
        // content entry is selected.
        searchGridControlUxAssets = new SearchGridControl<UxAsset>(true, BL.Attributes.EnumPages.EnumRentalKit);

        searchGridControlUxAssets.SearchFunction = SendAssetsInGroupSearchFunc;

        searchGridControlUxAssets.AddMenuElement(CreateAddAssetToAssetGroupButton());
        searchGridControlUxAssets.AddMenuElement(CreateRemoveAssetFromAssetGroupButton());

        // The grid's enabled state follows the selected content list, converted by
        // ArrayToSingleSelectedButtonConverter.
        _ = searchGridControlUxAssets.SetBinding(IsEnabledProperty, new Binding("selectedUxRentalKitContentElement") { Converter = new ArrayToSingleSelectedButtonConverter() });

        searchGridControlUxAssets.SelectedItemsArrayChanged += (s, e) =>
        {
            if (_btnRemoveAssetFromGroup is not null)
            {
                // Removing assets from the group is enabled only while at least one asset row is
                // selected.
                _btnRemoveAssetFromGroup.IsEnabled = e is not null && e.Count > 0;
            }
        };

        _grid.Children.Add(searchGridControlUxAssets);
        Grid.SetRow(searchGridControlUxAssets, 1);
        Grid.SetColumnSpan(searchGridControlUxAssets, 3);
    }

    private IconicButton CreateAddAssetToAssetGroupButton()
    {
        IconicButton addButton = new(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24, 24, false))
        {
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("RentalKitPageView_AddAssetToAssetGroup")
        };
        // After the model adds an asset, the asset grid repeats its last search so the new member
        // appears.
        addButton.Clicked += async (s, e) =>
        {
            await _model.IconicAddAssetToGroup_Clicked(s, e);
            searchGridControlUxAssets!.SearchWithLastPatternInfo();
        };

        addButton.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        return addButton;
    }

    private IconicButton CreateRemoveAssetFromAssetGroupButton()
    {
        _btnRemoveAssetFromGroup = new SGDeleteButton(async () =>
        {
            // Gathers the AssetId of every selected asset row, so one click removes several assets
            // at once.
            var ids = searchGridControlUxAssets!.SelectedItemsList.Cast<UxAsset>().Select(x => x.AssetId).ToList();
            await _model.IconicRemoveAssetFromGroup_Clicked(this, ids);
            await searchGridControlUxAssets.SearchWithLastPatternInfo();
        })
        {
            IsEnabled = false,
            ToolTip = BL.Repository.MessagesRepository.Instance.Get("RentalKitPageView_RemoveAssetFromAssetGroup")
        };
        _btnRemoveAssetFromGroup.Tag = new ElementTagDataModel()
        {
            AccessEnumUserPermission = EnumUserPermission.RentalKitManage
        };
        return _btnRemoveAssetFromGroup;
    }

    #endregion

    #region SearchFunctions

    /// <summary>
    /// Resolves the search sender from the service provider on every call and runs a full search of
    /// kits whose name matches the pattern, sorted by name ascending and paged from the grid's page
    /// info.
    /// </summary>
    public async Task<object?> SendRentalKitsSearchFunc(SearchGridControlPatternInfo searchGridControlPatternInfo)
    {
        var srs = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<BL.RequestWrappers.SearchRequestsSender>();
        return await srs.SendSearchRequest<UxRentalKit>(new UxSearchRequest()
        {
            IsLiteSearch = false,
            Type = EnumSearchType.RentalKits,
            SearchCriteria = new UxSearchCriteria()
            {
                Filter = new UxFilterGroup()
                {
                    Filters = new List<UxFilter>(1)
                    {
                        new UxFieldFilter()
                        {
                            Field = EnumField.RentalKitName,
                            Operator = EnumOperator.Like,
                            Values = [searchGridControlPatternInfo.SearchPattern]
                        }
                    }
                },
                Page = new UxPageRequest()
                {
                    Page = searchGridControlPatternInfo.PageIndex,
                    PageSize = searchGridControlPatternInfo.PageSize
                },
                FieldSortOrder = new List<UxFieldSortOrder>(1)
                {
                    new() {
                        Field = EnumField.RentalKitName,
                        SortDirection = EnumSortDirection.Asc
                    }
                }
            }
        }).ConfigureAwait(true);
    }

    /// <summary>
    /// Filters and pages the kit contents already loaded into the model; no server request is made.
    /// With no kit selected it returns an empty first page that keeps the grid's page size.
    /// </summary>
    public async Task<object?> SendSearchContentsInGroupSearchFunc(SearchGridControlPatternInfo searchGridControlPatternInfo)
    {
        if (_model.selectedRentalKitId == null)
            return new UxSearchResult<UxRentalKitContents>()
            {
                Items = [],
                AllItemsCount = 0,
                Page = 1,
                PageSize = searchGridControlPatternInfo.PageSize,
            };

        // Name matching is a case-insensitive substring test, and PageIndex counts from 1.
        // Example: 45 matches, PageIndex 3, PageSize 20 skips 40 and takes 5.
        var p = _model.allUxRentalKitContents
            .Where(x => x.Name.ToLower().Contains(searchGridControlPatternInfo.SearchPattern.ToLower()))
            .Skip((searchGridControlPatternInfo.PageIndex - 1) * searchGridControlPatternInfo.PageSize)
            .Take(searchGridControlPatternInfo.PageSize)
            .ToList();

        return new UxSearchResult<UxRentalKitContents>()
        {
            Items = p,
            AllItemsCount = _model.allUxRentalKitContents.Count(x => x.Name.ToLower().Contains(searchGridControlPatternInfo.SearchPattern.ToLower())),
            Page = searchGridControlPatternInfo.PageIndex,
            PageSize = searchGridControlPatternInfo.PageSize,
        };
    }

    /// <summary>
    /// Searches assets only for a single selected content entry; the server filter combines a name
    /// match with AssetGroupId equal to that entry's Id, and results are sorted by asset name.
    /// </summary>
    public async Task<object?> SendAssetsInGroupSearchFunc(SearchGridControlPatternInfo searchGridControlPatternInfo)
    {
        if (_model.selectedUxRentalKitContentElement != null
            && _model.selectedUxRentalKitContentElement.Count == 1)
        {
            var srs = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<BL.RequestWrappers.SearchRequestsSender>();
            return await srs.SendSearchRequest<UxAsset>(new UxSearchRequest()
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Assets,
                SearchCriteria = new UxSearchCriteria()
                {
                    Filter = new UxFilterGroup()
                    {
                        JoinOperator = EnumJoinOperator.And,
                        Filters = new List<UxFilter>(2)
                        {
                            new UxFieldFilter()
                            {
                                Field = EnumField.AssetName,
                                Operator = EnumOperator.Like,
                                Values = [searchGridControlPatternInfo.SearchPattern]
                            },
                            new UxFieldFilter()
                            {
                                Field = EnumField.AssetGroupId,
                                Operator = EnumOperator.Equal,
                                Values = [_model.selectedUxRentalKitContentElement.First().Id.ToString()]
                            }
                        }
                    },
                    Page = new UxPageRequest()
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },
                    FieldSortOrder = new List<UxFieldSortOrder>(1)
                    {
                        new() {
                        Field = EnumField.AssetName,
                        SortDirection = EnumSortDirection.Asc
                        }
                    }
                }
            }).ConfigureAwait(true);
        }
        else
        {
            // With no selection or with several selected entries, the grid is emptied here and
            // null is returned as the result.
            searchGridControlUxAssets!.SetEmptyValue();
            return null;
        }
    }

    #endregion

    /// <summary>
    /// The route item and extra arguments belong to INavigationPage; this class only exposes them
    /// and never reads them itself.
    /// </summary>
    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }

    public List<KeyValuePair<string, object?>>? AnotherArgs { get; set; }
}
