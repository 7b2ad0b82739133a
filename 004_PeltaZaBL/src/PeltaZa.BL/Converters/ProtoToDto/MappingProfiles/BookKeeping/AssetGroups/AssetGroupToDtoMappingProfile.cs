/*
 * Tells AutoMapper how to convert an AssetGroup message into a UxAssetGroup DTO, copying its id,
 * branch, name and assets by matching names.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.AssetGroups;

internal class AssetGroupToDtoMappingProfile : Profile
{
    public AssetGroupToDtoMappingProfile()
    {
        CreateMap<AssetGroup, UxAssetGroup>()
            .ForMember(dest => dest.AssetGroupId, m => m.MapFrom(y => y.AssetGroupId))
            .ForMember(dest => dest.Assets, m => m.MapFrom(y => y.Assets))
            .ForMember(dest => dest.BranchId, m => m.MapFrom(y => y.BranchId))
            .ForMember(dest => dest.Name, m => m.MapFrom(y => y.Name));
    }
}
