/*
 * Registers an AutoMapper profile that copies the protobuf AssetArticle message onto the
 * UxAssetArticle DTO, binding each of its five members to the source member of the same name.
 */
namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.Assets
{
    using AutoMapper;

    using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;

    using BRIRAREN.Libs.Protos.BookKeeping;

    internal class UxAssetArticleMappingProfile : Profile
    {
        public UxAssetArticleMappingProfile()
        {
            // Each member is bound through a lambda, so renaming a property on either type breaks
            // compilation instead of silently dropping the value.
            CreateMap<AssetArticle, UxAssetArticle>()
                .ForMember(x => x.AssetArticleId, m => m.MapFrom(y => y.AssetArticleId))
                .ForMember(x => x.AssetId, m => m.MapFrom(y => y.AssetId))
                .ForMember(x => x.Article, m => m.MapFrom(y => y.Article))
                .ForMember(x => x.IsManufacturer, m => m.MapFrom(y => y.IsManufacturer))
                .ForMember(x => x.IsSKU, m => m.MapFrom(y => y.IsSKU));
        }
    }
}
