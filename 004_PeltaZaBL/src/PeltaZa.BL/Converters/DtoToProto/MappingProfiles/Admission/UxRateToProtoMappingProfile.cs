/*
 * Defines how AutoMapper turns a UxRate rate DTO into a Rate message, one destination member at a
 * time, so that a mapper built from this profile can convert a UxRate in a single Map call.
 */
using AutoMapper;
using Google.Protobuf.WellKnownTypes;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.Protos.Admission;
using PeltaZa.BL.DTO.Admission.Rates;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission;

internal class UxRateToProtoMappingProfile : Profile {
    /// <summary>
    /// The constructor only registers the map, and it runs when a mapper configuration that
    /// includes this profile is built. It does no work during each conversion.
    /// </summary>
    public UxRateToProtoMappingProfile() {
        // Name has a precondition but no MapFrom, so it is filled by AutoMapper's same-name
        // matching, and only when the source Name is non-empty. With a null or empty Name, the
        // destination keeps the value it already held. RateGroupName is ignored, so the DTO never
        // fills it and configuration validation does not report it as unmapped.
        CreateMap<UxRate, Rate>()

            // ✅ RateId
            .ForMember(x => x.RateId, m => m.MapFrom(y => y.RateId))

            // ✅ Enum
            .ForMember(x => x.RateType, m => m.MapFrom(y => y.RateType))

            // ✅ Strings
            .ForMember(x => x.Name, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Name)))
            .ForMember(x => x.Price, m => m.MapFrom(y => y.Price))
            .ForMember(x => x.Code, m => m.MapFrom(y => y.Code))

            .ForMember(x => x.Priority, m => m.MapFrom(y => y.Priority))
            .ForMember(x => x.RateGroupId, m => m.MapFrom(y => y.RateGroupId))

            // ✅ DateOnly -> Timestamp
            .ForMember(x => x.OpenDate, m => m.MapFrom(y => y.OpenDate))
            .ForMember(x => x.CloseDate, m => m.MapFrom(y => y.CloseDate))

            // ✅ Duration
            .ForMember(x => x.DurationType, m => m.MapFrom(y => y.DurationType))
            .ForMember(x => x.DurationValue, m => m.MapFrom(y => y.DurationValue))

            .ForMember(x => x.SellingType, m => m.MapFrom(y => y.SellingType))
            .ForMember(x => x.ActivationType, m => m.MapFrom(y => y.ActivationType))

            // ✅ Bools
            .ForMember(x => x.IsEligibleForSale, m => m.MapFrom(y => y.IsEligibleForSale))
            .ForMember(x => x.IsEligibleForExternalSale, m => m.MapFrom(y => y.IsEligibleForExternalSale))
            .ForMember(x => x.IsActive, m => m.MapFrom(y => y.IsActive))
            .ForMember(x => x.IsGlobalFavourite, m => m.MapFrom(y => y.IsGlobalFavourite))
            .ForMember(x => x.IsDeleted, m => m.MapFrom(y => y.IsDeleted))

            // ✅ Collections
            .ForMember(x => x.RateDetails, m => m.MapFrom(y => y.RateDetails))
            .ForMember(x => x.SellLifecycleActions, m => m.MapFrom(y => y.SellLifecycleActions))

            // ✅ Asset
            .ForMember(x => x.AssignedAssetId, m => m.MapFrom(y => y.AssignedAssetId))
            .ForMember(x => x.AssignedAssetName, m => m.MapFrom(y => y.AssignedAssetName))

            // ✅ Other field
            .ForMember(x => x.IsUpcoming, m => m.MapFrom(y => y.IsUpcoming))
            .ForMember(x => x.RateGroupName, m => m.Ignore())
            ;
    }
}
