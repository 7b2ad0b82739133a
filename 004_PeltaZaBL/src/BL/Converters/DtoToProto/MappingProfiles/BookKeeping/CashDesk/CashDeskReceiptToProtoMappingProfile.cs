/*
 * Defines how an AutoMapper configuration turns a UxCashDeskReceipt DTO into the protobuf
 * CashDeskReceipt message. Scalar ids are copied one to one. Payment info, cart items and advanced
 * settings are nested values, and AutoMapper converts them through whatever type maps that
 * configuration holds for their types.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk;

/// <summary>
/// Mapper profile for mapping <see cref="UxCashDeskReceipt"/> to <see cref="BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceipt"/>
/// </summary>
public class CashDeskReceiptToProtoMappingProfile : Profile
{
    /// <summary>
    /// Initialize mapper profile
    /// </summary>
    public CashDeskReceiptToProtoMappingProfile()
    {
        // ExternalId and ExternalStatus are ignored, so mapping leaves them as the new message has
        // them. Ignoring them also keeps configuration validation from reporting them as unmapped.
        // Removing either Ignore would make AutoMapper try to fill that member from the source.
        CreateMap<UxCashDeskReceipt, BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceipt>()
            .ForMember(d => d.CashDeskReceiptId, m => m.MapFrom(s => s.CashDeskReceiptId))
            .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
            .ForMember(d => d.CashDeskShiftId, m => m.MapFrom(s => s.CashDeskShiftId))
            .ForMember(d => d.AccountId, m => m.MapFrom(s => s.AccountId))
            .ForMember(d => d.ReceiptPaymentInfo, m => m.MapFrom(s => s.ReceiptPaymentInfo))
            .ForMember(d => d.CartItems, m => m.MapFrom(s => s.CartItems))
            .ForMember(d => d.AdvancedSettings, m => m.MapFrom(s => s.AdvancedSettings))
            .ForMember(d => d.CashDeskTransactionId, m => m.MapFrom(s => s.CashDeskTransactionId))
            .ForMember(d => d.ExternalId, m => m.Ignore())
            .ForMember(d => d.ExternalStatus, m => m.Ignore());
    }
}
