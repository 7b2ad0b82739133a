/*
 * Configures AutoMapper to convert an asset article DTO into its BookKeeping proto message,
 * copying each listed member from the same-named source member.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping
{
    class UxAssetArticleToProtoMappingProfile : Profile
    {
        public UxAssetArticleToProtoMappingProfile()
        {
            // Article is handed on unchanged, so how it converts depends on the AutoMapper setup
            // for its type.
            CreateMap<PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets.UxAssetArticle, AssetArticle>()
              .ForMember(x => x.AssetArticleId, m => m.MapFrom(y => y.AssetArticleId))
              .ForMember(x => x.AssetId, m => m.MapFrom(y => y.AssetId))
              .ForMember(x => x.IsManufacturer, m => m.MapFrom(y => y.IsManufacturer))
              .ForMember(x => x.IsSKU, m => m.MapFrom(y => y.IsSKU))
              .ForMember(x => x.Article, m => m.MapFrom(y => y.Article));
        }
    }
}
