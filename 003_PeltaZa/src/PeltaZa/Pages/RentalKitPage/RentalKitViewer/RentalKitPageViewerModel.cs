/*
 * A view model for a rental kit viewer page. It holds the selected kits, the selected kit contents
 * and the current kit id, and raises PropertyChanged whenever any of them is set. Its click
 * handlers open lite search dialogs and resolve a service from the application-wide service
 * provider on each call. They then send assign, unassign or delete requests to the API hub. After
 * most changes to a kit's contents, SendGetRentalKit reloads allUxRentalKitContents for
 * selectedRentalKitId, so that id must be set before these handlers run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using MELNOTIX.Libs.PBPosConnector;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Controls.SearchGridControl.View;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using EnumAssignmentActionType = BRIRAREN.Libs.Protos.Common.Protos.EnumAssignmentActionType;

namespace PeltaZa.Pages.RentalKitPage.RentalKitViewer
{    
    /// <summary>
    /// Only the three selection properties notify; each setter raises PropertyChanged with a
    /// hard-coded name string, even when the new value equals the old one.
    /// </summary>
    class RentalKitPageViewerModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for the list of kit ids that the delete handler sends.
        /// </summary>
        List<int>? _selectedUxRentalKitIds;
        public List<int>? selectedUxRentalKitIds
        {
            get => _selectedUxRentalKitIds;
            set
            {
                _selectedUxRentalKitIds = value;
                PropertyChanged(this, new PropertyChangedEventArgs("selectedUxRentalKitIds"));
            }
        }

        /// <summary>
        /// Starting with an empty delegate lets the setters invoke PropertyChanged with no null
        /// check, even when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        /// <summary>
        /// A plain field, so assigning it raises no PropertyChanged.
        /// </summary>
        public int selectedAssetGroupId;
        /// <summary>
        /// Each asset group operation below reads First().Id of this list as the group id, so it
        /// must be non-null and non-empty before those calls; LINQ throws otherwise.
        /// </summary>
        public List<UxRentalKitContents>? selectedUxRentalKitContentElement
        {
            get => _selectedUxRentalKitContent;
            set
            {
                _selectedUxRentalKitContent = value;
                PropertyChanged(this, new PropertyChangedEventArgs("selectedUxRentalKitContentElement"));
            }
        }
        List<UxRentalKitContents>? _selectedUxRentalKitContent;
        
        /// <summary>
        /// This id is sent as RentalKitId in assign and unassign requests, and SendGetRentalKit
        /// compares it to drop stale responses.
        /// </summary>
        public int? selectedRentalKitId
        {
            get => _selectedRentalKitId;
            set
            {
                _selectedRentalKitId = value;
                PropertyChanged(this, new PropertyChangedEventArgs("selectedRentalKitId"));
            }
        }
        int? _selectedRentalKitId;

        /// <summary>
        /// Send to api a call to get one RentalKit
        /// </summary>
        /// <param name="id">The id of the rental kit</param>
        public async Task SendGetRentalKit(int? id)
        {
            // GetRequiredService throws if the service is not registered; the service is fetched
            // again on every call rather than cached.
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRentalKitsService>();

            // Specific call for each ressource or sub resource
            var request = new UxCommonIdsRequest() { Ids = new List<int>{Convert.ToInt32(id)} };

            // Call the service
            UxRentalKitsResponse? response = await svc.CallApiHubAsync<UxRentalKitsResponse, UxCommonIdsRequest>(request).ConfigureAwait(true);
            // Discards a response that arrives after the selection has moved on; e.g. kit 5 is
            // requested, the user selects kit 7, and when kit 5's reply returns 7 != 5, so the
            // list keeps whatever kit 7's own call loads.
            if (selectedRentalKitId != id) return;
            
            // The same list instance is cleared and refilled, so any reference to it sees the new
            // contents instead of a new object.
            allUxRentalKitContents.Clear();
            
            // Only the first kit in the response is used, and First() throws if RentalKits is
            // empty; assets are added before asset groups, which fixes their order in the list.
            foreach (var content in response.RentalKits.First().UxAssets)
            {
                allUxRentalKitContents.Add(new UxRentalKitContents(content));
            }
            
            foreach (var content in response.RentalKits.First().UxAssetGroups)
            {
                allUxRentalKitContents.Add(new UxRentalKitContents(content));
            }
        }

        public IList<UxRentalKitContents> allUxRentalKitContents = new List<UxRentalKitContents>();
        
        /// <summary>
        /// Deletes every selected kit in one request; it returns early on a null or empty
        /// selection, passes the selection list itself as Ids, and neither reloads nor clears the
        /// selection afterwards.
        /// </summary>
        public async Task IconicButtonRemoveRentalKit_Clicked(object? sender, EventArgs e)
        {
            if (this.selectedUxRentalKitIds == null || this.selectedUxRentalKitIds.Count == 0)
            {
                return;
            }
            
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteRentalKitsService>();

            // Specific call for each ressource or sub resource
            var request = new UxCommonIdsRequest() { Ids = this.selectedUxRentalKitIds };

            // Call the service
            await svc.CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(request).ConfigureAwait(true);
        }

        /// <summary>
        /// Assigns the assets picked in the search dialog to the current kit; a null dialog result
        /// skips the call, and only AssetIds is filled in the request.
        /// </summary>
        public async Task IconicAssignAsset_Clicked(object? sender, EventArgs e)
        {
            var dialogResult = LiteSearchModalController.ShowLightSearchArrayWindowDialog<UxLiteSearchItem>(EnumSearchType.Assets, EnumField.AssetName, customSearchRequestFunc: null, isCustomDefaultSearch: false);

            // if user Ok
            if (dialogResult != null)
            {               
                // Service
                var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignItemsToRentalKitService>();

                var request = new UxAssignItemsToRentalKitRequest()
                {
                    AssetIds = dialogResult.Select(x => x.Id).ToList(),
                    AssignmentAction = EnumAssignmentActionType.Assign,
                    RentalKitId = selectedRentalKitId,
                };

                // Call the service
                UxCommonManageResponse response = await svc.CallApiHubAsync<UxCommonManageResponse, UxAssignItemsToRentalKitRequest>(request).ConfigureAwait(true);

                // Treats a positive first returned id as success; e.g. Ids [12] gives 12 and
                // triggers a reload, while null or empty Ids gives 0 and the list is left as it
                // was.
                int id = response.Ids?.FirstOrDefault() ?? 0;

                if(id > 0)
                {
                    // Get updated content
                    await SendGetRentalKit(selectedRentalKitId).ConfigureAwait(true);
                }

            }
        }
        
        /// <summary>
        /// Same flow as the asset handler, but it searches asset groups and fills only
        /// AssetGroupIds.
        /// </summary>
        public async Task IconicAssignAssetGroup_Clicked(object? sender, EventArgs e)
        {
            var dialogResult = LiteSearchModalController.ShowLightSearchArrayWindowDialog<UxLiteSearchItem>(EnumSearchType.AssetGroups, EnumField.AssetGroupName, customSearchRequestFunc: null, isCustomDefaultSearch: false);

            // if user Ok
            if (dialogResult != null)
            {               
                // Service
                var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignItemsToRentalKitService>();

                var request = new UxAssignItemsToRentalKitRequest()
                {
                    AssetGroupIds = dialogResult.Select(x => x.Id).ToList(),
                    AssignmentAction = EnumAssignmentActionType.Assign,
                    RentalKitId = selectedRentalKitId,
                };

                // Call the service
                UxCommonManageResponse response = await svc.CallApiHubAsync<UxCommonManageResponse, UxAssignItemsToRentalKitRequest>(request).ConfigureAwait(true);

                int id = response.Ids?.FirstOrDefault() ?? 0;

                if(id > 0)
                {
                    // Get updated content
                    await SendGetRentalKit(selectedRentalKitId).ConfigureAwait(true);
                }

            }
        }
        
        /// <summary>
        /// Splits the selected contents by IsAssetGroup; e.g. a selection holding asset 3 and group
        /// 9 sends AssetIds [3] and AssetGroupIds [9]. Unlike the assign handlers, it reloads no
        /// matter what the response holds.
        /// </summary>
        public async Task IconicUnAssignRentalKitContent_Clicked(object? sender, EventArgs e)
        {            
            // Service
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignItemsToRentalKitService>();

            var request = new UxAssignItemsToRentalKitRequest()
            {
                AssetGroupIds = selectedUxRentalKitContentElement.Where(x => x.IsAssetGroup).Select(x => x.Id).ToList(),
                AssetIds = selectedUxRentalKitContentElement.Where(x => !x.IsAssetGroup).Select(x => x.Id).ToList(),
                AssignmentAction = EnumAssignmentActionType.Unassign,
                RentalKitId = selectedRentalKitId,
            };

            // Call the service
            UxCommonManageResponse response = await svc.CallApiHubAsync<UxCommonManageResponse, UxAssignItemsToRentalKitRequest>(request).ConfigureAwait(true);

            int id = response.Ids?.FirstOrDefault() ?? 0;

            // Get updated content
            await SendGetRentalKit(selectedRentalKitId).ConfigureAwait(true);
        }
        
        
        /// <summary>
        /// Adds assets to the group given by the first selected content element; a custom request
        /// function narrows the search, and both a null and an empty result skip the call. The kit
        /// contents are not reloaded afterwards.
        /// </summary>
        public async Task IconicAddAssetToGroup_Clicked(object? sender, EventArgs e)
        {
            var dialogResult = LiteSearchModalController.ShowLightSearchArrayWindowDialog<UxLiteSearchItem>(EnumSearchType.Assets, EnumField.AssetName, (searchGridControlPatternInfo)=>GetUxLiteSearchRequest(searchGridControlPatternInfo), isCustomDefaultSearch: false);

            // if user Ok
            if (dialogResult != null && dialogResult.Count > 0)
            {
                await SendAssignAssets(dialogResult.Select(x => x.Id)).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Passes the given ids straight to SendUnAssignAssets with no empty check and no reload.
        /// </summary>
        public async Task IconicRemoveAssetFromGroup_Clicked(object? sender, List<int> idsToRemove)
        {
            await SendUnAssignAssets(idsToRemove).ConfigureAwait(true);
        }

        /// <summary>
        /// Called by the search dialog for each query, with its typed pattern and paging; e.g.
        /// pattern "Cab", page 2 and size 20 asks for the second page of 20 asset names starting
        /// with "Cab".
        /// </summary>
        private UxSearchRequest GetUxLiteSearchRequest(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            return new UxSearchRequest()
            {
                IsLiteSearch = true,
                Type = EnumSearchType.Assets,
                SearchCriteria = new UxSearchCriteria()
                {
                    Filter = new UxFilterGroup
                    {
                        Filters =
                        [
                            new UxFieldFilter()
                            {
                                // Both filters are joined with And, so results must match the name
                                // prefix and must not be in the group whose id is the first
                                // selected element's Id.
                                Field = EnumField.AssetName,
                                Operator = EnumOperator.StartsWith,
                                Values = [searchGridControlPatternInfo.SearchPattern],
                            },
                            new UxFieldFilter()
                            {
                                Field = EnumField.AssetGroupId,
                                Operator = EnumOperator.Exclude,
                                Values = [selectedUxRentalKitContentElement.First().Id.ToString()],
                            }
                        ],
                        JoinOperator = EnumJoinOperator.And
                    },
                    Page = new UxPageRequest()
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize,
                    },
                    FieldSortOrder =
                    [
                        new UxFieldSortOrder()
                        {
                            // Sorting by name ascending keeps the pages in a stable order as the
                            // dialog moves through them.
                            Field = EnumField.AssetName,
                            SortDirection = EnumSortDirection.Asc,
                        }
                    ]
                }
            };
        }

        /// <summary>
        /// The group id comes from selectedUxRentalKitContentElement.First(), so that selection
        /// must point at the target group. This uses the warehouse asset group enum, not the
        /// aliased proto EnumAssignmentActionType used for kit assignments.
        /// </summary>
        public async Task SendAssignAssets(IEnumerable<int> assetsIds)
        {
            // Service call
            AssignAssetsToGroupService assignAssetsToGroupService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignAssetsToGroupService>();


            // ToList materializes the ids once, so a deferred Select from the dialog result is
            // enumerated here and not during the call.
            var request = new UxAssignAssetsToGroupRequest
            {
                AssetGroupId = selectedUxRentalKitContentElement.First().Id,
                AssignmentAction = PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups.EnumAssignmentActionType.EnumAssign,
                AssetIds = assetsIds.ToList()
            };

            // The response is awaited but ignored, so failures reported in it are not checked
            // here.
            await assignAssetsToGroupService.CallApiHubAsync<UxCommonManageResponse, UxAssignAssetsToGroupRequest>(request).ConfigureAwait(true);
        }
        
        /// <summary>
        /// Mirrors SendAssignAssets, differing only in EnumUnassign, with the same First() group id
        /// requirement.
        /// </summary>
        public async Task SendUnAssignAssets(IEnumerable<int> assetsIds)
        {
            // Service call
            AssignAssetsToGroupService assignAssetsToGroupService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignAssetsToGroupService>();


            var request = new UxAssignAssetsToGroupRequest
            {
                AssetGroupId = selectedUxRentalKitContentElement.First().Id,
                AssignmentAction = PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups.EnumAssignmentActionType.EnumUnassign,
                AssetIds = assetsIds.ToList()
            };

            await assignAssetsToGroupService.CallApiHubAsync<UxCommonManageResponse, UxAssignAssetsToGroupRequest>(request).ConfigureAwait(true);
        }
    }
}
