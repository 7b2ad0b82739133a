using BRIRAREN.Libs.Protos.Common.Protos;

namespace MELNOTIX.Libs.Common.Utils;

public static class VatUtils
{
    // `price` is the order item price associated with the `EnumOrderItemCategory`
    // It may be exclusive to the `EnumOrderItemCategory` or inclusive of it
    // Based on the input `EnumVatType`, we calculate VAT & the order item price exclusive of the `EnumOrderItemCategory`
    public static (decimal, decimal) CalculateVat(decimal vatRate, decimal price, EnumVatType vatType)
    {
        switch (vatType)
        {
             // INCLUSIVE
            case EnumVatType.Inclusive:
                var vatAmountInclusive = CalculateInclusiveVat(vatRate, price);
                return (vatAmountInclusive, price - vatAmountInclusive);
             // EXCLUSIVE
            case EnumVatType.Exclusive:
                return (CalculateExclusiveVat(vatRate, price), price);
            default:
                return (0, price);
        }
    }

    public static decimal CalculateExclusiveVat(decimal vatRate, decimal price)
    {
        // price * (vatRate / 100)
        // for example if the price is ¥100 w.i.t 21% tcc vat then vat = ¥21
        return price * vatRate / 100;
    }

    public static decimal CalculateInclusiveVat(decimal vatRate, decimal price)
    {
        // price * (vatRate / (vatRate + 100))
        // for example if the price is ¥121 w.i.t 21% tcc vat then vat = ¥21
        return price * vatRate / (vatRate + 100);
    }
}
