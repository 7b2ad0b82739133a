/*
 * Defines an AutoMapper profile that converts a multi-rate RatesResponse into UxRatesResponse,
 * with its warnings and errors.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates;

public class RatesResponseToDtoMappingProfile : Profile
{
    public RatesResponseToDtoMappingProfile()
    {
        // Rates is a collection, so each element goes through the rate map, and an empty source
        // list gives an empty list.
        _ = CreateMap<RatesResponse, UxRatesResponse>()
            .ForMember(x => x.Rates, m => m.MapFrom(y => y.Rates))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
    }
}
