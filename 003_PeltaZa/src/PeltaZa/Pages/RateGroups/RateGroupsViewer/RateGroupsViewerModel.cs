/*
 * Backs the rate group list page: Send turns the search grid's pattern and paging into a rate
 * group search request and sends it through SearchRequestsSender. Grid selection changes are
 * stored in SelectedRateGroup and announced, which the view's edit and delete buttons bind to.
 * DeleteSelectedRateGroup sends the selected id to DeleteRateGroupService and reruns the last
 * search through _searchGridControl, which the view must assign before any delete.
 */
using PeltaZa.BL;
using PeltaZa.BL.Grpc.Admission.RateGroups;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.Common;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using EnumSearchType = BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.BL.Attributes;

namespace PeltaZa.Pages.RateGroups.RateGroupsViewer
{
    class RateGroupsViewerModel : INotifyPropertyChanged
    {
        #region Fields & Properties

        /// <summary>
        /// Public so the view can assign the grid it creates; the delete refresh depends on it.
        /// </summary>
        public SearchGridControl<BL.DTO.Admission.RateGroups.UxRateGroup> _searchGridControl;
        private SearchGridControlPatternInfo _currentSearchGridControlPattern;
        public BL.DTO.Admission.RateGroups.UxRateGroup SelectedRateGroup { get; set; } 

        #endregion

        #region Data

        /// <summary>
        /// Wired as the grid's SearchFunction; the grid supplies pattern, page index and page size.
        /// </summary>
        public async Task<object?> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            _currentSearchGridControlPattern = searchGridControlPatternInfo;

            SearchRequestsSender searchRequestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

            var uxSearchRequest = new BL.DTO.Search.UxSearchRequest
            {
                IsLiteSearch = false,
                Type = EnumSearchType.RateGroups,
                SearchCriteria = new BL.DTO.Search.UxSearchCriteria
                {
                    Filter = new BL.DTO.Search.UxFilterGroup
                    {
                        Filters = new List<BL.DTO.Search.UxFilter>
                        {
                            new BL.DTO.Search.UxFieldFilter
                            {
                                // One filter matching the rate group name with Like against the
                                // typed pattern, results sorted by name ascending.
                                Field = EnumField.RateGroupName,
                                Operator = EnumOperator.Like,
                                Values = new[]
                                {
                                    searchGridControlPatternInfo.SearchPattern
                                }
                            }
                        }
                    },
                    Page = new BL.DTO.Search.UxPageRequest
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },
                    FieldSortOrder = new List<BL.DTO.Search.UxFieldSortOrder>
                    {
                        new BL.DTO.Search.UxFieldSortOrder
                        {
                            Field = EnumField.RateGroupName,
                            SortDirection = EnumSortDirection.Asc
                        }
                    }
                }
            };
            return await searchRequestsSender.SendSearchRequest<BL.DTO.Admission.RateGroups.UxRateGroup>(uxSearchRequest).ConfigureAwait(true);
        }

        public void SearchGridControl_SelectedItemChanged(object sender, object e)
        {
            // A selection that is not a UxRateGroup, or a cleared selection, sets null.
            SelectedRateGroup = e as BL.DTO.Admission.RateGroups.UxRateGroup;
            // PropertyChanged starts with an empty handler, so this direct Invoke has a target
            // even with no subscribers.
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateGroup)));
        }

        public async void DeleteSelectedRateGroup() {
            DeleteRateGroupService deleteRateGroupService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteRateGroupService>();
            var request = new BL.DTO.Common.UxCommonIdsRequest {
                Ids = new List<int> { SelectedRateGroup?.RateGroupId ?? -1 }
            };
            var result = await deleteRateGroupService.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse , BL.DTO.Common.UxCommonIdsRequest>(request).ConfigureAwait(true);
           // A null result or null Ids compares as null != 0 and still refreshes; empty Ids gives
           // 0 and skips it; a nonzero first id refreshes.
           if(result?.Ids?.FirstOrDefault()  != 0) {
                _searchGridControl.SearchWithLastPatternInfo(1);
            }
        }


        #endregion

        /// <summary>
        /// The empty lambda keeps the event non-null for the unchecked Invoke above.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (a, b) => { };
    }
}
