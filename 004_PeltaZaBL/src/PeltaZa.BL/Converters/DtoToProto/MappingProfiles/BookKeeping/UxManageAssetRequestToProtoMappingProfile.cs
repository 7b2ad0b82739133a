/*
 * Maps UxManageAssetRequest onto ManageAssetRequest. The nested Asset goes through whatever map
 * AutoMapper holds for its type pair, and both generation flags are copied directly without
 * preconditions.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

public class UxManageAssetRequestToProtoMappingProfile : Profile
{
    public UxManageAssetRequestToProtoMappingProfile()
    {
        _ = CreateMap<UxManageAssetRequest, ManageAssetRequest>()
            .ForMember(x => x.Asset, m => m.MapFrom(y => y.Asset))
            .ForMember(x => x.GenerateBarCodes, m => m.MapFrom(y => y.GenerateBarCodes))
            .ForMember(x => x.GenerateSKU, m => m.MapFrom(y => y.GenerateSKU));
    }
}
