/*
 * Converts a proto RentalKit into UxRentalKit, carrying its assets, asset groups, id and name
 * across.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.RentalKits;

class RentalKitToDtoMappingProfile : Profile
{
    public RentalKitToDtoMappingProfile()
    {
        // Assets and AssetGroups land on differently named Ux members, so these two mappings are
        // required; the id and name would also match by naming convention.
        CreateMap<RentalKit, UxRentalKit>()
            .ForMember(x => x.UxAssets, m => m.MapFrom(y => y.Assets))
            .ForMember(x => x.UxAssetGroups, m => m.MapFrom(y => y.AssetGroups))
            .ForMember(x => x.RentalKitId, m => m.MapFrom(y => y.RentalKitId))
            .ForMember(x => x.Name, m => m.MapFrom(y => y.Name));
    }
}
