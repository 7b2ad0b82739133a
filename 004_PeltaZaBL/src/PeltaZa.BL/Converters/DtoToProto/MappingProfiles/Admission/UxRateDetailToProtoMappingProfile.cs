/*
 * Maps a rate detail DTO onto its protobuf message with AutoMapper. Most members are copied
 * one-to-one. VenueName is guarded against empty values, Amount is read from a differently named
 * source property, the schedule collection is defaulted, and RentalKitName is left unset.
 */
using System.Collections.Generic;
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission;

public class UxRateDetailToProtoMappingProfile : Profile
{
    public UxRateDetailToProtoMappingProfile()
    {
        // DTO (UxRateDetail) -> Proto (RateDetail)
        CreateMap<UxRateDetail, RateDetail>()
            .ForMember(dest => dest.RateDetailId,
                m => m.MapFrom(src => src.RateDetailId))

            .ForMember(dest => dest.RateId,
                m => m.MapFrom(src => src.RateId))

            .ForMember(dest => dest.VenueId,
                m => m.MapFrom(src => src.VenueId))

            .ForMember(dest => dest.VenueName,
                m =>
                {
                    // A null or empty venue name skips this member, so the message keeps its
                    // default value.
                    m.PreCondition(src => !string.IsNullOrEmpty(src.VenueName));
                })

            .ForMember(dest => dest.VisitType,
                m => m.MapFrom(src => src.VisitType))

            .ForMember(dest => dest.Amount,
                m => m.MapFrom(src => src.AmountInVisit))

            .ForMember(dest => dest.RateDetailSchedules,
                m => m.MapFrom(src => src.RateDetailSchedules ?? new List<UxRateDetailSchedule>()))

            .ForMember(dest => dest.IsRent,
                m => m.MapFrom(src => src.IsRent))

            .ForMember(dest => dest.RentalKitId,
                m => m.MapFrom(src => src.RentalKitId))

            .ForMember(dest => dest.RentalKitName,
                m => m.Ignore());
    }
}
