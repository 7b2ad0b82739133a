/*
 * Registers an AutoMapper map from GroupsAndPermissionsModel to UxUserGroup. Scalar fields are
 * copied one to one, and the nested permission structure is collapsed into a flat list by
 * FetchPermissionsSet. NumberOfUsers and Branch are ignored, so they keep the destination's
 * default.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Sessions;
using BRIRAREN.Libs.Sessions;
using System.Collections.Generic;
using System.Linq;

namespace PeltaZa.BL.Converters.DtoToDto.MappingProfiles
{
    public class GroupsAndPermissionsModelToUxUserGroupMappingProfile: Profile
    {
        public GroupsAndPermissionsModelToUxUserGroupMappingProfile()
        {
            CreateMap<GroupsAndPermissionsModel, UxUserGroup>()
                .ForMember(x => x.Id, m => m.MapFrom(y => y.Id))
                .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
                .ForMember(x => x.IsSystem, m => m.MapFrom(y => y.IsSystem))
                .ForMember(x => x.IsSaleEligible, m => m.MapFrom(y => y.IsSaleEligible))
                .ForMember(x => x.GroupPermissions, m => m.MapFrom(y => FetchPermissionsSet(y.PermissionTypeInGroups)))
                .ForMember(x => x.UserType, m => m.MapFrom(y => y.UserType))
                .ForMember(x => x.NumberOfUsers, m => m.Ignore())
                .ForMember(x => x.Branch, m => m.Ignore());
        }

        /// <summary>
        /// Flattens every permission type's entries, keeps only the granted ones and takes their
        /// permission value. Distinct drops repeats in first-seen order: for example, types
        /// granting [A, B] and [B] produce A, B.
        /// </summary>
        private static List<EnumUserPermission>FetchPermissionsSet(IList<PermissionTypeInGroup> permissionTypeInGroups)
        {
            return  permissionTypeInGroups
                .SelectMany(ptg => ptg.PermissionsInType)
                .Where(pt => pt.IsGranted)
                .Select(pit => pit.UserPermission.Value)
                .Distinct()
                .ToList();
        }
    }
}
