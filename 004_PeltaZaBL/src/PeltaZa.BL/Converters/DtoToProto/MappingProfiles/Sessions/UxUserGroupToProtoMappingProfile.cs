/*
 * Maps a user group DTO to the protobuf UserGroup message. It renames Id to UserGroupId, flattens
 * the branch to its id, unwraps UserType through Value, and copies the flags, user count and group
 * permissions. Name is set only when it is non-empty, because protobuf string setters reject null.
 * IsDeleted is ignored, so the message keeps its default for it.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using BRIRAREN.Libs.Protos;
using BRIRAREN.Libs.Protos.Users;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Sessions
{
    public class UxUserGroupToProtoMappingProfile : Profile
    {
        public UxUserGroupToProtoMappingProfile()
        {
            CreateMap<UxUserGroup, UserGroup>()
                .ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.Id))
                .ForMember(x => x.Name, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Name)))
                .ForMember(x => x.BranchId, m => m.MapFrom(y => y.Branch.Id))
                .ForMember(x => x.IsSystem, m => m.MapFrom(y => y.IsSystem))
                .ForMember(x => x.IsSaleEligible, m => m.MapFrom(y => y.IsSaleEligible))
                .ForMember(x => x.NumberOfUsers, m => m.MapFrom(y => y.NumberOfUsers))
                .ForMember(x => x.GroupPermissions, m => m.MapFrom(y => y.GroupPermissions))
                .ForMember(x => x.UserType, m => m.MapFrom(y => y.UserType.Value))
                .ForMember(x => x.IsDeleted, m => m.Ignore());
        }
    }
}
