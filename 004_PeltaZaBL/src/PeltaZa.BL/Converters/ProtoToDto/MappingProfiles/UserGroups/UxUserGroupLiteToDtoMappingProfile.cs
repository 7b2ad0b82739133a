/*
 * AutoMapper profile that turns a UserGroupLite proto into a UxUserGroupLite DTO, taking Id from
 * UserGroupId and copying Name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Sessions;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.UserGroups;

public class UxUserGroupLiteToDtoMappingProfile : Profile
{
    public UxUserGroupLiteToDtoMappingProfile()
    {

        CreateMap<UserGroupLite, UxUserGroupLite>()
            .ForMember(x => x.Id, m => { m.MapFrom(y => y.UserGroupId); })
            .ForMember(x => x.Name, m => { m.MapFrom(y => y.Name); });
    }
}
