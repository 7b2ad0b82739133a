/*
 * Maps a goods-receipt document DTO onto the GoodsReceiptDocument message, pairing each listed
 * destination member with its same-named source. Nested members are resolved through other type
 * maps, so those maps must be registered in the same mapper configuration.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.DTO.BookKeeping.Grd;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Grd;

internal class UxGrdToProtoMappingProfile : Profile
{
    public UxGrdToProtoMappingProfile()
    {
        // If a member's source and destination types differ and no map or conversion exists for
        // them, mapping that member fails at run time.
        CreateMap<UxGoodsReceiptDocument, GoodsReceiptDocument>()
            .ForMember(dst => dst.DeliveryDate, m => m.MapFrom(src => src.DeliveryDate))
            .ForMember(dst => dst.DeliveryNoteNumber, m => m.MapFrom(src => src.DeliveryNoteNumber))
            .ForMember(dst => dst.DocumentDate, m => m.MapFrom(src => src.DocumentDate))
            .ForMember(dst => dst.ExternalDocumentNumber, m => m.MapFrom(src => src.ExternalDocumentNumber))
            .ForMember(dst => dst.GoodsReceiptDocumentId, m => m.MapFrom(src => src.GoodsReceiptDocumentId))
            .ForMember(dst => dst.GrdEntries, m => m.MapFrom(src => src.GrdEntries))
            .ForMember(dst => dst.GrdSettings, m => m.MapFrom(src => src.GrdSettings))
            .ForMember(dst => dst.Notes, m => m.MapFrom(src => src.Notes))
            .ForMember(dst => dst.SourceWarehouseId, m => m.MapFrom(src => src.SourceWarehouseId))
            .ForMember(dst => dst.SupplierId, m => m.MapFrom(src => src.SupplierId))
            .ForMember(dst => dst.TransactionDate, m => m.MapFrom(src => src.TransactionDate))
            .ForMember(dst => dst.TransactionType, m => m.MapFrom(src => src.TransactionType))
            .ForMember(dst => dst.WarehouseId, m => m.MapFrom(src => src.WarehouseId));
    }
}
