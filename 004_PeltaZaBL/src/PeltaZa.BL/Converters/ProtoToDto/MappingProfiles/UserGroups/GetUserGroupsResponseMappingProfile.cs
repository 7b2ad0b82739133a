/*
 * Registers an AutoMapper profile that copies a user-groups response from its protobuf form into
 * the UxGetUserGroupsResponse DTO.
 */
using AutoMapper;
using PeltaZa.BL.DTO.UserGroups;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.UserGroups
{
    public class GetUserGroupsResponseMappingProfile : Profile
    {
        public GetUserGroupsResponseMappingProfile()
        {
            // Groups, warnings and errors are mapped by name, and nested values go through the
            // maps registered for their types.
            CreateMap<GetUserGroupsResponse, UxGetUserGroupsResponse>()
            .ForMember(x => x.UserGroups, m => m.MapFrom(y => y.UserGroups))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
        }
    }
}
