/*
 * Registers an AutoMapper map that turns the group-assignment DTO into the protobuf request,
 * copying the user id and user group id across one to one.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Users;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Users;

internal class UxAssignUserToGroupRequestToProto : Profile
{
    public UxAssignUserToGroupRequestToProto()
    {
        CreateMap<UxAssignUserToGroupRequest, AssignUserToGroupRequest>()
            .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
            .ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.UserGroupId));
    }
}
