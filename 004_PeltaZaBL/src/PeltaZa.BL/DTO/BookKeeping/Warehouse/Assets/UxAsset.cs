/*
 * Holds one warehouse asset as a protobuf-net message that also reports edits through
 * INotifyPropertyChanged. Most properties keep a private backing field and raise PropertyChanged
 * only when the new value differs from the stored one, with CallerMemberName filling in the
 * property name. BranchId, Articles, IsDeleted and Balance are plain auto-properties and raise
 * nothing. Each property also carries a grid header key and a GridIgnore attribute, and the pages
 * listed in GridIgnore differ from property to property.
 */
using PeltaZa.BL.Attributes;
using BRIRAREN.Libs.BookKeeping;
using ProtoBuf;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets
{
    [ProtoContract]
    public class UxAsset : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Fires PropertyChanged under the calling member's name; the null-conditional call does
        /// nothing when no handler is subscribed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The string fields start as empty strings, so Name, Description and ManufacturerName read
        /// as "" rather than null until set; assigning null is still accepted and raises a change.
        /// </summary>
        private string _description = "";
        private string _name = "";
        private string _manufacturerName = "";

        /// <summary>
        /// The protobuf field numbers are the wire identity of each property, so renumbering one
        /// breaks messages exchanged with peers that still use the old numbers.
        /// </summary>
        [ProtoMember(1)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        [GridId]
        public int AssetId
        {
            get => _assetId;
            set
            {
                // Comparing first means that assigning the same id twice, such as 5 and then 5
                // again, raises PropertyChanged only once.
                if (_assetId != value)
                {
                    _assetId = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This is an auto-property, so changing BranchId updates no bound view.
        /// </summary>
        [ProtoMember(2)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public int BranchId { get; set; }

        [GridHeaderName("UxAsset_Name")]
        [ProtoMember(3)]
        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This list is not initialized, so Articles is null on a new asset until it is assigned.
        /// </summary>
        [GridHeaderName("UxAsset_Articles")]
        [ProtoMember(4)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public IList<UxAssetArticle> Articles { get; set; }

        [ProtoMember(5)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public int ManufacturerId
        {
            get => _manufacturerId;
            set
            {
                if (_manufacturerId != value)
                {
                    _manufacturerId = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// ManufacturerName is declared before UnitType but numbered 7, while UnitType is 6;
        /// protobuf identifies fields by number, not by declaration order, so the numbers must stay
        /// as they are.
        /// </summary>
        [GridHeaderName("UxAsset_ManufacturerName")]
        [ProtoMember(7)]
        [GridIgnore(
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public string ManufacturerName
        {
            get => _manufacturerName;
            set
            {
                if (_manufacturerName != value)
                {
                    _manufacturerName = value;
                    OnPropertyChanged();
                }
            }
        }

        [GridHeaderName("UxAsset_UnitType")]
        [ProtoMember(6)]
        [GridIgnore(
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public EnumAssetUnitType UnitType
        {
            get => _unitType;
            set
            {
                if (_unitType != value)
                {
                    _unitType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// AmountInPackage has no range check, so zero and negative counts are stored and reported
        /// like any other value.
        /// </summary>
        [GridHeaderName("UxAsset_AmountInPackage")]
        [ProtoMember(8)]
        [GridIgnore(
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public int AmountInPackage
        {
            get => _amountInPackage;
            set
            {
                if (_amountInPackage != value)
                {
                    _amountInPackage = value;
                    OnPropertyChanged();
                }
            }
        }

        [GridHeaderName("UxAsset_Description")]
        [ProtoMember(9)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public string Description
        {
            get => _description;
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged();
                }
            }
        }

        [GridHeaderName("UxAsset_CostBasisType")]
        [ProtoMember(10)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public EnumCostBasisType CostBasisType
        {
            get => _costBasisType;
            set
            {
                if (_costBasisType != value)
                {
                    _costBasisType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// ExpirationInDays likewise accepts any int, including zero and negative values.
        /// </summary>
        [GridHeaderName("UxAsset_ExpirationInDays")]
        [ProtoMember(11)]
        [GridIgnore(
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public int ExpirationInDays
        {
            get => _expirationInDays;
            set
            {
                if (_expirationInDays != value)
                {
                    _expirationInDays = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// IsDeleted and Balance below are auto-properties, so setting them raises no
        /// PropertyChanged, even though the other columns in the same grid do.
        /// </summary>
        [GridHeaderName("UxAsset_IsDeleted")]
        [ProtoMember(12)]
        [GridIgnore(
            EnumPages.EnumAssets,
            EnumPages.EnumAssetGroups,
            EnumPages.LiteSearch,
            EnumPages.EnumRentalKit
        )]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// Balance lists only LiteSearch in GridIgnore, which is fewer pages than any other
        /// property in this type.
        /// </summary>
        [GridHeaderName("UxAsset_Balance")]
        [ProtoMember(13)]
        [GridIgnore(
            EnumPages.LiteSearch
        )]
        public double Balance { get; set; }

        /// <summary>
        /// The backing fields are declared after the properties that use them; their position does
        /// not affect serialization, which works from the tagged properties.
        /// </summary>
        private int _assetId;
        private EnumCostBasisType _costBasisType;
        private int _expirationInDays;
        private int _manufacturerId;
        private EnumAssetUnitType _unitType;
        private int _amountInPackage;
    }
}
