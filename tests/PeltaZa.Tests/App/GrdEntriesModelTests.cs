/*
 * Pins the four sums that GrdEntriesModel.RecountSum produces under a goods receipt document for
 * different VAT and delivery-cost allocation settings, and checks that recounting raises the
 * change notification for IsSaveEnabled.
 */
using System.Collections.ObjectModel;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.Pages.GrdPages.GrdEntries;
using Xunit;

namespace PeltaZa.Tests.App;

/// <summary>The sums under a goods receipt document: net price, VAT, delivery cost and total.</summary>
public class GrdEntriesModelTests
{
    /// <summary>
    /// Builds a document with the given entries and a document delivery cost of 10 that carries 20%
    /// VAT on top, recounts it, and returns the sums in SumGrds order rounded to cents (net price,
    /// VAT, delivery cost, total).
    /// </summary>
    private static double[] Sums(EnumVatType vatType, EnumDeliveryCostAllocationType allocation, params UxGrdEntry[] entries)
    {
        var model = new GrdEntriesModel
        {
            uxGoodsReceiptDocument = new UxGoodsReceiptDocument
            {
                GrdEntries = new ObservableCollection<UxGrdEntry>(entries),
                GrdSettings = new UxGrdSettings
                {
                    VatType = vatType,
                    DeliveryCostAllocationType = allocation,
                    DeliveryCost = 10,
                    DeliveryVatRate = 20,
                    DeliveryVatType = EnumVatType.Exclusive
                }
            }
        };
        model.RecountSum();
        return model.SumGrds.Select(s => Math.Round(s.Sum, 2)).ToArray();
    }

    /// <summary>
    /// 2 × 60.5 = 121 already includes 21% VAT, so the net price is 121 / 1.21 = 100 and the VAT is
    /// 21; the document delivery cost of 10 plus 20% is 12; the total is 133.
    /// </summary>
    [Fact]
    public void InclusiveVat_IsTakenOutOfTheNetPrice_AndTheDocumentDeliveryCostGetsItsVat() =>
        Assert.Equal([100, 21, 12, 133], Sums(EnumVatType.Inclusive, EnumDeliveryCostAllocationType.Equal,
            new UxGrdEntry { Quantity = 2, CostPerUnit = 60.5, VatRate = 21 }));

    /// <summary>
    /// The net price is 100 and 21% on top of it is 21; under Exact allocation the delivery sum is
    /// the entry's 5 plus 20% VAT, which is 6, and the document's 10 is not used; the total is 127.
    /// </summary>
    [Fact]
    public void ExclusiveVat_ComesOnTopOfTheNetPrice_AndExactAllocationSumsTheEntriesDeliveryCosts() =>
        Assert.Equal([100, 21, 6, 127], Sums(EnumVatType.Exclusive, EnumDeliveryCostAllocationType.Exact,
            new UxGrdEntry { Quantity = 1, CostPerUnit = 100, VatRate = 21, DeliveryCost = 5 }));

    [Fact]
    public void RecountedSums_RefreshTheSaveButtonState()
    {
        // No VAT and no delivery cost keep the sums trivial, so the test only watches which
        // property notifications RecountSum raises.
        var model = new GrdEntriesModel
        {
            uxGoodsReceiptDocument = new UxGoodsReceiptDocument
            {
                GrdEntries = new ObservableCollection<UxGrdEntry>([new UxGrdEntry { Quantity = 1, CostPerUnit = 10 }]),
                GrdSettings = new UxGrdSettings { VatType = EnumVatType.NoVat, DeliveryCostAllocationType = EnumDeliveryCostAllocationType.NoDeliveryCost }
            }
        };
        var changed = new List<string>();
        model.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        model.RecountSum();
        Assert.Contains(nameof(GrdEntriesModel.IsSaveEnabled), changed);
    }
}
