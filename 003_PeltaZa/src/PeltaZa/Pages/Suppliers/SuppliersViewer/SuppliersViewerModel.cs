/*
 * Backs a supplier search grid and its delete action. Send turns the grid's pattern and paging
 * into a full, non-lite supplier search: one In filter on supplier name, sorted ascending by name.
 * It returns whatever the search sender produces. The grid's selection handler stores the chosen
 * supplier and raises PropertyChanged for it. DeleteSelectedSupplier sends that supplier's id to
 * the delete service and, when a positive id comes back, reruns the grid's last search through
 * _searchGridControl, which must be assigned before a delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.DTO;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using FilterGroup = PeltaZa.BL.DTO.Search.UxFilterGroup;

namespace PeltaZa.Pages.Suppliers.SuppliersViewer
{
    internal class SuppliersViewerModel : INotifyPropertyChanged
    {
        public SearchGridControl<UxSupplier> _searchGridControl;
        private SearchGridControlPatternInfo _currentSearchGridControlPattern;
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        public UxSupplier SelectedUxSupplier { get; set; }

        public async Task<object> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            _currentSearchGridControlPattern = searchGridControlPatternInfo;
            var requestWrapper = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

            var searchRequest = new UxSearchRequest
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Suppliers,
                SearchCriteria = new UxSearchCriteria
                {
                    Filter = new FilterGroup
                    {
                        Filters =
                        [
                            new UxFieldFilter
                            {
                                // The grid's pattern is the single value of an In filter on the
                                // supplier name.
                                Field = EnumField.SupplierName,
                                Operator = EnumOperator.In,
                                Values = [searchGridControlPatternInfo.SearchPattern],
                            }
                        ]
                    },

                    Page = new UxPageRequest
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize,
                    },

                    FieldSortOrder =
                    [
                        new UxFieldSortOrder
                        {
                            Field = EnumField.SupplierName,
                            SortDirection = EnumSortDirection.Asc,
                        }
                    ]
                }
            };

            // ConfigureAwait(true) resumes on the captured context, so the grid receives the
            // result on the thread that started the search.
            return await requestWrapper.SendSearchRequest<UxSupplier>(searchRequest).ConfigureAwait(true);
        }

        public void SearchGridControl_SelectedItemChanged(object sender, object e)
        {
            // The as cast gives null when the argument is not a UxSupplier, so an empty or foreign
            // selection clears SelectedUxSupplier.
            SelectedUxSupplier = e as UxSupplier;
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(SelectedUxSupplier)));
        }

        public async void DeleteSelectedSupplier()
        {
            // With nothing selected the request carries the id -1.
            var deleteResponse = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteSupplierService>()
                .CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [SelectedUxSupplier?.SupplierId ?? -1] })
                .ConfigureAwait(true);

            // A null response, null Ids or an empty list yields null, and a lifted comparison with
            // null is false, so only a first id above zero triggers a refresh.
            if (deleteResponse?.Ids?.FirstOrDefault() > 0)
            {
                // Repeats the grid's last search so the list reflects the deletion.
                _searchGridControl.SearchWithLastPatternInfo(1);
            }
        }

        /// <summary>
        /// Starting with a no-op handler keeps the event delegate non-null before anyone
        /// subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (_, _) => { };
    }
}
