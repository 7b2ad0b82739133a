/*
 * Registers an AutoMapper map that turns a RateGroupsResponse message into a UxRateGroupResponse,
 * carrying over its RateGroups collection.
 */
using PeltaZa.BL.DTO.Admission.RateGroups;
using BRIRAREN.Libs.Protos.Admission;
using Google.Protobuf.Collections;
using AutoMapper;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.RateGroups
{
    class RateGroupResponseToDtoMappingProfile : Profile
    {
        public RateGroupResponseToDtoMappingProfile()
        {
            // Items are converted one by one, so a map for the item types must exist in the same
            // AutoMapper configuration.
            CreateMap<RateGroupsResponse, UxRateGroupResponse>()
                .ForMember(x => x.RateGroups, m => m.MapFrom(y => y.RateGroups));


        }
    }
}
