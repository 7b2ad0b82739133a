/*
 * Maps a RateGroup message to a UxRateGroup, copying the id always and the name only when one is
 * present.
 */
using PeltaZa.BL.DTO.Admission.RateGroups;
using BRIRAREN.Libs.Protos.Admission;
using Google.Protobuf.Collections;
using AutoMapper;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.RateGroups;

public class UxRateGroupToDtoMappingProfile : Profile
{
    public UxRateGroupToDtoMappingProfile()
    {


        CreateMap<RateGroup, UxRateGroup>()          
            .ForMember(x => x.RateGroupId, m => m.MapFrom(y => y.RateGroupId))
            .ForMember(x => x.Name, m => m.PreCondition( y => !string.IsNullOrEmpty( y.Name)))          
            ;

    }
}
