/*
 * Backs a cash-desk search grid by turning the grid's pattern and paging info into a cash-desk
 * search request and tracking which cash desk the grid has selected. It also sends delete and
 * archive calls for that cash desk through services from a global service provider. The owning
 * view must assign the grid to `_searchGridControl`. Until then, changing ShowArchived and calling
 * SendLastSearch do not re-query. After the grid is set, successful delete or archive calls re-run
 * the last search.
 */
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace PeltaZa.Pages.CashDesks.Administration
{
    internal class CashierDeskAdministrationModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with an empty delegate so the event can be raised without a null check even when
        /// nobody subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object?>>? AnotherArgs { get; set; }

        /// <summary>
        /// Set from outside by the view that creates the grid, and null until then.
        /// </summary>
        public SearchGridControl<UxCashDesk> _searchGridControl;

        private bool _showArchived;
        private SearchGridControlPatternInfo _currentSearchGridControlPattern;
        public UxCashDesk? SelectedCashDesk { get; set; }

        public bool ShowArchived
        {
            get => _showArchived;
            set
            {
                // Returns early on an unchanged value so no event is raised and no search is
                // re-run.
                if (_showArchived == value)
                    return;

                _showArchived = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(ShowArchived)));

                // Re-runs the last search so the archived filter takes effect at once, and the
                // null check skips this before a grid is attached.
                _searchGridControl?.SearchWithLastPatternInfo();
            }
        }

        /// <summary>
        /// The request always filters by name with Like on the typed pattern, takes page index and
        /// size from the grid, and sorts by name ascending. It returns the sender's result as a
        /// plain object for the grid to consume.
        /// </summary>
        public async Task<object> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            _currentSearchGridControlPattern = searchGridControlPatternInfo;

            var searchRequestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<BL.RequestWrappers.SearchRequestsSender>();
            var filters = new List<UxFilter>
            {
                 new UxFieldFilter
                 {
                     Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.CashDeskName,
                     Operator = BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like,
                     Values = new string[] { searchGridControlPatternInfo.SearchPattern }
                 }
            };
            // Only when ShowArchived is true is a second filter added on the archived flag; when
            // it is false, no archived filter is sent at all.
            if (ShowArchived)
            {
                filters.Add(new UxFieldFilter
                {
                    Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.CashDeskIsArchived,
                    Operator = BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Equal,
                    Values = new string[] { "true" }
                });
            }

            var searchRequest = new UxSearchRequest()
            {
                IsLiteSearch = false,
                Type = BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType.CashDesks,
                SearchCriteria = new UxSearchCriteria
                {
                    Filter = new UxFilterGroup
                    {
                        Filters = filters
                    },
                    Page = new UxPageRequest()
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },
                    FieldSortOrder = new List<UxFieldSortOrder>()
                    {
                        new UxFieldSortOrder()
                        {
                            Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.CashDeskName,
                            SortDirection = BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection.Asc,
                        }
                    }
                }
            };

            // Resuming on the captured context lets callers touch UI state after the await.
            return await searchRequestsSender.SendSearchRequest<UxCashDesk>(searchRequest).ConfigureAwait(true);
        }

        public void SearchGridControl_SelectedItemChanged(object sender, object e)
        {
            // The `as` cast gives null for anything that is not a cash desk, which clears the
            // selection.
            SelectedCashDesk = e as UxCashDesk;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(SelectedCashDesk)));
        }

        /// <summary>
        /// Order matters: the last search must finish reloading the rows before the previously
        /// selected id can be selected again.
        /// </summary>
        public async void SendLastSearch()
        {
            if (_searchGridControl == null)
                return;

            await _searchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true);
            _searchGridControl.SelectWithLastId();
        }

        /// <summary>
        /// Delete selected cash desk.
        /// </summary>
        public async Task<bool> DeleteSelectedAsync()
        {
            // With no selection, it returns false without calling the service.
            if (SelectedCashDesk == null)
                return false;

            var deleteService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.BookKeeping.DeleteCashDeskService>();

            var deleteResult = await deleteService
                .CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(new UxCommonIdsRequest{
                    Ids = new List<int> { SelectedCashDesk.CashDeskId } })
                .ConfigureAwait(true);

            // Success means the response lists the selected id. For example, selected id 7 with
            // response Ids [7] gives true and a refresh, while a null response or null Ids gives
            // false.
            var success = deleteResult?.Ids?.Contains(SelectedCashDesk.CashDeskId) == true;
            if (success)
                await _searchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true);

            return success;
        }

        /// <summary>
        /// Archive currently selected cash desk (mark IsArchived = true).
        /// </summary>
        public async Task<bool> ArchiveSelectedAsync()
        {
            if (SelectedCashDesk == null)
                return false;

            // Mirrors DeleteSelectedAsync with the archive service, so it has the same success
            // rule and refresh.
            var archiveService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.BookKeeping.ArchiveCashDeskService>();
            var archiveResult = await archiveService
                .CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(new UxCommonIdsRequest{
                    Ids = new List<int> { SelectedCashDesk.CashDeskId } })
                .ConfigureAwait(true);

            var success = archiveResult?.Ids?.Contains(SelectedCashDesk.CashDeskId) == true;
            if (success)
                await _searchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true);

            return success;
        }
    }
}
