using PeltaZa.BL.DTO.BookKeeping.Grd;
using BRIRAREN.Libs.Protos.Common.Protos;
using System.ComponentModel;

namespace PeltaZa.Pages.GrdPages.GrdSettingsPage
{
    internal class GrdSettingsPageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        public UxGrdSettings uxGrdSettings { get; set; }

        public bool IsSaveEnabled
        {
            get { return _isSaveEnabled; }
            set
            {
            }
        }

        private bool _isSaveEnabled
        {
            get 
            {
                var areTypesSet = (uxGrdSettings.DeliveryCostAllocationType != EnumDeliveryCostAllocationType.DELCOSTALLOCTPUndefined &&
                                   uxGrdSettings.VatType != EnumVatType.VATTpUndefined &&
                                   uxGrdSettings.DeliveryVatType != EnumVatType.VATTpUndefined) ||
                                  uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPNOCOST;

                var isVatRateValid = (uxGrdSettings.VatType != EnumVatType.VATTpNoVATAmounts &&
                                      uxGrdSettings.VatRate > 0) ||
                                     uxGrdSettings.VatType == EnumVatType.VATTpNoVATAmounts;

                var isDeliveryCostValid = (uxGrdSettings.DeliveryCostAllocationType != EnumDeliveryCostAllocationType.DELCOSTALLOCTPPercentageOfMerchandise &&
                                           uxGrdSettings.DeliveryCost > 0) ||
                                          uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPPercentageOfMerchandise ||
                                          uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPNOCOST;

                var isDeliveryVatRateValid = uxGrdSettings.DeliveryVatType == EnumVatType.VATTpNoVATAmounts ||
                                             uxGrdSettings.DeliveryVatRate > 0 ||
                                             uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPNOCOST;
                
                return areTypesSet && isVatRateValid && isDeliveryCostValid && isDeliveryVatRateValid;
            }
        }

        public bool IsDeliveryVatRateNumberEnabled { get; set; }
        public bool IsVatRateNumberEnabled { get; set; }
        public bool IsDeliveryCostEnabled { get; set; }
        public bool IsDeliveryVatEnabled { get; set; }
        public UxGoodsReceiptDocument uxGoodsReceiptDocument { get; set; } = new();

        public GrdSettingsPageModel()
        {
            this.uxGrdSettings = new();
            uxGoodsReceiptDocument.GrdSettings = this.uxGrdSettings;
            this.uxGrdSettings.PropertyChanged += UxGrdSettings_PropertyChanged;
        }

        private void UxGrdSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // VatRateNumber
            if (this.uxGrdSettings.VatType == EnumVatType.VATTpNoVATAmounts ||
                this.uxGrdSettings.VatType == EnumVatType.VATTpUndefined)
            {
                IsVatRateNumberEnabled = false;
            }
            else
            {
                IsVatRateNumberEnabled = true;
            }

            // DeliveryCostNumber
            if (this.uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPPercentageOfMerchandise ||
                this.uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPUndefined)
            {
                IsDeliveryCostEnabled = false;
            }
            else
            {
                IsDeliveryCostEnabled = true;
            }

            // DeliveryVatRateNumber
            if (this.uxGrdSettings.DeliveryVatType == EnumVatType.VATTpNoVATAmounts || 
                this.uxGrdSettings.DeliveryVatType == EnumVatType.VATTpUndefined)
            {
                IsDeliveryVatRateNumberEnabled = false;
            }
            else
            {
                IsDeliveryVatRateNumberEnabled = true;
            }

            // DeliveryVatCategory
            if (this.uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.DELCOSTALLOCTPNOCOST)
            {
                IsDeliveryVatRateNumberEnabled = false;
                IsDeliveryCostEnabled = false;
                IsDeliveryVatEnabled = false;
            }
            else
            {
                IsDeliveryVatEnabled = true;
            }

            this.PropertyChanged(this, e);
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsSaveEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsVatRateNumberEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsDeliveryCostEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsDeliveryVatRateNumberEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsDeliveryVatEnabled)));
        }
    }
}
