/*
 * Defines how AutoMapper turns a UxTurnstile DTO into a Turnstile message: identifiers and the
 * three access flags copy directly, text fields copy only when non-empty, and the session
 * identifier is never set.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using BRIRAREN.Libs.Protos.Turnstiles;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission;

public class UxTurnstileToProtoMappingProfile: Profile
{
    public UxTurnstileToProtoMappingProfile()
    {
        CreateMap<UxTurnstile, Turnstile>()
            .ForMember(dest => dest.TurnstileId, opt => opt.MapFrom(src => src.TurnstileId))
            .ForMember(dest => dest.Name, opt => opt.PreCondition(src => !string.IsNullOrEmpty(src.Name)))
            .ForMember(dest => dest.DeviceKey, opt => opt.PreCondition(src => !string.IsNullOrEmpty(src.DeviceKey)))
            .ForMember(dest => dest.VenueId, opt => opt.MapFrom(src => src.VenueId))
            .ForMember(dest => dest.VenueName, opt => opt.PreCondition(src => !string.IsNullOrEmpty(src.VenueName)))
            .ForMember(dest => dest.IsTwoWayAccess, opt => opt.MapFrom(src => src.IsTwoWayAccess))
            .ForMember(dest => dest.IsReversed, opt => opt.MapFrom(src => src.IsReversed))
            .ForMember(dest => dest.IsAllowed, opt => opt.MapFrom(src => src.IsAllowed))
            .ForMember(dest => dest.SessionId, opt => opt.Ignore())
            ;
    }
}
