/*
 * Maps a delete-user-group request, passing the group to delete and a target group id.
 */
using AutoMapper;
using PeltaZa.BL.DTO.UserGroups;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.UserGroups;

public class UxDeleteUserGroupRequestMappingProfile : Profile
{
    public UxDeleteUserGroupRequestMappingProfile()
    {
	    // TargetGroupId does not match TargetUserGroupId by name, so it needs an explicit MapFrom.
	    CreateMap<UxDeleteUserGroupRequest, DeleteUserGroupRequest>()
		    .ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.UserGroupId))
		    .ForMember(x => x.TargetUserGroupId, m => m.MapFrom(y => y.TargetGroupId));
    }
}
