/*
 * Registers maps for tariffication pauses and force lead-out calls, all resolved by AutoMapper's
 * name matching. The pause, its days and both responses go from message to DTO, and both requests
 * go from DTO to message.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.TarifficationPause;

public class TarifficationPauseMappingProfile : Profile
{
    public TarifficationPauseMappingProfile()
    {
        // The mapper never sets Duration from the message, and configuration validation does not
        // require a matching source member for it.
        CreateMap<BRIRAREN.Libs.Protos.Admission.TarifficationPause, UxTarifficationPause>()
            .ForMember(d => d.Duration, o => o.Ignore());

        // The mapper likewise leaves PausedTime unset.
        CreateMap<TarifficationPauseDay, UxTarifficationPauseDay>()
            .ForMember(d => d.PausedTime, o => o.Ignore());

        CreateMap<TarifficationPauseResponse, UxTarifficationPauseResponse>();

        CreateMap<UxTarifficationPauseRequest, TarifficationPauseRequest>();

        CreateMap<ForceLeadOutByVenueResponse, UxForceLeadOutByVenueResponse>();

        CreateMap<UxForceLeadOutByVenueRequest, ForceLeadOutByVenueRequest>();
    }
}
