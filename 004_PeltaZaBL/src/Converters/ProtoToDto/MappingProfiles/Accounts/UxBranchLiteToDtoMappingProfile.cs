/*
 * Converts the proto BranchLite message into the UxBranchLite DTO with one map.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Branches;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts;

public class UxBranchLiteToDtoMappingProfile : Profile
{
    public UxBranchLiteToDtoMappingProfile()
    {
        // Id needs the explicit BranchId source because the names differ and convention matching
        // would not pair them; Name and BranchCode line up by name.
        CreateMap<BRIRAREN.Libs.Protos.Accounts.BranchLite, UxBranchLite>()
            .ForMember(x => x.Id, m => m.MapFrom(y => y.BranchId))
            .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
            .ForMember(x => x.BranchCode, m => m.MapFrom(y => y.BranchCode));
    }
}
