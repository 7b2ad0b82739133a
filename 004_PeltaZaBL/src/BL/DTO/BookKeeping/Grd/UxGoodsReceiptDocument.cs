/*
 * Holds one goods receipt document as a bindable object that can be serialized with protobuf. Each
 * property writes its private backing field through SetField, which raises PropertyChanged only
 * when the new value differs, so a bound view refreshes once per real change. The document carries
 * header data and its lines in GrdEntries. The header data covers warehouses, supplier, external
 * and delivery-note numbers, three dates, notes and settings. A new instance starts with warehouse
 * id 10001, empty strings, an empty entry collection and today's date for transaction and
 * delivery.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using ProtoBuf;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.BookKeeping.Grd
{
    [ProtoContract]
    public class UxGoodsReceiptDocument : INotifyPropertyChanged
    {
        private int _goodsReceiptDocumentId;
        [ProtoMember(1)]
        public int GoodsReceiptDocumentId { get => _goodsReceiptDocumentId; set { SetField(ref _goodsReceiptDocumentId, value); } }

        private EnumAssetTransactionType _transactionType;
        [ProtoMember(3)]
        public EnumAssetTransactionType TransactionType { get => _transactionType; set { SetField(ref _transactionType, value); } }

        private int _warehouseId = 10001;
        [ProtoMember(4)]
        public int WarehouseId { get => _warehouseId; set { SetField(ref _warehouseId, value); } }

        private int _sourceWarehouseId;
        [ProtoMember(5)]
        public int SourceWarehouseId { get => _sourceWarehouseId; set { SetField(ref _sourceWarehouseId, value); } }

        private string _externalDocumentNumber = string.Empty;
        [ProtoMember(6)]
        public string ExternalDocumentNumber { get => _externalDocumentNumber; set { SetField(ref _externalDocumentNumber, value); } }

        private int _supplierId;
        [ProtoMember(7)]
        public int SupplierId { get => _supplierId; set { SetField(ref _supplierId, value); } }

        /// <summary>
        /// Assigning a different collection goes through SetField and raises PropertyChanged.
        /// Adding or removing entries does not, because only the reference is compared, so those
        /// edits surface only through the collection's own CollectionChanged event.
        /// </summary>
        private ObservableCollection<UxGrdEntry> _grdEntries = [];
        [ProtoMember(8)]
        public ObservableCollection<UxGrdEntry> GrdEntries { get => _grdEntries; set { SetField(ref _grdEntries, value); } }

        private string _notes = string.Empty;
        [ProtoMember(9)]
        public string Notes { get => _notes; set { SetField(ref _notes, value); } }

        private string _deliveryNoteNumber = string.Empty;
        [ProtoMember(10)]
        public string DeliveryNoteNumber { get => _deliveryNoteNumber; set { SetField(ref _deliveryNoteNumber, value); } }

        /// <summary>
        /// Both this date and DeliveryDate are read from the local clock when the instance is
        /// constructed.
        /// </summary>
        private DateOnly _transactionDate = DateOnly.FromDateTime(DateTime.Today);
        [ProtoMember(11)]
        public DateOnly TransactionDate { get => _transactionDate; set { SetField(ref _transactionDate, value); } }
        private DateOnly _deliveryDate = DateOnly.FromDateTime(DateTime.Today);
        [ProtoMember(12)]
        public DateOnly DeliveryDate { get => _deliveryDate; set { SetField(ref _deliveryDate, value); } }
        /// <summary>
        /// DocumentDate has no initializer, so it starts at default(DateOnly), the minimum value.
        /// </summary>
        private DateOnly _documentDate;
        [ProtoMember(13)]
        public DateOnly DocumentDate { get => _documentDate; set { SetField(ref _documentDate, value); } }

        private UxGrdSettings _grdSettings;
        [ProtoMember(15)]
        public UxGrdSettings GrdSettings { get => _grdSettings; set { SetField(ref _grdSettings, value); } }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses static object.Equals, which handles null on either side and compares value types
        /// and strings by value. For example, setting Notes to "a" twice raises one event, and the
        /// second call returns false.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
