/*
 * Registers an AutoMapper map that turns the protobuf RateDetail message into the UxRateDetail
 * DTO, copying each field explicitly once this profile is loaded into the mapper configuration.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates;

public class RateDetailToDtoMappingProfile : Profile
{
    public RateDetailToDtoMappingProfile()
    {
        // AmountInVisit is the only member whose name differs from its source, Amount, so name
        // matching alone would not fill it. RateDetailSchedules is a nested collection and is
        // converted element by element.
        _ = CreateMap<RateDetail, UxRateDetail>()
            .ForMember(dest => dest.RateDetailId, m => m.MapFrom(src => src.RateDetailId))
            .ForMember(dest => dest.RateId, m => m.MapFrom(src => src.RateId))
            .ForMember(dest => dest.VenueId, m => m.MapFrom(src => src.VenueId))
            .ForMember(dest => dest.VenueName, m => m.MapFrom(src => src.VenueName))
            .ForMember(dest => dest.VisitType, m => m.MapFrom(src => src.VisitType))
            .ForMember(dest => dest.AmountInVisit, m => m.MapFrom(src => src.Amount))
            .ForMember(dest => dest.RateDetailSchedules, m => m.MapFrom(src => src.RateDetailSchedules))
            .ForMember(dest => dest.IsRent, m => m.MapFrom(src => src.IsRent))
            .ForMember(dest => dest.RentalKitId, m => m.MapFrom(src => src.RentalKitId))
            .ForMember(dest => dest.RentalKitName, m => m.MapFrom(src => src.RentalKitName));
    }
}
