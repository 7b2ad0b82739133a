/*
 * Turns one search service response into a typed, paged search result for whichever entity kind a
 * caller asks for. Every map takes the same UxSearchServiceResponse as its source. Each one reads
 * a different collection from it and copies the shared Page block into the result's paging fields.
 * The caller picks the map by naming the destination type, so the response's other entity
 * collections are ignored for that call.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Admission.RateGroups;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.Converters.DtoToDto.MappingProfiles;

/// <summary>
/// An AutoMapper profile. Its maps take effect only once the profile is added to a mapper
/// configuration.
/// </summary>
public class UxSearchResultMappingProfile : Profile
{
    /// <summary>
    /// Registers fourteen maps, all from the same source type. AutoMapper tells them apart by the
    /// destination's generic argument, so each destination type may appear here only once.
    /// </summary>
    public UxSearchResultMappingProfile() {
        // Manufacturers fill Items, converted element by element. Page.Page, Page.PageSize and
        // Page.TotalCount become Page, PageSize and AllItemsCount. Members not named here fall
        // back to AutoMapper's name matching.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxManufacturer>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Manufacturers))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Same paging copy as the manufacturer map, with Items taken from the Suppliers
        // collection.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxSupplier>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Suppliers))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Assets, and the paging fields come from the shared Page block.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxAsset>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Assets))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // The lite result uses the response's generic Items collection rather than an
        // entity-specific one. Matching member names still need the explicit paging redirects,
        // because the source keeps paging nested under Page.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxLiteSearchItem>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Items))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from AssetGroups, with the same paging copy as the other maps.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxAssetGroup>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.AssetGroups))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Holidays, and AllItemsCount takes the total from Page.TotalCount, not
        // the number of items returned.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxHoliday>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Holidays))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Venues, with the same paging copy.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxVenue>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Venues))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from RateGroups, with the same paging copy.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxRateGroup>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.RateGroups))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from RentalKits, with the same paging copy.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxRentalKit>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.RentalKits))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Rates. Rate groups have their own map above, keyed by UxRateGroup.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxRate>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Rates))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from CashDesks, with the same paging copy.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxCashDesk>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.CashDesks))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Accounts, with the same paging copy.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxAccount>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Accounts))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Companies, with the same paging copy.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxCompany>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Companies))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));

        // Items come from Turnstiles. This is the last of the fourteen maps, and it copies paging
        // the same way as the others.
        CreateMap<UxSearchServiceResponse, UxSearchResult<UxTurnstile>>()
        .ForMember(x => x.Items, m => m.MapFrom(y => y.Turnstiles))
        .ForMember(x => x.Page, m => m.MapFrom(y => y.Page.Page))
        .ForMember(x => x.PageSize, m => m.MapFrom(y => y.Page.PageSize))
        .ForMember(x => x.AllItemsCount, m => m.MapFrom(y => y.Page.TotalCount));
    }
}
