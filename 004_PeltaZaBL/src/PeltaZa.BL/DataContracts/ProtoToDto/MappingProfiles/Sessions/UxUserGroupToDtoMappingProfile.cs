/*
 * Registers the AutoMapper map from a user group message to its UX DTO. Plain fields are copied,
 * the user type becomes an enum wrapper, and the branch id is resolved to a branch object.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Common.Wrappers;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Repository;
using BRIRAREN.Libs.Protos.Users;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Session
{
    public class UxUserGroupToDtoMappingProfile : Profile
    {
        public UxUserGroupToDtoMappingProfile()
        {
            // Both wrappers are created once, when the profile is built. Every later mapping
            // reuses them through the lambdas below.
            var enumWrapper = new UxEnumWrapper<EnumUserType>();
            var idBranchWrapper = new IdWrapper();

            CreateMap<UserGroup, UxUserGroup>()
                .ForMember(x => x.Id, m => m.MapFrom(y => y.UserGroupId))
                .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
                .ForMember(x => x.IsSystem, m => m.MapFrom(y => y.IsSystem))
                .ForMember(x => x.IsSaleEligible, m => m.MapFrom(y => y.IsSaleEligible))
                .ForMember(x => x.NumberOfUsers, m => m.MapFrom(y => y.NumberOfUsers))
                .ForMember(x => x.GroupPermissions, m => m.MapFrom(y => y.GroupPermissions))
                .ForMember(x => x.UserType, m => m.MapFrom(y => enumWrapper.MapFrom((EnumUserType)y.UserType)))
                .ForMember(x => x.Branch, m => m.MapFrom(y => idBranchWrapper.Map(BranchesRepository.Instance.Get(y.BranchId))));
        }
    }
}
