/*
 * Property attributes plus a page enum: one marks an identifier property, one lists the EnumPages
 * on which a property is ignored, and one supplies a header display name.
 */
using System;

namespace PeltaZa.BL.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class GridIdAttribute : Attribute
{

}

[AttributeUsage(AttributeTargets.Property)]
public class GridIgnoreAttribute : Attribute
{
    public EnumPages[] IgnorePagesArray;

    /// <summary>
    /// With params, writing the attribute with no arguments gives an empty array, not null.
    /// </summary>
    public GridIgnoreAttribute(params EnumPages[] ignorePagesArray)
    {
        IgnorePagesArray = ignorePagesArray;
    }
}

[AttributeUsage(AttributeTargets.Property)]
public class GridHeaderNameAttribute : Attribute
{
    public string DisplayName;

    public GridHeaderNameAttribute(string displayName)
    {
        DisplayName = displayName;
    }
}

public enum EnumPages
{
    None,
    EnumAssets,
    EnumManufacturers,
    EnumSuppliers,
    EnumAssetGroups,
    EnumHolidays,
    EnumVenues,
    EnumRateGroups,
    LiteSearch,
    EnumRentalKit,
    EnumRates,
    EnumCashDesks,
    EnumCompanies,
    EnumTurnstiles,
    AccountStatisticsPage,
    ReportsPage,
    Users
}
