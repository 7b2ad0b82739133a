/*
 * Bindable protobuf asset group with id, name, member assets and branch id. Each setter compares
 * the old and new values and calls OnPropertyChanged, so PropertyChanged fires only on real
 * change. The grid attributes keep every member except Name marked GridIgnore for
 * EnumPages.EnumAssetGroups, and mark AssetGroupId as GridId.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using ProtoBuf;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups
{
    [ProtoContract]
    public class UxAssetGroup : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters below pass no
        /// argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private int _numberOfAssets;

        private int _assetGroupId;
        [ProtoMember(1)]
        [GridId]
        [GridIgnore(EnumPages.EnumAssetGroups)]
        public int AssetGroupId { get => _assetGroupId; set { if (_assetGroupId != value) { _assetGroupId = value; OnPropertyChanged(); } } }

        /// <summary>
        /// Strings compare by value here, so assigning an equal name raises nothing.
        /// </summary>
        private string _name = "";
        [GridHeaderName("UxAssetGroup_Name")]
        [ProtoMember(2)]
        public string Name { get => _name; set { if (_name != value) { _name = value; OnPropertyChanged(); } } }

        /// <summary>
        /// The != check compares list references, so adding or removing assets in the current list
        /// raises no PropertyChanged. Only assigning a different list does.
        /// </summary>
        private IList<UxAsset> _assets = new List<UxAsset>();
        [ProtoMember(3)]
        [GridIgnore(EnumPages.EnumAssetGroups)]
        public IList<UxAsset> Assets { get => _assets; set { if (_assets != value) { _assets = value; OnPropertyChanged(); } } }

        private int _branchId;
        [ProtoMember(4)]
        [GridIgnore(EnumPages.EnumAssetGroups)]
        public int BranchId { get => _branchId; set { if (_branchId != value) { _branchId = value; OnPropertyChanged(); } } }

    }
}
