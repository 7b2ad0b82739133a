/*
 * Maps a paged request for the users of one user group from the DTO to the users service message.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.DTO.UserGroups;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.UserGroups;

public class UsersInGroupRequestMappingProfile : Profile
{
    public UsersInGroupRequestMappingProfile()
    {
		// PageRequest is a nested object, so AutoMapper also needs a map for its type.
		CreateMap<UxUsersInGroupRequest, UsersInGroupRequest>()
			.ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.UserGroupId))
			.ForMember(x => x.PageRequest, m => m.MapFrom(y => y.PageRequest));
    }
}
