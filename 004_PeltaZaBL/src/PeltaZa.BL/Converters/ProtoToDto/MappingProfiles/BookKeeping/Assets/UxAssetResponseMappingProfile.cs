/*
 * Tells AutoMapper how to turn an AssetsResponse message into a UxAssetResponse DTO by carrying
 * over its list of assets and its TotalCount.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.Assets;

public class UxAssetResponseMappingProfile : Profile
{
    public UxAssetResponseMappingProfile()
    {
        CreateMap<AssetsResponse, UxAssetResponse>()
            .ForMember(dest => dest.Assets, m => m.MapFrom(y => y.Assets))
            .ForMember(dest => dest.TotalCount, m => m.MapFrom(y => y.TotalCount));
    }
}
