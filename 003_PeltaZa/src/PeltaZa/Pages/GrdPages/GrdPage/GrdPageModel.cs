/*
 * Holds the supplier chosen for a goods receipt document and passes change notices on to bindings.
 * Any change inside the document is raised again as a change of the whole uxGoodsReceiptDocument
 * property. The two switch handlers set or clear SupplierName and SupplierId together. The first
 * state opens a supplier search dialog and cancels the switch when nothing is picked.
 */
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.BL.DTO.Search;
using PeltaZa.Controls.LiteSearchModal;
using BRIRAREN.Libs.Protos.Common.Protos;
using System.ComponentModel;

namespace PeltaZa.Pages.GrdPages.GrdPage
{
    internal class GrdPageModel: INotifyPropertyChanged
    {
        /// <summary>
        /// The empty delegate means raising the event never needs a null check, even with no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        public UxGoodsReceiptDocument uxGoodsReceiptDocument { get; set; } = new();

        public string SupplierName { get; set; } = string.Empty;

        public GrdPageModel()
        {
            // This subscribes only to the document instance created by the initializer above.
            uxGoodsReceiptDocument.PropertyChanged += UxGoodsReceiptDocument_PropertyChanged;
        }

        private void UxGoodsReceiptDocument_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(uxGoodsReceiptDocument)));
        }

        public void SwitchButton_ClickedSecondState(object? sender, CancelEventArgs e)
        {
            this.SupplierName = string.Empty;
            this.uxGoodsReceiptDocument.SupplierId = 0;
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(SupplierName)));
        }

        public void SwitchButton_ClickedFirstState(object? sender, CancelEventArgs e)
        {
            // A null result means the dialog closed without a pick.
            UxLiteSearchItem? sr = LiteSearchModalController.ShowLightSearchWindowDialog<UxLiteSearchItem>(EnumSearchType.Suppliers,EnumField.SupplierName);
            if (sr is null)
            {
                // Setting Cancel stops the switch from changing state, so the name and id stay as
                // they were.
                e.Cancel = true;
                return;
            }
            
            this.SupplierName = sr.Result;
            this.uxGoodsReceiptDocument.SupplierId = sr.Id;
            this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(SupplierName)));
        }
    }
}
