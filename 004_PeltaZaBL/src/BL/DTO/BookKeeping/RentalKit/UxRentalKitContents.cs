/*
 * Flattens a rental kit's contents into grid rows, where each row stands for either a single asset
 * or an asset group. This class has no protobuf attributes.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using System.Collections.ObjectModel;

namespace PeltaZa.BL.DTO.BookKeeping.RentalKit
{
    public class UxRentalKitContents
    {
        [GridHeaderName("UxRentalKitContents_Name")]
        public string Name { get; set; } = string.Empty;

        [GridHeaderName("UxRentalKitContents_IsAssetGroup")]
        public bool IsAssetGroup { get; set; }

        [GridIgnore(EnumPages.EnumRentalKit)]
        public int Id { get; set; }

        [GridIgnore(EnumPages.EnumRentalKit)]
        public ObservableCollection<UxAsset> UxAssets { get; set; } = new ObservableCollection<UxAsset>();

        public UxRentalKitContents()
        {
        }

        /// <summary>
        /// Builds an asset row whose Id is the asset's AssetId and whose UxAssets holds just that
        /// asset.
        /// </summary>
        public UxRentalKitContents(UxAsset uxAsset)
        {
            Name = uxAsset.Name;
            IsAssetGroup = false;
            Id = uxAsset.AssetId;
            UxAssets = new ObservableCollection<UxAsset> { uxAsset };
        }

        /// <summary>
        /// Builds a group row whose Id is the AssetGroupId. UxAssets keeps its empty initializer
        /// and is not filled from the group, so IsAssetGroup tells which id space Id belongs to.
        /// </summary>
        public UxRentalKitContents(UxAssetGroup uxAssetGroup)
        {
            Name = uxAssetGroup.Name;
            IsAssetGroup = true;
            Id = uxAssetGroup.AssetGroupId;
        }
    }


}
