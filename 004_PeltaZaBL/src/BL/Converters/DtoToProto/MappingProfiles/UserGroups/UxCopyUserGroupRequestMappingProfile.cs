/*
 * Maps a copy-user-group request: the source group id plus an optional new name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.UserGroups;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.UserGroups;

public class UxCopyUserGroupRequestMappingProfile : Profile
{
    public UxCopyUserGroupRequestMappingProfile()
    {
	    CreateMap<UxCopyUserGroupRequest, CopyUserGroupRequest>()
		    .ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.UserGroupId))
            .ForMember(x => x.Name, m =>
            {
	            // NewName and Name differ, so the map is explicit; a null or empty NewName leaves
	            // Name at its default.
	            m.PreCondition(y => !string.IsNullOrEmpty(y.NewName));
                m.MapFrom(y => y.NewName);
            });
    }
}
