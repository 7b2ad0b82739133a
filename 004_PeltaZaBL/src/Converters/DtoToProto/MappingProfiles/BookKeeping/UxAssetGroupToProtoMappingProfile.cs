/*
 * Configures AutoMapper to convert an asset group DTO, with its branch, name and contained assets,
 * into the BookKeeping proto message.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping
{
    class UxAssetGroupToProtoMappingProfile : Profile
    {
        public UxAssetGroupToProtoMappingProfile()
        {
            // Assets is a collection that is mapped element by element, so its element types must
            // also be mappable in this configuration.
            CreateMap<UxAssetGroup, AssetGroup>()
                .ForMember(x => x.AssetGroupId, m => m.MapFrom(y => y.AssetGroupId))
                .ForMember(x => x.BranchId, m => m.MapFrom(y => y.BranchId))
                .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
                .ForMember(x => x.Assets, m => m.MapFrom(y => y.Assets));
        }
    }
}
