/*
 * Checks the cart rules of CashDeskViewModel directly: rates go in through AddRateToCart, and the
 * tests read back the receipt items, the cart list and the summary. The Rate helper names each
 * rate "Rate " plus its id, so summary texts are predictable. Its sell actions decide whether
 * units of that rate merge or stay separate.
 */
using BRIRAREN.Libs.Admission;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.Pages.CashDesks;
using Xunit;

namespace PeltaZa.Tests.CashDesk;

/// <summary>The cash desk's cart rules, kept in its view model (no WPF type).</summary>
public class CashDeskCartTests
{
    /// <summary>
    /// Because of params, a plain rate can be built with no actions, which gives an empty
    /// SellLifecycleActions list.
    /// </summary>
    private static UxRate Rate(int id, double price, params EnumSellLifecycleAction[] actions) =>
        new() { RateId = id, Name = "Rate " + id, Price = price, SellLifecycleActions = actions.ToList() };

    [Fact]
    public void ReceiptItems_PlainRatesOfTheCart_OneItemPerRateWithItsQuantity()
    {
        var model = new CashDeskViewModel();
        model.AddRateToCart(Rate(1, 50));
        model.AddRateToCart(Rate(2, 20));
        model.AddRateToCart(Rate(1, 50));

        var items = model.BuildReceiptCartItems();

        // Plain units of one rate merge: two rate-1 units give quantity 2 at the unit price of 50,
        // not 100, and items follow the order in which rates first entered the cart.
        Assert.Equal([(1, 2, 50d), (2, 1, 20d)], items.Select(i => (i.RateId, i.Quantity, i.Price)));
    }

    [Fact]
    public void ReceiptItems_RatesWithSellActions_OneItemPerUnitWithItsIdentifierAndEmployee()
    {
        var model = new CashDeskViewModel();
        model.AddRateToCart(Rate(7, 100, EnumSellLifecycleAction.AssignIdentifierToAccount));
        model.AddRateToCart(Rate(8, 30, EnumSellLifecycleAction.AssignCoachToTrain));
        model.AddRateToCart(Rate(8, 30, EnumSellLifecycleAction.AssignCoachToTrain));

        // The first dictionary is keyed by rate id (7), the second by the unit's zero-based
        // position in the cart (2, the second rate-8 unit).
        var items = model.BuildReceiptCartItems(new() { [7] = "CARD-1" }, new() { [2] = 42 });

        // Units with sell actions are not merged: each is its own item of quantity 1, and units
        // missing from both dictionaries get a null identifier and no employee.
        Assert.Equal(
            [(7, 1, "CARD-1", 0), (8, 1, null, 0), (8, 1, null, 42)],
            items.Select(i => (i.RateId, i.Quantity, i.AttachedActionData?.Identifier, i.AttachedActionData?.EmployeeId ?? 0)));
    }

    [Fact]
    public void AddRateToCart_RateThatAssignsAnIdentifier_GoesInOnlyOnce()
    {
        var model = new CashDeskViewModel();
        model.AddRateToCart(Rate(7, 100, EnumSellLifecycleAction.AssignIdentifierToAccount));
        model.AddRateToCart(Rate(7, 100, EnumSellLifecycleAction.AssignIdentifierToAccount));

        // A rate that assigns an identifier to an account keeps a single cart entry, however often
        // it is added.
        Assert.Single(model.RCartRatesList);
    }

    [Fact]
    public void CartSummary_GroupsTheCartByRate_WithTheRatesTotal()
    {
        var model = new CashDeskViewModel();
        model.AddRateToCart(Rate(2, 12.5));
        model.AddRateToCart(Rate(1, 50));
        model.AddRateToCart(Rate(2, 12.5));

        // Rows come Rate 1 then Rate 2 even though rate 2 was added first; the right text is the
        // rate's total, 2 × 12.5 = 25, written without decimals.
        Assert.Equal([("Rate 1", "50"), ("Rate 2", "25")], model.TopLeftItems.Select(i => (i.LeftText, i.RightText)));
    }
}
