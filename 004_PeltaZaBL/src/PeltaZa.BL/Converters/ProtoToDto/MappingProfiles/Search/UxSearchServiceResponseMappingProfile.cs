/*
 * Registers a single AutoMapper map that turns the search service's protobuf response into the
 * UxSearchServiceResponse DTO used by the business layer. Each destination member is filled from
 * the source member of the same name, including the result, type, paging, criteria, warnings,
 * errors and one collection per searchable entity kind. AdditionalFieldValues is the one member
 * left out.
 */
using AutoMapper;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Admission.RateGroups;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    /// <summary>
    /// Deriving from Profile means these maps take effect only once the profile is added to, or
    /// scanned into, an AutoMapper configuration.
    /// </summary>
    public class UxSearchServiceResponseMappingProfile : Profile
    {
        /// <summary>
        /// The map is registered in the constructor, so it exists as soon as the configuration
        /// builds the profile.
        /// </summary>
        public UxSearchServiceResponseMappingProfile()
        {
            // Each member is named with a lambda, so renaming a property on either side breaks the
            // build rather than silently dropping data. AutoMapper converts the nested
            // collections, such as Assets or Rates, through maps for their element types.
            // AdditionalFieldValues is ignored, so it keeps the DTO's default value and is not
            // flagged as unmapped when the configuration is validated.
            CreateMap<BRIRAREN.Libs.Protos.Search.SearchServiceResponse, UxSearchServiceResponse>()
                .ForMember(
                    x => x.Result,
                    m => m.MapFrom(y => y.Result))
                .ForMember(
                    x => x.Type,
                    m => m.MapFrom(y => y.Type))
                .ForMember(
                    x => x.Items,
                    m => m.MapFrom(y => y.Items))
                .ForMember(
                    x => x.Manufacturers,
                    m => m.MapFrom(y => y.Manufacturers))
                .ForMember(
                    x => x.Suppliers,
                    m => m.MapFrom(y => y.Suppliers))
                .ForMember(
                    x => x.Assets,
                    m => m.MapFrom(y => y.Assets))
                .ForMember(
                    x => x.AssetGroups,
                    m => m.MapFrom(y => y.AssetGroups))
                .ForMember(
                    x => x.RateGroups,
                    m => m.MapFrom(y => y.RateGroups))
                .ForMember(
                    x => x.RentalKits,
                    m => m.MapFrom(y => y.RentalKits))
                .ForMember(
                    x => x.Rates,
                    m => m.MapFrom(y => y.Rates))
                .ForMember(
                    x => x.Venues,
                    m => m.MapFrom(y => y.Venues))
                .ForMember(
                    x => x.Holidays,
                    m => m.MapFrom(y => y.Holidays))
                .ForMember(
                    x => x.Accounts,
                    m => m.MapFrom(y => y.Accounts))
                .ForMember(
                    x => x.CashDesks,
                    m => m.MapFrom(y => y.CashDesks))
                .ForMember(
                    x => x.Turnstiles,
                    m => m.MapFrom(y => y.Turnstiles))
                .ForMember(
                    x => x.AdditionalFieldValues,
                    m => m.Ignore())
                .ForMember(
                    x => x.Page,
                    m => m.MapFrom(y => y.Page))
                .ForMember(
                    x => x.SearchCriteria,
                    m => m.MapFrom(y => y.SearchCriteria))
                .ForMember(
                    x => x.Warnings,
                    m => m.MapFrom(y => y.Warnings))
                .ForMember(
                    x => x.Errors,
                    m => m.MapFrom(y => y.Errors));
        }
    }
}
