/*
 * Backs the assets page by keeping the selected asset, the selected article and the
 * multi-selections of both grids. It raises PropertyChanged for each one so that bound buttons can
 * update their enabled state. Selecting an asset pushes that asset's Articles list into the
 * articles grid. SendSearchFunc builds the server search for the asset grid, and the delete
 * handlers call the delete services and then run the last search again. The view must assign
 * _searchGridControl and _articlesGrid before any handler runs.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.Controls;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.BL;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.RequestWrappers;
using System.Windows.Controls;
using System;
using PeltaZa.BL.Grpc.BookKeeping;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.AssetsPage;

internal class AssetsPageViewerModel : INotifyPropertyChanged
{
    public SearchGridControl<UxAsset> _searchGridControl;
    public SearchGridControl<UxAssetArticle> _articlesGrid;

    public UxAsset SelectedItem { get; set; }

    public ObservableCollection<UxAssetArticle> SelectedItemsArticlesArray { get; set; }
    public ObservableCollection<UxAsset> SelectedItemsArray { get; set; }
    public UxAssetArticle SelectedItemArticle { get; set; }

    /// <summary>
    /// Handles single selection in the asset grid. A null or non-asset value clears the articles
    /// grid, so it does not keep showing the articles of the previous asset.
    /// </summary>
    public void _searchGridControl_SelectedItemChanged(object sender, object e)
    {
        SelectedItem = e as UxAsset;

        if (SelectedItem != null)
        {
            _articlesGrid.Update(SelectedItem.Articles);
        }
        else
        {
            _articlesGrid.Update((IList<UxAssetArticle>)null);
        }

        PropertyChanged(this, new(nameof(SelectedItem)));
    }

    /// <summary>
    /// The grid passes a collection of object. OfType keeps only the assets and copies them into a
    /// new collection, so the property is replaced instead of changed in place before the
    /// notification.
    /// </summary>
    public void _searchGridControl_SelectedItemsArrayChanged(object sender, object e)
    {
        SelectedItemsArray = [.. (e as ObservableCollection<object>).OfType<UxAsset>()];

        PropertyChanged(this, new(nameof(SelectedItemsArray)));
    }

    public void _articlesGridControl_SelectedItemChanged(object sender, object e)
    {
        SelectedItemArticle = e as UxAssetArticle;
        PropertyChanged(this, new(nameof(SelectedItemArticle)));
    }

    public void _articlesGridControl_SelectedItemsArrayChanged(object sender, ObservableCollection<object> e)
    {
        SelectedItemsArticlesArray = [.. e.OfType<UxAssetArticle>()];
        PropertyChanged(this, new(nameof(SelectedItemsArticlesArray)));
    }

    /// <summary>
    /// Search callback for the asset grid. It filters asset names with a Like operator on the typed
    /// pattern, sorts by name ascending, and uses the grid's page index and size. A null pattern
    /// info is replaced by a default instance, so the pattern and paging then come from its
    /// defaults.
    /// </summary>
    public static async Task<object> SendSearchFunc(SearchGridControlPatternInfo? searchGridControlPatternInfo)
    {
        searchGridControlPatternInfo ??= new();

        UxSearchRequest request = new()
        {
            IsLiteSearch = false,
            Type = BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType.Assets,
            SearchCriteria = new()
            {
                Filter = new()
                {
                    Filters = new List<UxFilter>(1)
                    {
                        new UxFieldFilter
                        {
                            Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.AssetName,
                            Operator = BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like,
                            Values = [ searchGridControlPatternInfo.SearchPattern ]
                        },
                    }
                },
                Page = new() { Page = searchGridControlPatternInfo!.PageIndex, PageSize = searchGridControlPatternInfo.PageSize },
                FieldSortOrder = new List<UxFieldSortOrder>(1)
                    {new() { Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.AssetName, SortDirection = BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection.Asc } },
            },
        };

        var requestWrapper = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();
        // ConfigureAwait(true) resumes on the captured context, so the result is returned there.
        var res = await requestWrapper.SendSearchRequest<UxAsset>(request).ConfigureAwait(true);

        return res;
    }

    /// <summary>
    /// Runs the last search again, waits for it, and then reselects the previously selected row. It
    /// is async void, so callers cannot await it.
    /// </summary>
    public async void SendLastSearch()
    {
        await _searchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true); 

        _searchGridControl.SelectWithLastId();
    }

    public async void delete_Clicked(object sender, EventArgs e)
    {
        // Deletes every asset in the current multi-selection with one request.
        var response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteAssetService>()
            .CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(new()
            {
                Ids = [.. SelectedItemsArray.Select(x => x.AssetId)]
            });

        var ids = response.Ids.Count;

        // The search runs again only when at least one id came back, and the count of returned ids
        // is passed to SearchWithLastPatternInfo as its argument.
        if (ids > 0)
        {
            _searchGridControl.SearchWithLastPatternInfo(ids);
        }
    }
    
    public async void deleteArticle_Clicked(object sender, EventArgs e)
    {
        // Deletes the selected articles of the currently selected asset. The request carries the
        // asset id together with the article ids.
        var response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteAssetArticleService>()
            .CallApiHubAsync<UxCommonManageResponse, UxDeleteAssetArticleRequest>(new()
            {
                AssetId = SelectedItem.AssetId,
                AssetArticleIds = [.. SelectedItemsArticlesArray.Select(x => x.AssetArticleId)]
            });

        if (response.Ids.Count > 0)
        {
            // Unlike asset deletion, this awaits the new search before reselecting the last id, so
            // the reselect works on the new results.
            await _searchGridControl.SearchWithLastPatternInfo();
            _searchGridControl.SelectWithLastId();
        }
    }

    public event PropertyChangedEventHandler PropertyChanged = delegate { };
}
