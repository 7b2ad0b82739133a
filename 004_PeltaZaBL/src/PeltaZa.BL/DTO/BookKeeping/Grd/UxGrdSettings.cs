/*
 * Holds currency, exchange rate, VAT and delivery cost settings with change notification for
 * binding. Each property stores through SetField, which raises PropertyChanged only when the value
 * actually changes; VatRate is the only property that checks its input first.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BRIRAREN.Libs.Protos.Common.Protos;

using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Grd
{
    [ProtoContract]
    public class UxGrdSettings : INotifyPropertyChanged
    {
        private int _currencyId;
        [ProtoMember(1)]
        public int CurrencyId
        {
            get => _currencyId;
            set => SetField(ref _currencyId, value);
        }

        private double _exchangeRate;
        [ProtoMember(2)]
        public double ExchangeRate
        {
            get => _exchangeRate;
            set => SetField(ref _exchangeRate, value);
        }

        private EnumVatType _vatType;
        [ProtoMember(3)]
        public EnumVatType VatType
        {
            get => _vatType;
            set => SetField(ref _vatType, value);
        }

        private double _vatRate;
        [ProtoMember(4)]
        public double VatRate
        {
            get => _vatRate;
            set
            {
                // Negative values are ignored without error or event, so setting -5 keeps the
                // previous rate; NaN also fails this test and is ignored, while 0 is accepted.
                if (value >= 0)
                    SetField(ref _vatRate, value);
            }

        }

        private EnumDeliveryCostAllocationType _deliveryCostAllocationType;
        [ProtoMember(5)]
        public EnumDeliveryCostAllocationType DeliveryCostAllocationType
        {
            get => _deliveryCostAllocationType;
            set => SetField(ref _deliveryCostAllocationType, value);
        }

        private double _deliveryCost;
        [ProtoMember(6)]
        public double DeliveryCost
        {
            get => _deliveryCost;
            // DeliveryCost and DeliveryVatRate accept any value, negatives included, unlike
            // VatRate.
            set => SetField(ref _deliveryCost, value);
        }

        private double _deliveryVatRate;
        [ProtoMember(7)]
        public double DeliveryVatRate
        {
            get => _deliveryVatRate;
            set => SetField(ref _deliveryVatRate, value);
        }

        private EnumVatType _deliveryVatType;
        [ProtoMember(8)]
        public EnumVatType DeliveryVatType
        {
            get => _deliveryVatType;
            set => SetField(ref _deliveryVatType, value);
        }

        // Notify UI when this entity's properties change
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // object.Equals compares doubles by value, so assigning the same rate twice raises one
            // event; a NaN assigned over a stored NaN also counts as equal through Double.Equals.
            if (Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
