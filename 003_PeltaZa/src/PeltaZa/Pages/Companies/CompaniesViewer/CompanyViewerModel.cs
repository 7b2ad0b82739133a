/*
 * Backs the company list page. Send turns the grid's search pattern and paging into a company
 * search sorted by company name ascending and hands the result back to the grid. Grid selection is
 * stored in SelectedCompany and announced through PropertyChanged, which the view's edit and
 * delete buttons bind to. DeleteSelectedCompany asks DeleteCompanyService to remove the selection
 * and, on success, makes the grid rerun its last search.
 */
using System.ComponentModel;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Controls;

using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping.Companies;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;

using BRIRAREN.Libs.Protos.Common.Protos;

using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.Companies.CompaniesViewer;

internal class CompanyViewerModel : INotifyPropertyChanged
{
    /// <summary>
    /// Assigned by the view after construction; the refresh after a delete uses ?. so it does
    /// nothing while this is unset.
    /// </summary>
    public SearchGridControl<UxCompany>? _searchGridControl;

    private SearchGridControlPatternInfo? _currentSearchGridControlPattern;

    public UxCompany? SelectedCompany { get;  set; }

    public async Task<object> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
    {
        _currentSearchGridControlPattern = searchGridControlPatternInfo;
        SearchRequestsSender searchRequestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

        UxSearchRequest request = new()
        {
            IsLiteSearch = false,
            Type = EnumSearchType.Companies,
            SearchCriteria = new UxSearchCriteria()
            {
                Filter = new UxFilterGroup()
                {
                    Filters =
                    [
                        new UxFieldFilter()
                        {
                            // The only filter: company name matched with Like against the grid's
                            // raw pattern as the single value.
                            Field = EnumField.CompanyName,
                            Operator = EnumOperator.Like,
                            Values = [searchGridControlPatternInfo.SearchPattern],
                        },
                    ],
                },
                Page = new()
                {
                    Page = searchGridControlPatternInfo.PageIndex,
                    PageSize = searchGridControlPatternInfo.PageSize,
                },
                FieldSortOrder =
                [
                        new UxFieldSortOrder()
                        {
                            Field = EnumField.CompanyName,
                            SortDirection = EnumSortDirection.Asc,
                        }
                ],
            },
        };

        return await searchRequestsSender.SendSearchRequest<UxCompany>(request).ConfigureAwait(true);
    }

    public void SearchGridControl_SelectedItemChanged(object sender, object e)
    {
        // as yields null for any item that is not a UxCompany, including null, which leaves
        // SelectedCompany empty.
        SelectedCompany = e as UxCompany;
        // PropertyChanged starts as an empty delegate, so Invoke needs no null check here; the
        // auto setter itself raises nothing.
        PropertyChanged.Invoke(this, new(nameof(SelectedCompany)));

    }

    public event PropertyChangedEventHandler PropertyChanged = delegate { };

    public async void DeleteSelectedCompany()
    {
        DeleteCompanyService deleteCompanyService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteCompanyService>();

        // With no selection the request carries -1 as the id.
        UxCommonIdsRequest idsRequest = new() { Ids = [SelectedCompany?.CompanyId ?? -1] };

        var response = await deleteCompanyService.CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(idsRequest).ConfigureAwait(true);
        // Refreshes only when the first returned id is positive; a null response or empty list
        // makes the lifted comparison false.
        if (response?.Ids?.FirstOrDefault() > 0)
        {
            _searchGridControl?.SearchWithLastPatternInfo();
        }
    }
}
