/*
 * Maps a turnstile message to UxTurnstile. The ids and the three access flags are copied directly,
 * and the three text members only when they carry a value.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using BRIRAREN.Libs.Protos.Turnstiles;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Turnstiles;

public class UxTurnstileToDtoMappingProfile : Profile
{
    public UxTurnstileToDtoMappingProfile()
    {
        CreateMap<Turnstile, UxTurnstile>()
            .ForMember(x => x.TurnstileId, m => m.MapFrom(y => y.TurnstileId))
            .ForMember(x => x.VenueId, m => m.MapFrom(y => y.VenueId))
            .ForMember(x => x.VenueName, m => m.PreCondition(y => !string.IsNullOrEmpty(y.VenueName)))
            .ForMember(x => x.Name, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Name)))
            .ForMember(x => x.DeviceKey, m => m.PreCondition(y => !string.IsNullOrEmpty(y.DeviceKey)))
            .ForMember(x => x.IsTwoWayAccess, m => m.MapFrom(y => y.IsTwoWayAccess))
            .ForMember(x => x.IsReversed, m => m.MapFrom(y => y.IsReversed))
            .ForMember(x => x.IsAllowed, m => m.MapFrom(y => y.IsAllowed));

    }
}
