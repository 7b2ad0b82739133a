/*
 * Declares an AutoMapper profile that copies the ids, warnings and errors of a common manage
 * response message into its UI-side DTO.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;

#pragma warning disable IDE0130 // Namespace does not match folder structure
namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Common;
#pragma warning restore IDE0130 // Namespace does not match folder structure

public class UxCommonManageResponseMappingProfile : Profile
{
    public UxCommonManageResponseMappingProfile()
    {
        // Only these three members are configured here; any other members with matching names are
        // still filled by AutoMapper's naming convention.
        CreateMap<CommonManageResponse, UxCommonManageResponse>()
            .ForMember(x => x.Ids, m => m.MapFrom(y => y.Ids))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
    }
}
