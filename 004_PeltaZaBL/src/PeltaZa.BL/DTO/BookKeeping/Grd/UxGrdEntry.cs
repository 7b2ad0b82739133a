/*
 * Models one editable grid line for an asset that can track one serial number per unit. For Unit
 * assets, Quantity sets how many SerialNumberElement items the collection holds, and edits to any
 * element are re-raised as a SerialNumbers change on the entry. Every property change also raises
 * FullSum, so bound totals follow edits.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using PeltaZa.BL.Attributes;

using BRIRAREN.Libs.BookKeeping;

using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Grd
{
    [ProtoContract]
    public class UxGrdEntry : INotifyPropertyChanged
    {
        public UxGrdEntry()
        {
            _serialNumbers.CollectionChanged += _serialNumbers_CollectionChanged;
        }

        /// <summary>
        /// Runs on each add or remove and walks the whole collection, detaching then reattaching
        /// the handler so each current element keeps exactly one subscription from this entry;
        /// detaching a handler never attached is a no-op, so new elements pass the first step.
        /// </summary>
        private void _serialNumbers_CollectionChanged(object? sender, 
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (SerialNumberElement element in SerialNumbers)
            {
                try
                {
                    element.PropertyChanged -= SerialNumberElement_PropertyChanged;
                }
                catch { }

                element.PropertyChanged += SerialNumberElement_PropertyChanged;
            }
        }

        private void SerialNumberElement_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Lets views bound to the entry see serial text edits without watching each element.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SerialNumbers)));
        }

        private int _assetId;
        [ProtoMember(1)]
        public int AssetId
        {
            get => _assetId;
            set => SetField(ref _assetId, value);
        }

        private double _quantity;
        [GridHeaderName("UxGrdEntry_Quantity")]
        [ProtoMember(2)]
        public double Quantity
        {
            get => _quantity;
            set
            {
                // The resizing below runs on every assignment, even when SetField found the value
                // unchanged, and only for Unit assets, so AssetUnitType must be set before
                // Quantity for serials to follow it.
                SetField(ref _quantity, value);

                if(AssetUnitType == EnumAssetUnitType.Unit)
                {
                    int current = SerialNumbers.Count;
                    // The cast truncates toward zero: a quantity of 3.9 needs 3 serials.
                    int required = (int)_quantity;

                    // Example: with 5 serials and quantity 3, two elements are removed from the
                    // end, keeping the first three and their text; with 1 serial and quantity 3,
                    // two blank elements are appended.
                    if (current < required)
                    {
                        // Add missing elements

                        for (int x = 0; x < (required - current); x++)
                        {
                            SerialNumbers.Add(new SerialNumberElement());
                        }
                    }
                    else if(current > required)
                    {
                        // Remove elements from the end until the required count is reached

                        for (int x = 0; x < (current - required); x++)
                        {
                            SerialNumbers.RemoveAt(SerialNumbers.Count - 1);
                        }
                    }
                }
            }
        }

        private double _costPerUnit;
        [GridHeaderName("UxGrdEntry_CostPerUnit")]
        [ProtoMember(3)]
        public double CostPerUnit
        {
            get => _costPerUnit;
            set => SetField(ref _costPerUnit, value);
        }

        private double _vatRate;
        [GridHeaderName("UxGrdEntry_VatRate")]
        [ProtoMember(4)]
        public double VatRate
        {
            get => _vatRate;
            set => SetField(ref _vatRate, value);
        }

        private double _deliveryCost;
        [GridHeaderName("UxGrdEntry_DeliveryCost")]
        [ProtoMember(5)]
        public double DeliveryCost
        {
            get => _deliveryCost;
            set => SetField(ref _deliveryCost, value);
        }

        /// <summary>
        /// Has no ProtoMember, so it is not serialized and reads as its default after
        /// deserialization until set again.
        /// </summary>
        public EnumAssetUnitType AssetUnitType { get; set; }

        [GridHeaderName("UxGrdEntry_SerialNumbers")]
        public string SerialNumbersGridString { get; set; } = "...";

        ObservableCollection<SerialNumberElement> _serialNumbers = new();
        [ProtoMember(6)]
        public ObservableCollection<SerialNumberElement> SerialNumbers
        {
            get => _serialNumbers;
            set => SetField(ref _serialNumbers, value);
        }

        bool _generateSerialNumbers = false;
        [GridHeaderName("UxGrdEntry_GenerateSerialNumbers")]
        [ProtoMember(7)]
        public bool GenerateSerialNumbers 
        {
            get => _generateSerialNumbers;
            set
            {
                // For non-Unit assets the new value is dropped, and the display text below follows
                // the stored flag, not the incoming value: setting true on such an entry leaves
                // the flag false and the text "...".
                if(AssetUnitType == EnumAssetUnitType.Unit)
                    SetField(ref _generateSerialNumbers, value);

                // Only update the display text, do NOT clear the backing collection
                if (_generateSerialNumbers)
                {
                    SerialNumbersGridString = string.Empty;
                }
                else
                {
                    SerialNumbersGridString = "...";
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SerialNumbersGridString)));
            }
        }

        private string _assetName = string.Empty;
        [GridHeaderName("UxGrdEntry_AssetName")]
        [ProtoMember(8)]
        public string AssetName 
        {
            get => _assetName;
            set => SetField(ref _assetName, value);
        }

        [GridHeaderName("UxGrdEntry_FullSum")]
        public double FullSum
        {
            get
            {
                // Example: CostPerUnit 2.5 and Quantity 4 give 10; VatRate and DeliveryCost are
                // not included, and the value is computed on each read, not stored or serialized.
                return this.CostPerUnit * this.Quantity;
            }
        }

        // Notify UI when this entity's properties change
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // This extra FullSum event follows every change, even to fields FullSum does not use,
            // such as AssetName.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FullSum)));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
