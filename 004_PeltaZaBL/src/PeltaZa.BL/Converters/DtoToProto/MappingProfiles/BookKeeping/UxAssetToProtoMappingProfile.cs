/*
 * Turns a warehouse asset DTO into the protobuf Asset message by copying thirteen members, from
 * identifiers and naming through packaging, cost basis, expiry, balance and the deleted flag.
 * AutoMapper reads this map once the profile is added to its configuration, and later Map calls
 * from UxAsset to Asset follow it.
 */
using AutoMapper;
using Google.Protobuf.Collections;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using BRIRAREN.Libs.BookKeeping;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

public class UxAssetToProtoMappingProfile : Profile
{
    public UxAssetToProtoMappingProfile()
    {
        // Each destination member is named explicitly with the same-named source member. Where
        // types differ, such as enums or the Articles collection, AutoMapper's built-in conversion
        // rules apply.
        CreateMap<UxAsset, Asset>()
            .ForMember(x => x.AssetId, m => m.MapFrom(y => y.AssetId))
            .ForMember(x => x.BranchId, m => m.MapFrom(y => y.BranchId))
            .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
            .ForMember(x => x.Articles, m => m.MapFrom(y => y.Articles))
            .ForMember(x => x.ManufacturerId, m => m.MapFrom(y => y.ManufacturerId))
            .ForMember(x => x.UnitType, m => m.MapFrom(y => y.UnitType))
            .ForMember(x => x.AmountInPackage, m => m.MapFrom(y => y.AmountInPackage))
            .ForMember(x => x.Description, m => m.MapFrom(y => y.Description))
            .ForMember(x => x.CostBasisType, m => m.MapFrom(y => y.CostBasisType))
            .ForMember(x => x.ExpirationInDays, m => m.MapFrom(y => y.ExpirationInDays))
            .ForMember(x => x.ManufacturerName, m => m.MapFrom(y => y.ManufacturerName))
            .ForMember(x => x.Balance, m => m.MapFrom(y => y.Balance))
            .ForMember(x => x.IsDeleted, m => m.MapFrom(y => y.IsDeleted));
    }
}
