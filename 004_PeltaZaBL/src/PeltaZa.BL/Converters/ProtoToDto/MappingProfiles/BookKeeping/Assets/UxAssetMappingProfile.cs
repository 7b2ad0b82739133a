/*
 * Tells AutoMapper how to convert an Asset message into a UxAsset DTO. Each destination member is
 * tied to the source member of the same name, so the set of mapped fields is fixed in one place.
 * Where a source and destination member differ in type, AutoMapper relies on a conversion or map
 * it already knows for that pair.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.Assets;

public class UxAssetMappingProfile : Profile
{
    public UxAssetMappingProfile()
    {
        // Because these are expression lambdas, renaming a property on either type breaks
        // compilation here rather than silently leaving a field unmapped.
        CreateMap<Asset, UxAsset>()
            .ForMember(dest => dest.AssetId, m => m.MapFrom(y => y.AssetId))
            .ForMember(dest => dest.BranchId, m => m.MapFrom(y => y.BranchId))
            .ForMember(dest => dest.Name, m => m.MapFrom(y => y.Name))
            .ForMember(dest => dest.Articles, m => m.MapFrom(y => y.Articles))
            .ForMember(dest => dest.ManufacturerId, m => m.MapFrom(y => y.ManufacturerId))
            .ForMember(dest => dest.UnitType, m => m.MapFrom(y => y.UnitType))
            .ForMember(dest => dest.AmountInPackage, m => m.MapFrom(y => y.AmountInPackage))
            .ForMember(dest => dest.Description, m => m.MapFrom(y => y.Description))
            .ForMember(dest => dest.CostBasisType, m => m.MapFrom(y => y.CostBasisType))
            .ForMember(dest => dest.ExpirationInDays, m => m.MapFrom(y => y.ExpirationInDays))
            .ForMember(dest => dest.ManufacturerName, m => m.MapFrom(y => y.ManufacturerName))
            .ForMember(dest => dest.Balance, m => m.MapFrom(y => y.Balance))
            .ForMember(dest => dest.IsDeleted, m => m.MapFrom(y => y.IsDeleted));
    }
}
