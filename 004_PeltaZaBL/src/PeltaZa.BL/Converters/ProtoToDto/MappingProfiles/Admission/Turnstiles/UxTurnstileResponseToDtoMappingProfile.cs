/*
 * Tells AutoMapper how to turn a TurnstilesResponse message into a UxTurnstileResponse DTO by
 * copying its Turnstiles collection.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using BRIRAREN.Libs.Protos.Turnstiles;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Turnstiles;

internal class TurnstileResponseToDtoMappingProfile : Profile
{
    public TurnstileResponseToDtoMappingProfile()
    {
        // Each element of Turnstiles is converted by whatever map AutoMapper holds for that
        // element type.
        CreateMap<TurnstilesResponse, UxTurnstileResponse>()
            .ForMember(dest => dest.Turnstiles, m => m.MapFrom(y => y.Turnstiles));
    }
}
