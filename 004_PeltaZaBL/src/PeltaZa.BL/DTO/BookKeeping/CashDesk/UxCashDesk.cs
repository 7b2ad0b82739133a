/*
 * Holds one cash desk record for protobuf transfer and UI binding. Each public property keeps a
 * private backing field and assigns it through SetField, which stores the value and raises
 * PropertyChanged only when it differs from the old one, so bound views refresh on real edits. The
 * ProtoMember numbers, not the declaration order, fix each property's place in the serialized
 * form.
 */
using PeltaZa.BL.Attributes;

using BRIRAREN.Libs.BookKeeping;

using ProtoBuf;

using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDesk : INotifyPropertyChanged
    {
        private int _cashDeskId;

        [GridIgnore([EnumPages.EnumCashDesks])]
        [ProtoMember(1)]
        public int CashDeskId
        {
            get => _cashDeskId;
            set => SetField(ref _cashDeskId, value);
        }

        private string _name = string.Empty;

        [GridHeaderName("UxCashDesk_Name")]
        [ProtoMember(2)]
        public string Name
        {
            get => _name;
            set => SetField(ref _name, value);
        }

        private int _companyId;

        [GridIgnore([EnumPages.EnumCashDesks])]
        [GridHeaderName("UxCashDesk_CompanyId")]
        [ProtoMember(4)]
        public int CompanyId
        {
            get => _companyId;
            set => SetField(ref _companyId, value);
        }

        /// <summary>
        /// DeviceKey carries tag 3 although it is declared after CompanyId (tag 4); tags identify
        /// fields on the wire, so renumbering either one breaks reading data written with the old
        /// numbers.
        /// </summary>
        private string _deviceKey = string.Empty;
        [GridHeaderName("UxCashDesk_DeviceKey")]
        [ProtoMember(3)]
        public string DeviceKey
        {
            get => _deviceKey;
            set => SetField(ref _deviceKey, value);
        }

        private string _companyName = string.Empty;

        [GridHeaderName("UxCashDesk_CompanyName")]
        [ProtoMember(5)]
        public string CompanyName
        {
            get => _companyName;
            set => SetField(ref _companyName, value);
        }

        private EnumPaymentProvider _paymentProvider;

        [GridHeaderName("UxCashDesk_PaymentProvider")]
        [ProtoMember(6)]
        public EnumPaymentProvider PaymentProvider
        {
            get => _paymentProvider;
            set => SetField(ref _paymentProvider, value);
        }

        private bool _isAllowed;

        [GridHeaderName("UxCashDesk_IsAllowed")]
        [ProtoMember(7)]
        public bool IsAllowed
        {
            get => _isAllowed;
            set => SetField(ref _isAllowed, value);
        }

        private string _licenseKey = string.Empty;

        [GridHeaderName("UxCashDesk_LicenseKey")]
        [ProtoMember(8)]
        public string LicenseKey
        {
            get => _licenseKey;
            set => SetField(ref _licenseKey, value);
        }

        private bool _isArchived;

        [GridIgnore([EnumPages.EnumCashDesks])]
        [ProtoMember(9)]
        public bool IsArchived
        {
            get => _isArchived;
            set => SetField(ref _isArchived, value);
        }

        // Notify UI when this entity's properties change
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so setters that go
        /// through SetField pass nothing.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses static object.Equals, so strings compare by content and enums by value; an equal
        /// assignment returns false and raises no event, while a new value is stored, announced and
        /// reported with true.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
