/*
 * Holds the state behind a page that adds or edits one article of an asset, and saves it by
 * sending the whole owning asset to the server. LoadAddMode or LoadEditMode must run first: they
 * read the parent asset (and, for edit, the article id) from AnotherArgs and store it for
 * SaveAsset to use. Changes inside the current article are raised again as a change of
 * uxAssetArticle. A change tracker's notifications are copied into HasChanges.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.AssetsPage.Actions.ManageAssetArticle;
internal class ManageAssetArticleModel : INotifyPropertyChanged
{
    UxAsset _uxAsset;
    int _assetArticleId;
    UxAssetArticle _uxAssetArticle = new UxAssetArticle();

    public bool HasChanges { get; set; }
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

    /// <summary>
    /// Swapping the article moves the PropertyChanged subscription from the old object to the new
    /// one, so edits to a replaced article no longer refresh the page. The initial field value
    /// gives the first unsubscribe an object to work on.
    /// </summary>
    public UxAssetArticle uxAssetArticle 
    { 
        get
        {
            return _uxAssetArticle;    
        }

        set
        {
            _uxAssetArticle.PropertyChanged -= _uxAssetArticle_PropertyChanged;
            _uxAssetArticle = value;
            _uxAssetArticle.PropertyChanged += _uxAssetArticle_PropertyChanged;
            PropertyChanged(this, new(nameof(uxAssetArticle)));
        }
    }

    /// <summary>
    /// Meant to be attached to an ObjectsChangeTracker&lt;UxAssetArticle&gt;, because the sender
    /// cast depends on it. The flag is copied from the tracker, not computed here.
    /// </summary>
    public void _objectsChangeTracker_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        HasChanges = (sender as ObjectsChangeTracker<UxAssetArticle>).HasChanges;
        PropertyChanged(this, new(nameof(HasChanges)));
    }

    public async Task<bool> SaveAsset()
    {
        ManageAssetRequestService service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageAssetRequestService>();

        // An id of 0 marks an article that is not yet stored, so it is appended to the asset's
        // list and goes to the server as part of the asset. Existing articles are already in that
        // list and are saved through it.
        if (_uxAssetArticle.AssetArticleId == 0)
        {
            _uxAsset.Articles.Add(uxAssetArticle);
        }


        UxManageAssetRequest request = new()
        {
            Asset = _uxAsset
        };


        var res = await service.CallApiHubAsync<UxCommonManageResponse, UxManageAssetRequest>(request);

        // Success is judged only by the response carrying at least one id.
        return res.Ids.Count != 0;
    }

    public void LoadEditMode()
    {
        var asset = AnotherArgs.FirstOrDefault(x => x.Key == "asset").Value as UxAsset;

        if(asset != null)
        {
            _uxAsset = asset;
        }

        var obj = AnotherArgs.FirstOrDefault(x => x.Key == "assetArticleId").Value;
        // The article is looked up in the parent asset's own list, so edits made through
        // uxAssetArticle change that list entry directly.
        if (obj is int i)
        {
            _assetArticleId = i;
            uxAssetArticle = _uxAsset.Articles.FirstOrDefault(x => x.AssetArticleId == _assetArticleId);
        }
    }

    public void LoadAddMode()
    {
        var asset = AnotherArgs.FirstOrDefault(x => x.Key == "asset").Value as UxAsset;

        if (asset != null)
        {
            _uxAsset = asset;
            uxAssetArticle = new();
            // The new article takes the parent's AssetId. Its AssetArticleId is not set here, and
            // SaveAsset checks it to decide whether to append the article.
            uxAssetArticle.AssetId = asset.AssetId;
        }
    }

    void _uxAssetArticle_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        PropertyChanged(this, new(nameof(uxAssetArticle)));
    }

    public event PropertyChangedEventHandler PropertyChanged = delegate { };
}
