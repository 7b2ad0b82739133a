/*
 * Maps a request naming a single user group by its id from the DTO to the users service message.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Users;
using PeltaZa.BL.DTO.UserGroups;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.UserGroups;

public class UxUserGroupRequestMappingProfile : Profile
{
    public UxUserGroupRequestMappingProfile()
    {
	    CreateMap<UxUserGroupRequest, UserGroupRequest>()
			.ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.UserGroupId));
    }
}
