/*
 * Builds holiday searches for a search grid, keeps track of the selected holiday, and deletes that
 * holiday. Send turns the grid's pattern info into a full (not lite) holiday search, filtered by
 * name with Like, paged as the grid asks, sorted by name ascending, and returns the sender's
 * result. The selection handler stores the item and raises PropertyChanged. DeleteSelectedHoliday
 * sends the selected id and re-runs the grid's search when a positive id comes back, so
 * _searchGridControl must be assigned before a delete is started.
 */
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace PeltaZa.Pages.Holidays.HolidaysViewer
{
    internal class HolidaysViewerModel : INotifyPropertyChanged
    {
        public SearchGridControl<UxHoliday> _searchGridControl;
        private SearchGridControlPatternInfo _currentSearchGridControlPattern;

        public UxHoliday? SelectedHoliday { get; set; }

        public async Task<object> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            _currentSearchGridControlPattern = searchGridControlPatternInfo;

            SearchRequestsSender searchRequestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

            UxSearchRequest uxSearchRequest = new UxSearchRequest
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Holidays,
                SearchCriteria = new UxSearchCriteria
                {
                    Filter = new UxFilterGroup
                    {
                        Filters = new List<UxFilter>
    {
        new UxFieldFilter
        {
            // The whole search pattern is the single value of one Like filter on the holiday name.
            Field = EnumField.HolidayName,
            Operator = EnumOperator.Like,
            Values = [searchGridControlPatternInfo.SearchPattern]
        }
        }
                    },
                    Page = new UxPageRequest
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },
                    FieldSortOrder =
                    [
                        new UxFieldSortOrder
                        {
                            Field = EnumField.HolidayName , SortDirection = EnumSortDirection.Asc
                        }
                    ]
                }
            };

            // ConfigureAwait(true) resumes on the calling (UI) context, so the caller can touch
            // controls with the result.
            return await searchRequestsSender.SendSearchRequest<UxHoliday>(uxSearchRequest).ConfigureAwait(true);
        }

        /// <summary>
        /// The cast yields null for anything that is not a UxHoliday, which clears the selection.
        /// </summary>
        public void SearchGridControl_SelectedItemChanged(object sender, object e)
        {
            SelectedHoliday = e as UxHoliday;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(SelectedHoliday)));
        }


        /// <summary>
        /// The empty default delegate means PropertyChanged is never null, so it can be raised
        /// without a check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// The method is async void, so callers cannot await it and do not see its failures.
        /// </summary>
        public async void DeleteSelectedHoliday()
        {
            DeleteHolidayService deleteHolidayService = ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<DeleteHolidayService>();

            // With nothing selected the request carries id -1 instead of being skipped.
            UxCommonIdsRequest uxCommonIdsRequest = new UxCommonIdsRequest()
            {
                Ids = [SelectedHoliday?.HolidayId ?? (-1)],
            };

            UxCommonManageResponse uxCommonManageResponse = await deleteHolidayService
                .CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(uxCommonIdsRequest)
                .ConfigureAwait(true);

            // A null response or null Ids gives null, and an empty list gives 0; neither passes ">
            // 0", so the grid refreshes only when the first returned id is positive.
            if (uxCommonManageResponse?.Ids?.FirstOrDefault() > 0)
            {
                _searchGridControl.SearchWithLastPatternInfo(1);
            }
        }
    }
}
