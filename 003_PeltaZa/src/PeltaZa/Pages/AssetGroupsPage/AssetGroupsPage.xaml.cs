/*
 * Shows asset groups in one search grid and the assets of the selected group in a second grid, and
 * lets the user assign assets to a group, unassign them, or delete groups. The page constructor
 * builds the view model, makes it the DataContext and hooks each grid's search function and
 * selection events to it. Picking a group makes the asset grid search again from page 1, and that
 * search filters on the picked group's id. Clearing the pick empties the asset grid instead.
 * Assign, unassign and delete send requests through services taken from the global service
 * provider, then re-run the last search of the grid they changed.
 */
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Controls.SubTabManager;
using PeltaZa.Navigation;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using EnumAssignmentActionType = PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups.EnumAssignmentActionType;


namespace PeltaZa.Pages.AssetGroupsPage
{
    /// <summary>
    /// Interaction logic for AssetGroupsPage.xaml
    /// </summary>
    internal partial class AssetGroupsPage : Page, INavigationRoutable
    {
        /// <summary>
        /// Made in the constructor and also set as the DataContext. Every event handler on the page
        /// passes its work straight to this object.
        /// </summary>
        readonly AssetGroupsViewerModel assetGroupsViewerModel;
        /// <summary>
        /// Null when the page is built without a header, because the null-forgiving operator hides
        /// that. Only the search-done hookup checks it.
        /// </summary>
        readonly VSSubTabItemHeader subTabItemHeader;
        /// <summary>
        /// Copied from the header, so it is null when no header was given.
        /// </summary>
        public NavigationRouteItem connectedNavigationRouteItem { get; set; }

        /// <summary>
        /// Each grid calls its SearchFunction to fetch a page of rows. The asset grid's function
        /// reads the selected group's id, so that grid can only search after a group has been
        /// selected.
        /// </summary>
        void Register_Search_FetchData_Events()
        {
            assetGroupsViewerModel.assetGroupsSearchGridControl.SearchFunction = assetGroupsViewerModel.SendAssetGroupsSearchFunc;
            assetGroupsViewerModel.assetsGridControl.SearchFunction = assetGroupsViewerModel.SendAssetsInGroupSearchFunc;
        }
        /// <summary>
        /// Once the group grid finishes a search, the header shows its search bar. Without a header
        /// this hookup is skipped.
        /// </summary>
        void Register_Searchs_ExcutionDone()
        {
            if (subTabItemHeader is not null)
                assetGroupsViewerModel.assetGroupsSearchGridControl.SearchsExcutionDone += subTabItemHeader.MakeVisibleSearchBar;
        }

        /// <summary>
        /// Opens the asset picker and assigns what the user chooses to the selected group.
        /// </summary>
        private void AssignClicked(object sender, object e)
        {
            assetGroupsViewerModel.AssignClicked(sender, e);
        }
        /// <summary>
        /// Unassigns the currently multi-selected assets from the selected group.
        /// </summary>
        private void UnAssignClicked(object sender, object e)
        {
            assetGroupsViewerModel.SendUnAssignAssets(sender, e);
        }



        /// <summary>
        /// Deletes every asset group in the group grid's multi-selection.
        /// </summary>
        private void _deleteButton_Clicked(object sender, System.EventArgs e)
        {
            assetGroupsViewerModel.DeleteButton_Clicked(sender, e);
        }




        /// <summary>
        /// Single-row selection in the group grid decides what the asset grid shows. Single-row
        /// selection in the asset grid is only recorded.
        /// </summary>
        void Register_SelectedItemChanged()
        {
            assetGroupsViewerModel.assetGroupsSearchGridControl.SelectedItemChanged += assetGroupsViewerModel._assetGroupsSearchGridControl_SelectedItemChanged;
            assetGroupsViewerModel.assetsGridControl.SelectedItemChanged += assetGroupsViewerModel._assetsGridControl_SelectedItemChanged;
        }
        /// <summary>
        /// The multi-selection arrays are the input for delete (groups) and unassign (assets).
        /// </summary>
        void Register_SelectedItemsArrayChanged()
        {
            assetGroupsViewerModel.assetGroupsSearchGridControl.SelectedItemsArrayChanged += assetGroupsViewerModel._assetGroupsSearchGridControl_SelectedItemsArrayChanged;
            assetGroupsViewerModel.assetsGridControl.SelectedItemsArrayChanged += assetGroupsViewerModel._assetsGridControl_SelectedItemsArrayChanged;
        }


        /// <summary>
        /// Hookups run after the DataContext is set. Each one dereferences the view model's two
        /// grid fields, so those fields must be non-null by this point.
        /// </summary>
        public AssetGroupsPage(VSSubTabItemHeader? subTabItemHeader = null)
        {
            InitializeComponent();
            this.connectedNavigationRouteItem = subTabItemHeader?.connectedNavigationRouteItem!;
            this.subTabItemHeader = subTabItemHeader!;

            DataContext = assetGroupsViewerModel = new AssetGroupsViewerModel();

            Register_Search_FetchData_Events();
            Register_Searchs_ExcutionDone();
            Register_SelectedItemChanged();
            Register_SelectedItemsArrayChanged();
        }

        /// <summary>
        /// Re-runs the group grid's last search and selects the previously selected row again.
        /// </summary>
        public void SendLastSearch()
        {
            assetGroupsViewerModel.SendLastSearch();
        }
    }


    /// <summary>
    /// Holds the two grids, the current selections, and the request builders that run the grids'
    /// searches and the edit actions.
    /// </summary>
    class AssetGroupsViewerModel : INotifyPropertyChanged
    {
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
        /// <summary>
        /// Starts as an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public SearchGridControl<UxAssetGroup> assetGroupsSearchGridControl;
        public SearchGridControl<UxAsset> assetsGridControl;
        /// <summary>
        /// Replaced with a new collection on every selection change rather than changed in place.
        /// PropertyChanged is raised for it each time.
        /// </summary>
        public ObservableCollection<UxAssetGroup> selectedUxAssetGroups { get; set; } = new();
        public UxAssetGroup selectedUxAssetGroup { get; set; }

        public ObservableCollection<UxAsset> selectedUxAssets { get; set; } = new();
        public UxAsset selectedUxAsset { get; set; }


        /// <summary>
        /// OfType drops any rows that are not asset groups. For example, three selected group rows
        /// give a collection of three groups.
        /// </summary>
        public void _assetGroupsSearchGridControl_SelectedItemsArrayChanged(object sender, ObservableCollection<object> e)
        {
            selectedUxAssetGroups = e.OfType<UxAssetGroup>().ToObservableCollection();
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(selectedUxAssetGroups)));
        }

        /// <summary>
        /// ConfigureAwait(true) resumes on the UI thread. SelectWithLastId therefore runs only
        /// after the repeated search has finished, when the rows it looks for are loaded.
        /// </summary>
        public async void SendLastSearch()
        {
            await assetGroupsSearchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true);
            assetGroupsSearchGridControl.SelectWithLastId();
        }

        public void _assetsGridControl_SelectedItemChanged(object sender, object e)
        {
            // Null when the selection is cleared or the item is not a UxAsset.
            selectedUxAsset = e as UxAsset;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(selectedUxAsset)));

        }

        public void _assetGroupsSearchGridControl_SelectedItemChanged(object sender, object e)
        {
            // A cast that fails or a cleared selection gives null. That takes the empty-grid
            // branch below.
            selectedUxAssetGroup = e as UxAssetGroup;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(selectedUxAssetGroup)));

            if (selectedUxAssetGroup is null)
            {
                assetsGridControl.SetEmptyValue();
                return;
            }

            // Page index 1 restarts paging for each newly selected group. The current search text
            // and page size are kept.
            assetsGridControl.SearchAuto(new SearchGridControlPatternInfo(assetsGridControl.SearchPatternText, assetsGridControl.SelectedPageSize, 1));
        }



        /// <summary>
        /// The picker's request leaves out assets that already belong to the selected group. A
        /// cancelled or empty pick returns before any request is sent. Otherwise the assignment is
        /// awaited, so the refresh below sees the new membership.
        /// </summary>
        public async void AssignClicked(object sender, object e)
        {
            var res = Controls.LiteSearchModal.LiteSearchModalController.ShowLightSearchArrayWindowDialog<UxLiteSearchItem>(
                EnumSearchType.Assets,
                EnumField.AssetName, GetUxLiteSearchRequest, false);

            if (res is null || res.Count == 0)
                return;

            await SendAssignAssets(res.Select(x => x.Id)).ConfigureAwait(true);

            assetsGridControl.SearchWithLastPatternInfo();
        }

        /// <summary>
        /// Resolves the service on each call. Sends the selected group's id with the Assign action
        /// and the given asset ids. The response is not checked.
        /// </summary>
        public async Task SendAssignAssets(IEnumerable<int> assetsIds)
        {
            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignAssetsToGroupService>();

            var request = new UxAssignAssetsToGroupRequest
            {
                AssetGroupId = selectedUxAssetGroup.AssetGroupId,
                AssignmentAction = EnumAssignmentActionType.EnumAssign,
                AssetIds = assetsIds.ToList()
            };

            await service.CallApiHubAsync<UxCommonManageResponse, UxAssignAssetsToGroupRequest>(request).ConfigureAwait(true);
        }

        /// <summary>
        /// Same filtering as the group array handler, but keeps only UxAsset rows.
        /// </summary>
        public void _assetsGridControl_SelectedItemsArrayChanged(object sender, System.Collections.ObjectModel.ObservableCollection<object> e)
        {
            selectedUxAssets = e.OfType<UxAsset>().ToObservableCollection();
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(selectedUxAssets)));
        }




        /// <summary>
        /// Builds the id list from the asset grid's multi-selection at the moment of the click. The
        /// asset grid reloads only after the call returns.
        /// </summary>
        public async void SendUnAssignAssets(object sender, object e)
        {
            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignAssetsToGroupService>();

            var request = new UxAssignAssetsToGroupRequest
            {
                AssetGroupId = selectedUxAssetGroup.AssetGroupId,
                AssignmentAction = EnumAssignmentActionType.EnumUnassign,
                AssetIds = [.. selectedUxAssets.Select(x => x.AssetId)],
            };

            await service.CallApiHubAsync<UxCommonManageResponse, UxAssignAssetsToGroupRequest>(request).ConfigureAwait(true);

            assetsGridControl.SearchWithLastPatternInfo();
        }

        /// <summary>
        /// Sends the ids of all multi-selected groups in one request. The group grid then re-runs
        /// its last search so deleted rows disappear.
        /// </summary>
        public async void DeleteButton_Clicked(object sender, System.EventArgs e)
        {
            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteAssetGroupService>();

            var request = new UxCommonIdsRequest
            {
                Ids = [.. selectedUxAssetGroups.Select(x => x.AssetGroupId)]
            };

            await service.CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(request).ConfigureAwait(true);

            assetGroupsSearchGridControl.SearchWithLastPatternInfo();
        }

        /// <summary>
        /// Builds the picker's paged lite search. It combines two filters with And: asset name like
        /// the typed pattern, and group id not equal to the selected group. With group 7 selected,
        /// only assets outside group 7 are offered.
        /// </summary>
        UxSearchRequest GetUxLiteSearchRequest(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            return new UxSearchRequest()
            {
                IsLiteSearch = true,
                Type = EnumSearchType.Assets,
                SearchCriteria = new UxSearchCriteria()
                {
                    Filter = new UxFilterGroup()
                    {
                        JoinOperator = EnumJoinOperator.And,
                        Filters =
                        [
                            new UxFieldFilter()
                            {
                                Field = EnumField.AssetName,
                                Operator = EnumOperator.Like,
                                Values = [searchGridControlPatternInfo.SearchPattern],
                            },
                            new UxFieldFilter()
                            {
                                Field = EnumField.AssetGroupId,
                                Operator = EnumOperator.NotEqual,
                                Values = [selectedUxAssetGroup.AssetGroupId.ToString()],
                            },
                        ],
                    },
                    Page = new UxPageRequest()
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize,
                    },

                    FieldSortOrder =
                    [
                        new UxFieldSortOrder
                        {
                            Field = EnumField.AssetName,
                            SortDirection = EnumSortDirection.Undefined,
                        },
                    ],
                },
            };
        }

        /// <summary>
        /// Runs the group grid's search, filtered only on name like the pattern, with paging taken
        /// from the grid. It returns object so it matches the grid's SearchFunction signature.
        /// </summary>
        public async Task<object> SendAssetGroupsSearchFunc(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            var searchRequestSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

            var uxSearchRequest = new UxSearchRequest()
            {
                IsLiteSearch = false,
                Type = EnumSearchType.AssetGroups,
                SearchCriteria = new UxSearchCriteria()
                {
                    Filter = new UxFilterGroup()
                    {
                        Filters =
                        [
                            new UxFieldFilter
                            {
                                Field = EnumField.AssetGroupName,
                                Operator = EnumOperator.Like,
                                Values = [searchGridControlPatternInfo.SearchPattern]
                            }
                        ],
                    },

                    Page = new UxPageRequest
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },

                    FieldSortOrder = [
                        new UxFieldSortOrder
                        {
                            Field = EnumField.AssetGroupName,
                            SortDirection = EnumSortDirection.Undefined
                        }
                    ]

                },
            };
            return await searchRequestSender.SendSearchRequest<UxAssetGroup>(uxSearchRequest).ConfigureAwait(true);
        }
        /// <summary>
        /// Runs the asset grid's search: assets whose group id equals the selected group and whose
        /// name matches the pattern, combined with And.
        /// </summary>
        public async Task<object> SendAssetsInGroupSearchFunc(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            var searchRequestSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

            var uxSearchRequest = new UxSearchRequest()
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Assets,
                SearchCriteria = new UxSearchCriteria()
                {
                    Filter = new UxFilterGroup()
                    {
                        JoinOperator = EnumJoinOperator.And,
                        Filters =
                        [
                            new UxFieldFilter
                            {
                                // Reads the group selected when the search runs. The selection
                                // handler starts this search only after checking that group for
                                // null.
                                Field = EnumField.AssetGroupId,
                                Operator = EnumOperator.Equal,
                                Values = [selectedUxAssetGroup.AssetGroupId.ToString()],
                            },
                            new UxFieldFilter
                            {
                                Field = EnumField.AssetName,
                                Operator = EnumOperator.Like,
                                Values = [searchGridControlPatternInfo.SearchPattern]
                            }
                        ],
                    },

                    Page = new UxPageRequest
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },

                    FieldSortOrder = [
                        new UxFieldSortOrder
                        {
                            Field = EnumField.AssetName,
                            SortDirection = EnumSortDirection.Undefined
                        }
                    ]

                },
            };
            // The result comes back as the typed search response, returned as object for the grid.
            return await searchRequestSender.SendSearchRequest<UxAsset>(uxSearchRequest).ConfigureAwait(true);
        }
    }
}
