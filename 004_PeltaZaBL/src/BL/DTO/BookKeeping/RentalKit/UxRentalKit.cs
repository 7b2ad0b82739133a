/*
 * Protobuf view of a rental kit: id, name and the asset groups and assets it contains, the two
 * collections starting empty. Only Name carries a grid header. The other three members are marked
 * GridIgnore for EnumPages.EnumRentalKit.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using ProtoBuf;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.BookKeeping.RentalKit
{
    [ProtoContract]
    public class UxRentalKit
    {
        [GridIgnore(EnumPages.EnumRentalKit)]
        [ProtoMember(1)]
        public int RentalKitId { get; set; }
        [ProtoMember(2)]
        [GridHeaderName("UxRentalKit_Name")]
        public string Name { get; set; }

        [GridIgnore(EnumPages.EnumRentalKit)]
        [ProtoMember(3)]
        public ObservableCollection<UxAssetGroup> UxAssetGroups { get; set; } = new ObservableCollection<UxAssetGroup>();


        [GridIgnore(EnumPages.EnumRentalKit)]
        [ProtoMember(4)]
        public ObservableCollection<UxAsset> UxAssets { get; set; } = new ObservableCollection<UxAsset>();
    }
}
