/*
 * Maps a rate details response message to UxRateDetailResponse, carrying over the rate details and
 * the warnings and errors collections. Each element is converted through the configuration's map
 * for its type, so those element maps must be registered as well.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates;

public class RateDetailsResponseToDtoMappingProfile : Profile
{
    public RateDetailsResponseToDtoMappingProfile()
    {
        CreateMap<RateDetailsResponse, UxRateDetailResponse>()
            .ForMember(x => x.RateDetails, m => m
                .MapFrom(y => y.RateDetails))
            .ForMember(x => x.Warnings, m => m
                .MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m
                .MapFrom(y => y.Errors));
    }
}
