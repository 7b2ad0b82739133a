/*
 * Maps a user-groups proto response to a wrapper of group models and can attach each group's
 * permissions, grouped by permission type. The group map resolves the branch name through
 * BranchesRepository and wraps the user type enum. Its AfterMap reads a GetPermissionsResponse
 * from the mapping context items under "PermissionsResponse", stores the current group under
 * "UserGroup", and then maps that response to a collection. The nested conversion reads the stored
 * group back to mark each permission as granted or not. Callers must therefore put the permissions
 * response into the mapping options' Items before they call Map.
 */
using System.Collections.ObjectModel;
using System.Linq;
using AutoMapper;
using PeltaZa.BL.DTO.Common.Wrappers;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Repository;
using MELNOTIX.Libs.Common.Extensions;
using BRIRAREN.Libs.Protos.Users;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.UserGroups;

public class GroupsAndPermissionsMappingProfile : Profile
{
    public GroupsAndPermissionsMappingProfile()
    {

        CreateMap<GetUserGroupsResponse, GroupsAndPermissionsModelWrapper>()
            .ForMember(x => x.GroupsAndPermissionsModels, m => { m.MapFrom(f => f.UserGroups); });

        CreateMap<UserGroup, GroupsAndPermissionsModel>()
            .ForMember(x => x.Id, m => { m.MapFrom(f => f.UserGroupId); })
            .ForMember(x => x.Name, m => { m.MapFrom(f => f.Name); })
            .ForMember(x => x.IsSystem, m => { m.MapFrom(f => f.IsSystem); })
            .ForMember(x => x.NumberOfUsers, m => { m.MapFrom(f => f.NumberOfUsers); })
            .ForMember(x => x.Branch, m => { m.MapFrom(f => new IdWrapper { Id = f.BranchId, Name = BranchesRepository.Instance.Get(f.BranchId).Name}); })
            .ForMember(x => x.IsDeleted, m => { m.MapFrom(f => f.IsDeleted); })
            .ForMember(x => x.UserType,
                m => { m.MapFrom(f => new UxEnumWrapper<EnumUserType>().MapFrom(f.UserType)); })
            .ForMember(x => x.IsSaleEligible,
                m => { m.MapFrom(f => f.IsSaleEligible); })
            .ForMember(x => x.PermissionTypeInGroups, m => { m.Ignore(); })
            .AfterMap((f, x, context) =>
            {
                var source = context.Items["PermissionsResponse"] as GetPermissionsResponse;
                // A missing value or a value of another type skips permissions, and
                // PermissionTypeInGroups keeps whatever the Ignore above left.
                if (source == null)
                {
                    return;
                }

                // Written just before the nested Map so that the conversion below marks
                // permissions for this group, and each group overwrites the previous group's
                // entry.
                context.Items["UserGroup"] = f;

                x.PermissionTypeInGroups = context.Mapper.Map<ObservableCollection<PermissionTypeInGroup>>(source);
            });

        CreateMap<GetPermissionsResponse, ObservableCollection<PermissionTypeInGroup>>()
            .ConvertUsing((src, _, context) =>
            {
                // If the entry is not a UserGroup, the as-cast yields null and every IsGranted
                // falls back to false.
                var userGroup = context.Items["UserGroup"] as UserGroup;

                // Produces one entry per permission type in response order, each with one entry
                // per permission of that type; for example, a type listing A and B for a group
                // holding only A gives A granted and B not.
                var lst = src.PermissionsTypes.PermissionsByType.Select(permissionType => new PermissionTypeInGroup
                    {
                        PermissionTypeName = permissionType.Name,
                        PermissionsInType = permissionType.Permissions
                            .Select(permission => new PermissionInType
                            {
                                UserPermission = new UxEnumWrapper<EnumUserPermission>().MapFrom(permission),
                                IsGranted = userGroup?.GroupPermissions.Contains(permission) ?? false
                            }).ToList().ToObservableCollection()
                    })
                    .ToList();

                return lst.ToObservableCollection();
            });
    }
}
