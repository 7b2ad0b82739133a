/*
 * Lite search kinds and sort directions; Undefined is zero in both.
 */
namespace PeltaZa.BL.DTO.Search;

public enum EnumUxLiteSearchType
{
    Undefined,
    Manufacturer,
    Supplier,
    Assets,
    AssetGroups
}


public enum EnumUxSortDirection
{
    Undefined,
    Asc,
    Desc
}
