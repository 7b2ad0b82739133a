/*
 * Registers AutoMapper maps from two UI requests to protobuf requests: an id with an enabled flag
 * is copied member by member, and an id list is narrowed to one id, which is the id type's default
 * when the list is empty.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Common
{
    class UxCommonActionRequestToProtoProfile : Profile
    {
        public UxCommonActionRequestToProtoProfile()
        {
            CreateMap<PeltaZa.BL.DTO.Common.UxCommonActionRequest, CommonActionRequest>()
                .ForMember(x => x.Id, m => m.MapFrom(y => y.Id))
                .ForMember(x => x.IsEnabled, m => m.MapFrom(y => y.IsEnabled));

            // A single-id call (GetVenue) takes the first id of the list.
            CreateMap<PeltaZa.BL.DTO.Common.UxCommonIdsRequest, CommonIdRequest>()
                .ForMember(x => x.Id, m => m.MapFrom(y => y.Ids.FirstOrDefault()));
        }
    }
}
