/*
 * Maps UxDeleteAssetArticleRequest onto DeleteAssetArticleRequest, copying the article id
 * collection and the asset id through explicit member maps with no preconditions.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

public class UxDeleteAssetArticleRequestToProto : Profile
{
    public UxDeleteAssetArticleRequestToProto()
    {
        _ = CreateMap<UxDeleteAssetArticleRequest, DeleteAssetArticleRequest>()
            .ForMember(x => x.AssetArticleIds, m => m.MapFrom(y => y.AssetArticleIds))
            .ForMember(x => x.AssetId, m => m.MapFrom(y => y.AssetId));
    }
}
