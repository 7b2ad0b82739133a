/*
 * Registers an AutoMapper type map that copies a goods-receipt settings DTO's currency, exchange
 * rate, VAT and delivery-cost fields onto the GrdSettings message, naming each destination member
 * with its same-named source. The map takes effect only once this profile is added to the mapper
 * configuration.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.DTO.BookKeeping.Grd;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Grd;

internal class UxGrdSettingsToProtoMappingProfile : Profile
{
    public UxGrdSettingsToProtoMappingProfile()
    {
        // Destination members left unlisted here are still matched by AutoMapper's same-name
        // convention.
        CreateMap<UxGrdSettings, GrdSettings>()
            .ForMember(dst => dst.CurrencyId, m => m.MapFrom(src => src.CurrencyId))
            .ForMember(dst => dst.DeliveryCost, m => m.MapFrom(src => src.DeliveryCost))
            .ForMember(dst => dst.DeliveryCostAllocationType, m => m.MapFrom(src => src.DeliveryCostAllocationType))
            .ForMember(dst => dst.DeliveryVatRate, m => m.MapFrom(src => src.DeliveryVatRate))
            .ForMember(dst => dst.DeliveryVatType, m => m.MapFrom(src => src.DeliveryVatType))
            .ForMember(dst => dst.ExchangeRate, m => m.MapFrom(src => src.ExchangeRate))
            .ForMember(dst => dst.VatRate, m => m.MapFrom(src => src.VatRate))
            .ForMember(dst => dst.VatType, m => m.MapFrom(src => src.VatType));
    }
}
