/*
 * Backs the goods receipt entries page. The user picks assets through a search dialog and edits
 * each entry's quantity, unit cost, VAT rate and delivery cost in an SfDataGrid. The model keeps
 * four running totals and sends the document to CreateGrdService on save. The view must assign
 * uxGoodsReceiptDocument and sfDataGrid before it calls ReloadPageData, reads IsSaveEnabled or
 * uses the buttons. A change to an entry calls RecountSum, which writes the SumGrd rows, and each
 * row change makes the model raise notifications for SumGrds and IsSaveEnabled. A begin-edit
 * handler stores the cell's old value, and the matching end-edit handler restores it when the new
 * value fails that column's check.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Handlers.Alerts.InfoMessages;
using NavigationManagement = PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace PeltaZa.Pages.GrdPages.GrdEntries
{
    /// <summary>
    /// The view wires its grid edit events and button clicks to the public methods here and binds
    /// to SumGrds and IsSaveEnabled.
    /// </summary>
    internal class GrdEntriesModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The empty delegate means Invoke always has at least one handler, so notifications need
        /// no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// The grid whose columns ReloadSfDatagridColumns shows or hides and whose SelectedItem
        /// DeleteButton_Clicked removes.
        /// </summary>
        public SfDataGrid sfDataGrid;
        /// <summary>
        /// Holds the boxed double captured when an edit begins, and the end-edit handler casts it
        /// back to double. A single field serves every column, so it covers only one cell edit at a
        /// time.
        /// </summary>
        private object _oldValue;
        public UxGoodsReceiptDocument uxGoodsReceiptDocument { get; set; }

        /// <summary>
        /// The four rows keep a fixed order: net, VAT, delivery, total. RecountSum and
        /// TotalCostCount address them by indexes 0 to 3, so reordering or inserting rows changes
        /// which sum lands where.
        /// </summary>
        public ObservableCollection<SumGrd> SumGrds { get; set; } = new ObservableCollection<SumGrd>
        {
            new SumGrd { SumName = MessagesRepository.Instance.Get("GrdEntriesModel_NetPrice") },
            new SumGrd { SumName = MessagesRepository.Instance.Get("GrdEntriesModel_Vat") },
            new SumGrd { SumName = MessagesRepository.Instance.Get("GrdEntriesModel_DeliveryCost") },
            new SumGrd { SumName = MessagesRepository.Instance.Get("GrdEntriesModel_TotalCost") }
        };

        public GrdEntriesModel()
        {
            SumGrds.CollectionChanged += SumGrds_CollectionChanged;
            // Called once by hand with null arguments so the four initial rows get their change
            // handlers without any collection change.
            SumGrds_CollectionChanged(SumGrds, null);
        }

        /// <summary>
        /// Each time this runs it adds a handler to every row currently in SumGrds. The handler
        /// reports any row change as a change of SumGrds and refreshes the save button binding.
        /// </summary>
        private void SumGrds_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (var sumGrd in SumGrds)
            {
                sumGrd.PropertyChanged += (_, _) =>
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(SumGrds)));
                    SaveButtonUpdateState();
                };
            }
        }

        /// <summary>
        /// Only raises the notification, and the binding then reads the value again from the
        /// IsSaveEnabled getter.
        /// </summary>
        public void SaveButtonUpdateState()
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsSaveEnabled)));
        }

        /// <summary>
        /// True only when the document has at least one entry and every quantity is above zero.
        /// Each entry with manual serial numbers and positive quantity must also have either no
        /// serials filled in or all of them filled in. For example, serials "A", "", "B" make it
        /// false, while three empty serials pass.
        /// </summary>
        public bool IsSaveEnabled
        {
            get
            {
                var minOneGrd = uxGoodsReceiptDocument.GrdEntries.Count > 0;
                var isValidQuantity = true;
                var isValidSnQuantity = true;

                foreach (var entry in uxGoodsReceiptDocument.GrdEntries)
                {
                    if (entry.Quantity <= 0)
                    {
                        isValidQuantity = false;
                    }
                }

                foreach (var item in uxGoodsReceiptDocument.GrdEntries)
                {
                    if (!item.GenerateSerialNumbers && item.Quantity > 0)
                    {
                        if (item.SerialNumbers.Any(sn => !string.IsNullOrEmpty(sn.SerialNumber)))
                        {
                            if (!item.SerialNumbers.All(sn => !string.IsNullOrEmpty(sn.SerialNumber)))
                            {
                                isValidSnQuantity = false;
                                break;
                            }
                        }
                    }
                }
                return minOneGrd && isValidSnQuantity && isValidQuantity;
            }
            // The setter ignores the value, since the getter always recomputes the result from the
            // entries.
            set { }
        }

        /// <summary>
        /// Saves the current value of the edited column so the end-edit handler can roll it back. A
        /// serial number cell never enters edit mode and opens the serial page instead. VAT and
        /// delivery cells are refused at once when their checks return true.
        /// </summary>
        public void _sfDataGrid_CurrentCellBeginEdit(object sender, Syncfusion.UI.Xaml.Grid.CurrentCellBeginEditEventArgs e)
        {
            var temp = new UxGrdEntry();
            // Uses the grid's selected row as the edited row, and does nothing when the selection
            // is not a UxGrdEntry.
            var selectedItem = (sender as SfDataGrid).SelectedItem as UxGrdEntry;
            if (selectedItem != null)
            {
                switch (e.Column.MappingName)
                {
                    case nameof(temp.Quantity):
                        _oldValue = selectedItem.Quantity;
                        break;
                    case nameof(temp.CostPerUnit):
                        _oldValue = selectedItem.CostPerUnit;
                        break;
                    case nameof(temp.SerialNumbersGridString):
                        SerialNumbersClicked(selectedItem);
                        e.Cancel = true;
                        break;
                    case nameof(temp.VatRate):
                        _oldValue = selectedItem.VatRate;
                        e.Cancel = IsCancelVatRateEditable(selectedItem);
                        break;
                    case nameof(temp.DeliveryCost):
                        _oldValue = selectedItem.DeliveryCost;
                        e.Cancel = IsCancelDeliveryCostEditable(selectedItem);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the check for the edited column again on the committed value and writes _oldValue
        /// back on failure. For example, a Unit asset's quantity changed from 2 to 2.5 goes back to
        /// 2.
        /// </summary>
        public void _sfDataGrid_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e)
        {
            var temp = new UxGrdEntry();
            var selectedItem = (sender as SfDataGrid).SelectedItem as UxGrdEntry;
            if (selectedItem != null)
            {
                // The column is looked up by its index in the grid's Columns, because the end-edit
                // arguments give a row and column index rather than a column.
                switch ((sender as SfDataGrid).Columns[e.RowColumnIndex.ColumnIndex].MappingName)
                {
                    case nameof(temp.Quantity):
                        if (IsCancelQuantityEditable(selectedItem))
                        {
                            selectedItem.Quantity = (double)_oldValue;
                        }
                        break;
                    case nameof(temp.CostPerUnit):
                        if (IsCancelCostPerUnitEditable(selectedItem))
                        {
                            selectedItem.CostPerUnit = (double)_oldValue;
                        }
                        break;
                    case nameof(temp.VatRate):
                        if (IsCancelVatRateEditable(selectedItem))
                        {
                            selectedItem.VatRate = (double)_oldValue;
                        }
                        break;
                    case nameof(temp.DeliveryCost):
                        if (IsCancelDeliveryCostEditable(selectedItem))
                        {
                            selectedItem.DeliveryCost = (double)_oldValue;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the serial number page only for Unit assets whose serials are entered by hand, and
        /// passes the entry under the key "uxGrdEntry". Any other click on the cell does nothing.
        /// </summary>
        private void SerialNumbersClicked(UxGrdEntry currentGrd)
        {
            if (currentGrd.AssetUnitType == EnumAssetUnitType.Unit)
            {
                if (!currentGrd.GenerateSerialNumbers)
                {
                    Navigation.NavigationManagement.GlobalNavigationManager.Navigate("/bookkeeping/grdsettingpageview/grdpageview/grdentriesview/grdentriesviewserialnumbers", [
                        new KeyValuePair<string, object>("uxGrdEntry", currentGrd),
                    ]);
                }
            }
        }

        /// <summary>
        /// A true result means the edit is refused: either the rate is negative or the document
        /// uses no VAT.
        /// </summary>
        private bool IsCancelVatRateEditable(UxGrdEntry currentGrd)
        {
            if (currentGrd.VatRate < 0)
            {
                return true;
            }
            if (uxGoodsReceiptDocument.GrdSettings.VatType == EnumVatType.NoVat)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refuses the edit when the cost is negative or the allocation type is NoDeliveryCost or
        /// Equal, so only the other allocation types allow per-entry delivery costs.
        /// </summary>
        private bool IsCancelDeliveryCostEditable(UxGrdEntry currentGrd)
        {
            if (currentGrd.DeliveryCost < 0)
            {
                return true;
            }
            if (uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost ||
                uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.Equal ||
                uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.NoDeliveryCost)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refuses negative quantities, and fractional quantities for Unit and WeightGram assets.
        /// For example, 4.0 passes because Math.Floor(4.0) equals 4.0, while 4.5 is rolled back.
        /// </summary>
        private bool IsCancelQuantityEditable(UxGrdEntry currentGrd)
        {
            if (currentGrd.Quantity < 0)
            {
                return true;
            }
            if ((currentGrd.AssetUnitType == EnumAssetUnitType.Unit
                || currentGrd.AssetUnitType == EnumAssetUnitType.Unit
                || currentGrd.AssetUnitType == EnumAssetUnitType.WeightGram)
                && (currentGrd.Quantity != Math.Floor(currentGrd.Quantity)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only negative costs are refused, so zero is accepted.
        /// </summary>
        private bool IsCancelCostPerUnitEditable(UxGrdEntry currentGrd)
        {
            if (currentGrd.CostPerUnit < 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the asset search dialog with GetUxLiteSearchRequest as the query builder. For each
        /// chosen asset it creates an entry with the asset's name, id and unit type, hooks
        /// recounting to it, applies the document defaults and appends it. A null result adds
        /// nothing.
        /// </summary>
        public void AddButton_Clicked(object sender, EventArgs e)
        {
            var result = LiteSearchModalController.ShowLightSearchArrayWindowDialog<UxAsset>(
            enumSearchType: EnumSearchType.Assets,
            enumField: EnumField.AssetName,
            GetUxLiteSearchRequest,
            true);
            if (result != null)
            {
                foreach (var asset in result)
                {
                    var uxGrdEntry = new UxGrdEntry()
                    {
                        AssetName = asset.Name,
                        AssetId = asset.AssetId,
                        AssetUnitType = asset.UnitType
                    };
                    uxGrdEntry.PropertyChanged += (s, g) =>
                    {
                        RecountSum();
                    };
                    AddGrdSettingsBasicValues(uxGrdEntry);
                    uxGoodsReceiptDocument.GrdEntries.Add(uxGrdEntry);
                }
            }
        }

        public void DeleteButton_Clicked(object sender, EventArgs e)
        {
            // Removes whichever entry is selected in the grid.
            uxGoodsReceiptDocument.GrdEntries.Remove((sfDataGrid as SfDataGrid).SelectedItem as UxGrdEntry);
        }

        /// <summary>
        /// Applies the document-level VAT and delivery defaults to every entry again, updates
        /// column visibility and recalculates the totals. Call this after the document or its
        /// settings are loaded or changed.
        /// </summary>
        public void ReloadPageData()
        {
            foreach (var uxGrdEntry in uxGoodsReceiptDocument.GrdEntries)
            {
                AddGrdSettingsBasicValues(uxGrdEntry);
            }
            ReloadSfDatagridColumns();
            RecountSum();
        }

        private void ReloadSfDatagridColumns()
        {
            var grd = new UxGrdEntry();
            foreach (GridColumn column in sfDataGrid.Columns)
            {
                switch (column.MappingName)
                {
                    case nameof(grd.VatRate):
                        // Hides the per-entry VAT column when a document-wide rate is set or the
                        // document has no VAT. The column shows only when the document rate is 0
                        // and VAT applies, so each entry carries its own rate.
                        if (uxGoodsReceiptDocument.GrdSettings.VatRate != 0 || uxGoodsReceiptDocument.GrdSettings.VatType == EnumVatType.NoVat)
                        {
                            column.IsHidden = true;
                        }
                        else
                        {
                            column.IsHidden = false;
                        }
                        break;
                    case nameof(grd.DeliveryCost):
                        // Hides the column when a document-level delivery cost is set or
                        // allocation is Equal. This branch has no else, so otherwise the column
                        // keeps its current visibility.
                        if (uxGoodsReceiptDocument.GrdSettings.DeliveryCost != 0 || uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.Equal)
                        {
                            column.IsHidden = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the document VAT rate unless the VAT type is NoVat, and the document delivery
        /// cost unless allocation is Exact, where each entry keeps its own cost. Then it subscribes
        /// the entry's changes to RecountSum.
        /// </summary>
        private void AddGrdSettingsBasicValues(UxGrdEntry uxGrdEntry)
        {
            if (uxGoodsReceiptDocument.GrdSettings.VatType != EnumVatType.NoVat)
            {
                uxGrdEntry.VatRate = uxGoodsReceiptDocument.GrdSettings.VatRate;
            }
            if (uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType != EnumDeliveryCostAllocationType.Exact)
            {
                uxGrdEntry.DeliveryCost = uxGoodsReceiptDocument.GrdSettings.DeliveryCost;
            }
            uxGrdEntry.PropertyChanged += (s, e) =>
            {
                RecountSum();
            };
        }

        /// <summary>
        /// The order matters, because TotalCostCount reads rows 0 to 2 after they have been written
        /// on the lines above.
        /// </summary>
        public void RecountSum()
        {
            SumGrds[0].Sum = NetPriceCount();
            SumGrds[1].Sum = VatPriceCount();
            SumGrds[2].Sum = DeliveryPriceCount();
            SumGrds[3].Sum = TotalCostCount();
        }

        /// <summary>
        /// Adds up FullSum over all entries, and an empty list gives 0.
        /// </summary>
        private double CountAllSum()
        {
            var sum = 0d;
            foreach (var item in uxGoodsReceiptDocument.GrdEntries)
            {
                sum += item.FullSum;
            }
            return sum;
        }

        /// <summary>
        /// With Inclusive VAT the entries' FullSum already contains VAT, so the VAT total is taken
        /// off. For other VAT types the net sum equals the summed FullSum.
        /// </summary>
        private double NetPriceCount()
        {
            var sum = 0d;
            sum = CountAllSum();

            if (uxGoodsReceiptDocument.GrdSettings.VatType == EnumVatType.Inclusive)
            {
                sum -= VatPriceCount();
            }

            return sum;
        }

        /// <summary>
        /// Takes Item1 of VatUtils.CalculateVat as each entry's VAT amount, converting through
        /// decimal for the calculation and back to double for the total.
        /// </summary>
        private double VatPriceCount()
        {
            var VatSum = 0d;
            foreach (var item in uxGoodsReceiptDocument.GrdEntries)
            {
                var rate = (decimal)item.VatRate;
                var sum = (decimal)item.FullSum;
                VatSum += (double)VatUtils.CalculateVat(rate, sum, uxGoodsReceiptDocument.GrdSettings.VatType).Item1;
            }
            return VatSum;
        }

        private double DeliveryPriceCount()
        {
            // With Exact allocation the per-entry costs are added up. Otherwise the single
            // document-level DeliveryCost counts once, whatever the number of entries.
            var deliveryPrice = uxGoodsReceiptDocument.GrdSettings.DeliveryCostAllocationType == EnumDeliveryCostAllocationType.Exact ? uxGoodsReceiptDocument.GrdEntries.Sum(x => x.DeliveryCost) : uxGoodsReceiptDocument.GrdSettings.DeliveryCost;
            var delieryPriceVat = VatUtils.CalculateVat((decimal)uxGoodsReceiptDocument.GrdSettings.DeliveryVatRate, (decimal)deliveryPrice, uxGoodsReceiptDocument.GrdSettings.DeliveryVatType);
            // Returns both parts of the CalculateVat result added together, using the delivery's
            // own VAT rate and type rather than the entries' rates.
            return (double)(delieryPriceVat.Item2 + delieryPriceVat.Item1);
        }

        private double TotalCostCount()
        {
            // Reads sums already stored in the rows instead of recomputing them, so it is only
            // current when called from RecountSum after rows 0 to 2 are set.
            return SumGrds[0].Sum + SumGrds[1].Sum + SumGrds[2].Sum;
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it or observe its completion. It
        /// marks the document as a purchase, clears serials on entries that generate them, sends
        /// the document, and on an empty error list shows a success message and returns to the
        /// bookkeeping page. When errors come back this method takes no action.
        /// </summary>
        public async void SaveGrd()
        {
            var _createGrdService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<CreateGrdService>();
            uxGoodsReceiptDocument.TransactionType = EnumAssetTransactionType.Purchase;
            foreach (var uxGrdEntry in uxGoodsReceiptDocument.GrdEntries)
            {
                if (uxGrdEntry.GenerateSerialNumbers)
                {
                    uxGrdEntry.SerialNumbers.Clear();
                }
            }
            // ConfigureAwait(true) resumes on the captured context, so the message and navigation
            // calls below run where the call started.
            var response = await _createGrdService.CallApiHubAsync<UxCommonManageResponse, UxGoodsReceiptDocument>(uxGoodsReceiptDocument).ConfigureAwait(true);
            if (response.Errors.Count == 0)
            {
                // Title and text are passed as message keys rather than final text.
                InfoMessagesManager.AddCompleted(
                    title: "GrdEntriesModel_GrdSaveSuccess.Title",
                    text: "GrdEntriesModel_GrdSaveSuccess.Text");
                NavigationManagement.GlobalNavigationManager.Navigate("/bookkeeping");
            }
        }

        private UxSearchRequest GetUxLiteSearchRequest(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            // Asks for assets whose name matches the typed pattern with the Like operator, on the
            // page and page size chosen in the search control, sorted by name in ascending order.
            var request = new UxSearchRequest
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Assets,
                SearchCriteria = new UxSearchCriteria
                {
                    Filter = new UxFilterGroup
                    {
                        Filters =
                        [
                            new UxFieldFilter
                            {
                                Field = EnumField.AssetName,
                                Operator = EnumOperator.Like,
                                Values = [searchGridControlPatternInfo.SearchPattern]
                            }
                        ],
                        JoinOperator = EnumJoinOperator.And
                    },
                    Page = new UxPageRequest
                    {
                        Page = searchGridControlPatternInfo.PageIndex,
                        PageSize = searchGridControlPatternInfo.PageSize
                    },
                    FieldSortOrder =
                    [
                        new UxFieldSortOrder
                        {
                            Field = EnumField.AssetName,
                            SortDirection = EnumSortDirection.Asc
                        }
                    ],
                },
            };
            return request;
        }
    }

    public class SumGrd : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        private double _sum;
        public double Sum
        {
            get { return _sum; }
            set { _sum = value; PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(Sum))); }
        }

        private string _sumName;
        public string SumName
        {
            get { return _sumName; }
            set { _sumName = value; PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(SumName))); }
        }
    }
}
