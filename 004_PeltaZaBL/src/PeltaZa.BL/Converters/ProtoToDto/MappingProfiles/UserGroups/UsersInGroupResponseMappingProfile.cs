/*
 * Registers AutoMapper maps that turn a protobuf page of users in a group into
 * UxUsersInGroupResponse, together with the per-user map from UserByUsername to UxUserByUsername.
 */
using AutoMapper;
using PeltaZa.BL.DTO.UserGroups;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.UserGroups
{
    public class UsersInGroupResponseMappingProfile : Profile
    {
        public UsersInGroupResponseMappingProfile()
        {
            // Users, paging data, warnings and errors are copied member for member, and nested
            // values go through the maps registered for their types.
            CreateMap<UsersInGroupResponse, UxUsersInGroupResponse>()
            .ForMember(x => x.Users, m => m.MapFrom(y => y.Users))
            .ForMember(x => x.PageResponse, m => m.MapFrom(y => y.PageResponse))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));

            // Copies the id, login name and full name of a single user.
            CreateMap<UserByUsername, UxUserByUsername>()
            .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
            .ForMember(x => x.UserName, m => m.MapFrom(y => y.UserName))
            .ForMember(x => x.FullName, m => m.MapFrom(y => y.FullName));
        }
    }
}
