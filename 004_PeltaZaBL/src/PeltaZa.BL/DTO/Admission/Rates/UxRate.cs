/*
 * Carries one rate as a protobuf contract that can also be bound to a UI. Every property is backed
 * by a private field and set through SetProperty, which stores the value and raises
 * PropertyChanged only when the value differs from the old one. The attributes on each property
 * give its protobuf tag and how a grid on the rates page treats it: either a GridHeaderName key or
 * a GridIgnore mark. Tag numbers, not declaration order, fix the wire layout, so RateType keeps
 * tag 2 even though it is declared after Name. A new instance starts with an empty code, empty
 * lists and a window from today to tomorrow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PeltaZa.BL.Attributes;
using BRIRAREN.Libs.Admission;
using ProtoBuf;
using Protos = BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.DTO.Admission.Rates
{
    [ProtoContract]
    public class UxRate : INotifyPropertyChanged
    {
        private int _rateId;
        private EnumRateType _rateType;
        private string _name;
        private string _code = string.Empty;
        private double _price;
        private int _priority;
        private int _rateGroupId;
        private string _rateGroupName;
        /// <summary>
        /// Both defaults read the local clock when the object is built. An instance created on day
        /// D opens on D and closes on D plus one day.
        /// </summary>
        private DateOnly _openDate = DateOnly.FromDateTime(DateTime.Today);
        private DateOnly _closeDate = DateOnly.FromDateTime(DateTime.Today.AddDays(1));
        private Protos.EnumTimeDurationType _durationType;
        private int _durationValue;
        private EnumStartTriggerType _sellingType;
        private EnumStartTriggerType _activationType;
        private bool _isEligibleForSale;
        private bool _isEligibleForExternalSale;
        private bool _isActive;
        private bool _isGlobalFavorite;
        private bool _isDeleted;
        /// <summary>
        /// The collections start empty rather than null. SetProperty compares lists by reference,
        /// so adding or removing items never raises PropertyChanged; only assigning a different
        /// list does.
        /// </summary>
        private IList<UxRateDetail> _rateDetails = new List<UxRateDetail>();
        private IList<EnumSellLifecycleAction> _sellLifecycleActions = new List<EnumSellLifecycleAction>();
        private int _assignedAssetId;
        private string _assignedAssetName = string.Empty;
        private bool _isUpcoming;

        /// <summary>
        /// Generic setter shared by every property. CallerMemberName fills in the calling
        /// property's name, so a call from the Price setter reports "Price". The return value tells
        /// the caller whether anything changed.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string? propertyName = null)
        {
            // EqualityComparer<T>.Default gives value equality for ints, doubles, enums, strings
            // and dates. Assigning the same value again skips both the store and the notification.
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            // The event fires after the field is written, so a handler that reads the property
            // sees the new value.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        /// <summary>
        /// Initialised with an empty handler, so subscribers removing themselves never leave the
        /// event null from outside the class.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (_, _) => { };

        /// <summary>
        /// Properties marked GridIgnore for the rates page hold identifiers, state flags and nested
        /// lists. The others name a grid header by a key such as UxRate_Name.
        /// </summary>
        [ProtoMember(1)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public int RateId
        {
            get => _rateId;
            set => SetProperty(ref _rateId, value);
        }

        [GridHeaderName("UxRate_Name")]
        [ProtoMember(3)]
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        [GridHeaderName("UxRate_RateGroupName")]
        [ProtoMember(8)]
        public string RateGroupName
        {
            get => _rateGroupName;
            set => SetProperty(ref _rateGroupName, value);
        }

        [GridHeaderName("UxRate_RateType")]
        [ProtoMember(2)]
        public EnumRateType RateType
        {
            get => _rateType;
            set => SetProperty(ref _rateType, value);
        }

        [GridHeaderName("UxRate_Price")]
        [ProtoMember(4)]
        public double Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        [ProtoMember(5)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public string Code
        {
            get => _code;
            set => SetProperty(ref _code, value);
        }

        [GridHeaderName("UxRate_Priority")]
        [ProtoMember(6)]
        public int Priority
        {
            get => _priority;
            set => SetProperty(ref _priority, value);
        }

        /// <summary>
        /// RateGroupId and RateGroupName are set independently, and nothing here keeps them in
        /// step.
        /// </summary>
        [ProtoMember(7)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public int RateGroupId
        {
            get => _rateGroupId;
            set => SetProperty(ref _rateGroupId, value);
        }

        [GridHeaderName("UxRate_OpenDate")]
        [ProtoMember(9)]
        public DateOnly OpenDate
        {
            get => _openDate;
            set => SetProperty(ref _openDate, value);
        }

        [GridHeaderName("UxRate_CloseDate")]
        [ProtoMember(10)]
        public DateOnly CloseDate
        {
            // The setters do not compare CloseDate with OpenDate, so either order can be stored.
            get => _closeDate;
            set => SetProperty(ref _closeDate, value);
        }

        [GridHeaderName("UxRate_DurationType")]
        [ProtoMember(11)]
        public Protos.EnumTimeDurationType DurationType
        {
            get => _durationType;
            set => SetProperty(ref _durationType, value);
        }

        [GridHeaderName("UxRate_DurationValue")]
        [ProtoMember(12)]
        public int DurationValue
        {
            get => _durationValue;
            set => SetProperty(ref _durationValue, value);
        }

        [GridHeaderName("UxRate_SellingType")]
        [ProtoMember(13)]
        public EnumStartTriggerType SellingType
        {
            get => _sellingType;
            set => SetProperty(ref _sellingType, value);
        }

        [GridHeaderName("UxRate_ActivationType")]
        [ProtoMember(14)]
        public EnumStartTriggerType ActivationType
        {
            get => _activationType;
            set => SetProperty(ref _activationType, value);
        }

        [GridHeaderName("UxRate_IsEligibleForSale")]
        [ProtoMember(15)]
        public bool IsEligibleForSale
        {
            get => _isEligibleForSale;
            set => SetProperty(ref _isEligibleForSale, value);
        }

        [GridHeaderName("UxRate_IsEligibleForExternalSale")]
        [ProtoMember(16)]
        public bool IsEligibleForExternalSale
        {
            get => _isEligibleForExternalSale;
            set => SetProperty(ref _isEligibleForExternalSale, value);
        }

        [ProtoMember(17)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }

        [ProtoMember(18)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public bool IsGlobalFavourite
        {
            // The notification carries the property name IsGlobalFavourite, which is spelled
            // differently from its backing field.
            get => _isGlobalFavorite;
            set => SetProperty(ref _isGlobalFavorite, value);
        }

        [ProtoMember(19)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetProperty(ref _isDeleted, value);
        }

        [ProtoMember(20)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public IList<UxRateDetail> RateDetails
        {
            get => _rateDetails;
            set => SetProperty(ref _rateDetails, value);
        }

        [ProtoMember(21)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public IList<EnumSellLifecycleAction> SellLifecycleActions
        {
            get => _sellLifecycleActions;
            set => SetProperty(ref _sellLifecycleActions, value);
        }

        [ProtoMember(22)]
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumRates)]
        public int AssignedAssetId
        {
            get => _assignedAssetId;
            set => SetProperty(ref _assignedAssetId, value);
        }

        [GridHeaderName("UxRate_AssignedAssetName")]
        [ProtoMember(23)]
        public string AssignedAssetName
        {
            get => _assignedAssetName;
            set => SetProperty(ref _assignedAssetName, value);
        }

        [GridHeaderName("UxRate_IsUpcoming")]
        [ProtoMember(24)]
        public bool IsUpcoming
        {
            get => _isUpcoming;
            set => SetProperty(ref _isUpcoming, value);
        }
    }
}
