/*
 * Defines an AutoMapper profile that converts a single-rate RateResponse into UxRateResponse,
 * carrying its warnings and errors along.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates;

public class RateResponseToDtoMappingProfile : Profile
{
    public RateResponseToDtoMappingProfile()
    {
        // Rate, Warnings and Errors are nested types, so the same configuration must also hold
        // maps for them, or mapping throws.
        _ = CreateMap<RateResponse, UxRateResponse>()
            .ForMember(x => x.Rate, m => m.MapFrom(y => y.Rate))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
    }
}
