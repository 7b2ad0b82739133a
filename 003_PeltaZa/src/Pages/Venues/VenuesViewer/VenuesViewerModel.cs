/*
 * Backs the venues list: it builds the search the grid runs, tracks the grid's selected venue and
 * deletes that venue. The grid calls Send with its pattern and paging, and its selection event
 * feeds SelectedVenue. SelectedVenue raises PropertyChanged so bindings on it refresh. After a
 * successful delete, the model re-runs the last search through the grid reference that the view
 * stores in _searchGridControl.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.Grpc.Admission.Venues;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace PeltaZa.Pages.Venues.VenuesViewer;

internal class VenuesViewerModel : INotifyPropertyChanged
{
    /// <summary>
    /// Starting with an empty delegate lets the event be raised directly without a null check.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged = delegate { };

    public UxVenue? SelectedVenue { get; set; }

    /// <summary>
    /// Assigned by the owning view after it creates the grid. DeleteSelectedVenue dereferences it
    /// with !, so it must be set before any delete.
    /// </summary>
    public SearchGridControl<UxVenue>? _searchGridControl;

    /// <summary>
    /// The current search (and pagination) pattern info
    /// </summary>
    SearchGridControlPatternInfo? _currentSearchGridControlPattern;

    /// <summary>
    /// Sends a single filter, with venue name Like the typed pattern, sorted by name ascending. The
    /// grid's page index and page size pass through unchanged. ConfigureAwait(true) resumes on the
    /// calling context, which is the UI thread when the grid calls it.
    /// </summary>
    public async Task<object?> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
    {
        _currentSearchGridControlPattern = searchGridControlPatternInfo;
        var searchRequestWrapper = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

        // Send the Search Request
        return await searchRequestWrapper.SendSearchRequest<UxVenue>(
            new()
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Venues,
                SearchCriteria = new()
                {
                    Filter = new()
                    {
                        Filters = new List<BL.DTO.Search.UxFilter>(1)
                        {
                            new BL.DTO.Search.UxFieldFilter() { Field = EnumField.VenueName, Operator = EnumOperator.Like, Values = [searchGridControlPatternInfo.SearchPattern] }
                        }
                    },
                    Page = new()
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },
                    FieldSortOrder = new List<BL.DTO.Search.UxFieldSortOrder>(1)
                    {
                        new() { Field = EnumField.VenueName, SortDirection = EnumSortDirection.Asc }
                    }
                }
            }).ConfigureAwait(true);
    }

    public void SearchGridControl_SelectedItemChanged(object sender, object e)
    {
        // Any argument that is not a UxVenue, including null, clears the selection to null.
        this.SelectedVenue = e as UxVenue;
        this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(SelectedVenue)));
    }

    /// <summary>
    /// Because this is async void, the caller gets control back before the server replies.
    /// </summary>
    public async void DeleteSelectedVenue()
    {
        var DeleteVenueService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteVenueService>();
        // With nothing selected, the request carries -1 as its only id.
        var replyDTO = await DeleteVenueService.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse,BL.DTO.Common.UxCommonIdsRequest>(new BL.DTO.Common.UxCommonIdsRequest()
        {
            Ids = [this.SelectedVenue?.VenueId ?? -1]
        }).ConfigureAwait(true);
        // Success means the first returned id is positive. A null reply, an empty id list or an id
        // of 0 or less leaves the grid as it is.
        if ((replyDTO?.Ids?.FirstOrDefault() ?? 0) > 0)
        {
            _searchGridControl!.SearchWithLastPatternInfo();
        }
    }
}
