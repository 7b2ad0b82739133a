/*
 * Builds the turnstile search request for the grid, tracks which row is selected and deletes that
 * row through a service. The view assigns Send as the grid's search function, so every grid search
 * becomes one paged request filtered and sorted by turnstile name.
 * SearchGridControl_SelectedItemChanged stores the selection and raises PropertyChanged, which
 * updates the view's bindings on SelectedTurnstile. DeleteSelectedTurnstile reads that selection
 * and uses _searchGridControl to refresh the grid, so the view must set _searchGridControl before
 * any delete can run.
 */
using System.ComponentModel;
using System.Linq;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Admission.Turnstiles;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl;
using PeltaZa.Controls.SearchGridControl.View;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.Turnstiles.TurnstilesViewer;

internal class TurnstilesViewerModel : INotifyPropertyChanged
{
    /// <summary>
    /// Starts with an empty handler, so raising the event works even before any binding subscribes.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged = delegate { };

    /// <summary>
    /// Set by the view right after it builds the grid; DeleteSelectedTurnstile needs it to refresh
    /// after a delete.
    /// </summary>
    public SearchGridControl<UxTurnstile> _searchGridControl;
    private SearchGridControlPatternInfo _currentSearchGridControlPattern;
    public UxTurnstile? SelectedTurnstile { get; set; } = null;

    public async Task<object?> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
    {
        _currentSearchGridControlPattern = searchGridControlPatternInfo;

        var sender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

        // Full (non-lite) search with a single Like filter on the turnstile name, using the grid's
        // current page and page size, sorted by name ascending.
        var searchRequest = new UxSearchRequest
        {
            Type = BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType.Turnstiles,
            IsLiteSearch = false,
            SearchCriteria = new UxSearchCriteria
            {
                Filter = new UxFilterGroup
                {
                    Filters =
                    [
                        new UxFieldFilter
                        {
                            Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.TurnstileName,
                            Operator = BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like,
                            Values = [ searchGridControlPatternInfo.SearchPattern ]
                        }
                    ]
                },
                Page = new UxPageRequest
                {
                    Page = searchGridControlPatternInfo.PageIndex,
                    PageSize = searchGridControlPatternInfo.PageSize
                },
                FieldSortOrder = new List<UxFieldSortOrder> {
                    new () { Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.TurnstileName, SortDirection = BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection.Asc }
                }
            }
        };

        // ConfigureAwait(true) makes the code after the await run on the calling context, which is
        // the UI thread when the grid calls this.
        return await sender.SendSearchRequest<UxTurnstile>(searchRequest).ConfigureAwait(true);
    }

    public void SearchGridControl_SelectedItemChanged(object sender, object e) {
        // The `as` cast gives null for a cleared selection or a non-turnstile item, and the view
        // uses that null to disable the edit and delete buttons.
        SelectedTurnstile = e as UxTurnstile;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedTurnstile)));
    }

    /// <summary>
    /// The method is async void, so callers cannot await it, and any exception goes to the
    /// synchronization context rather than back to the caller.
    /// </summary>
    public async void DeleteSelectedTurnstile()
    {
        // With no selection the request carries Id -1.
        var response = await ServiceProviderSingleton.Instance.ServiceProvider
            .GetRequiredService<DeleteTurnstileService>()
            .CallApiHubAsync<UxCommonManageResponse, UxCommonIdRequest>(new UxCommonIdRequest
            {
                Id = SelectedTurnstile?.TurnstileId ?? -1
            }).ConfigureAwait(true);

        // A non-zero first Id counts as success; a null response, null Ids or an empty list all
        // give 0, so the grid is not refreshed.
        if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
        {
            _searchGridControl.SearchWithLastPatternInfo(1);
        }
    }
}
