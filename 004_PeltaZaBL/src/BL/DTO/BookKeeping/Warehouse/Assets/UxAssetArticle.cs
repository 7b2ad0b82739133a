/*
 * Bindable protobuf article attached to an asset. Each setter routes through SetProperty, which
 * stores the value and raises PropertyChanged only when it differs. Article and IsManufacturer get
 * grid headers, while the ids and IsSKU are marked GridIgnore for EnumPages.EnumAssets.
 * AssetArticleId is the GridId.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets
{
    [ProtoContract]
    public class UxAssetArticle : INotifyPropertyChanged
    {
        private int _assetArticleId;
        [ProtoMember(1)]
        [GridIgnore(EnumPages.EnumAssets)]
        [GridId]
        public int AssetArticleId { get => _assetArticleId; set => SetProperty(ref _assetArticleId, value); }

        private int _assetId;
        [ProtoMember(2)]
        [GridIgnore(EnumPages.EnumAssets)]
        public int AssetId { get => _assetId; set => SetProperty(ref _assetId, value); }

        private string _article = string.Empty;
        [GridHeaderName("UxAssetArticle_Article")]
        [ProtoMember(3)]
        public string Article { get => _article; set => SetProperty(ref _article, value); }

        private bool _isManufacturer;
        [GridHeaderName("UxAssetArticle_IsManufacturer")]
        [ProtoMember(4)]
        public bool IsManufacturer { get => _isManufacturer; set => SetProperty(ref _isManufacturer, value); }


        private bool _isSKU;
        [GridHeaderName("UxAssetArticle_IsSKU")]
        [ProtoMember(5)]
        [GridIgnore(EnumPages.EnumAssets)]
        public bool IsSKU { get => _isSKU; set => SetProperty(ref _isSKU, value); }


        /// <summary>
        /// The empty delegate initializer means the event is never null while no handlers are
        /// attached.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Compares with EqualityComparer&lt;T&gt;.Default, which handles null and avoids boxing
        /// value types. For example, setting IsManufacturer from false to true raises one event and
        /// returns true. Setting it to true again returns false and raises nothing.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
