/*
 * Registers the AutoMapper map from a protobuf User to the UxUser DTO. Enum fields are wrapped in
 * UxEnumWrapper, and nullable strings fall back to empty. The group reference gets the group's
 * name, looked up in the GroupsRepository singleton at the moment each user is mapped.
 */
using AutoMapper;
using Google.Protobuf;
using PeltaZa.BL.DTO.Common.Wrappers;
using PeltaZa.BL.DTO.Persons;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Repository;
using BRIRAREN.Libs.Protos.Persons;
using BRIRAREN.Libs.Protos.Users;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Users
{
    public class UserToDtoMappingProfile : Profile
    {
        public UserToDtoMappingProfile()
        {
            // Created once when the profile is built and reused for every User mapped, unlike the
            // type and status wrappers, which are made new for each mapping.
            var permissionTypeWrapper = new UxEnumWrapper<EnumUserPermission>();

            CreateMap<User, UxUser>()
            .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
            .ForMember(x => x.UserName, m => m.MapFrom(y => y.Username ?? string.Empty))
            .ForMember(x => x.UserType, m => m.MapFrom(y => new UxEnumWrapper<EnumUserType>().MapFrom((EnumUserType)y.UserType)))
            .ForMember(x => x.UserGroup, m => m.MapFrom(f => new IdWrapper
            {
                Id = f.UserGroupId,
                Name = GroupsRepository.Instance.Get(f.UserGroupId) != null
                ? GroupsRepository.Instance.Get(f.UserGroupId).Name
                : string.Empty
            }))
            .ForMember(x => x.Person, m => m.MapFrom(y => y.Person))
            .ForMember(x => x.UserStatus, m => m.MapFrom(y => new UxEnumWrapper<EnumUserStatus>().MapFrom((EnumUserStatus)y.UserStatus)))
            .ForMember(x => x.UserAvatar, m => m.MapFrom(y => y.UserAvatar ?? string.Empty))
            .ForMember(x => x.LanguageCode, m => m.MapFrom(y => y.LanguageCode ?? string.Empty))
            .ForMember(x => x.UserPermissions, m => m.MapFrom(y => permissionTypeWrapper.MapFrom(y.UserPermissions)))
            .ForMember(x => x.CreatedTime, m => m.MapFrom(y => y.CreatedTime));
        }
    }
}
