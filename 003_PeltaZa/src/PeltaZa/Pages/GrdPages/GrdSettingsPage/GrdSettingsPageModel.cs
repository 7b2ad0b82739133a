/*
 * View model for the goods receipt settings form. Its UxGrdSettings instance is also attached to a
 * new UxGoodsReceiptDocument, so edits made in the form end up in the document passed to the next
 * page. Each settings change recomputes four enabling flags. It then raises the original change
 * again, along with IsSaveEnabled and the flags, so that bound controls refresh. IsSaveEnabled has
 * no stored value and is worked out from the settings each time it is read.
 */
using PeltaZa.BL.DTO.BookKeeping.Grd;
using BRIRAREN.Libs.Protos.Common.Protos;
using System.ComponentModel;

namespace PeltaZa.Pages.GrdPages.GrdSettingsPage
{
    internal class GrdSettingsPageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        public UxGrdSettings uxGrdSettings { get; set; }

        /// <summary>
        /// The setter drops any value it gets. Bindings see a new result only when the change
        /// handler raises IsSaveEnabled.
        /// </summary>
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
                // All three types must be chosen, unless the allocation is NoDeliveryCost, which
                // passes on its own.
                var areTypesSet = (uxGrdSettings.DeliveryCostAllocationType != EnumDeliveryCostAllocationType.Undefined &&
                                   uxGrdSettings.VatType != EnumVatType.Undefined &&
                                   uxGrdSettings.DeliveryVatType != EnumVatType.Undefined) ||
                                  uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost;

                // A rate above zero is needed for any VAT type except NoVat. With Undefined and
                // rate 0, this check fails.
                var isVatRateValid = (uxGrdSettings.VatType != EnumVatType.NoVat &&
                                      uxGrdSettings.VatRate > 0) ||
                                     uxGrdSettings.VatType == EnumVatType.NoVat;

                // A delivery cost above zero is needed unless the allocation is Value or
                // NoDeliveryCost. For example, Weight with cost 0 fails and Value with cost 0
                // passes.
                var isDeliveryCostValid = (uxGrdSettings.DeliveryCostAllocationType != EnumDeliveryCostAllocationType.Value &&
                                           uxGrdSettings.DeliveryCost > 0) ||
                                          uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.Value ||
                                          uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost;

                // With NoDeliveryCost, the delivery VAT rate is never checked.
                var isDeliveryVatRateValid = uxGrdSettings.DeliveryVatType == EnumVatType.NoVat ||
                                             uxGrdSettings.DeliveryVatRate > 0 ||
                                             uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost;
                
                // For example, VatType NoVat with allocation NoDeliveryCost and the rest Undefined
                // passes all four checks, so saving is enabled.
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
            // The document and the model share one settings object rather than a copy.
            uxGoodsReceiptDocument.GrdSettings = this.uxGrdSettings;
            this.uxGrdSettings.PropertyChanged += UxGrdSettings_PropertyChanged;
        }

        /// <summary>
        /// Runs on every settings property change and rebuilds every flag from the current values,
        /// whichever property changed.
        /// </summary>
        private void UxGrdSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // VatRateNumber
            if (this.uxGrdSettings.VatType == EnumVatType.NoVat ||
                this.uxGrdSettings.VatType == EnumVatType.Undefined)
            {
                IsVatRateNumberEnabled = false;
            }
            else
            {
                IsVatRateNumberEnabled = true;
            }

            // DeliveryCostNumber
            if (this.uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.Value ||
                this.uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.Undefined)
            {
                // The cost box is disabled for Value as well as Undefined, which matches
                // isDeliveryCostValid not requiring a cost for Value.
                IsDeliveryCostEnabled = false;
            }
            else
            {
                IsDeliveryCostEnabled = true;
            }

            // DeliveryVatRateNumber
            if (this.uxGrdSettings.DeliveryVatType == EnumVatType.NoVat || 
                this.uxGrdSettings.DeliveryVatType == EnumVatType.Undefined)
            {
                IsDeliveryVatRateNumberEnabled = false;
            }
            else
            {
                IsDeliveryVatRateNumberEnabled = true;
            }

            // DeliveryVatCategory
            if (this.uxGrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost)
            {
                IsDeliveryVatRateNumberEnabled = false;
                IsDeliveryCostEnabled = false;
                IsDeliveryVatEnabled = false;
            }
            else
            {
                IsDeliveryVatEnabled = true;
            }

            // This passes on the settings property name unchanged, with the model as sender.
            this.PropertyChanged(this, e);
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsSaveEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsVatRateNumberEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsDeliveryCostEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsDeliveryVatRateNumberEnabled)));
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsDeliveryVatEnabled)));
        }
    }
}
