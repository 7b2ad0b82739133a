/*
 * Registers the map from UxCashDeskReceiptCartItem to CashDeskReceiptCartItem. It copies the rate,
 * quantity, price and transaction type of one receipt line.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk.RegisterCashDeskReceiptRequest
{
  public class CashDeskReceiptCartItemProfile : Profile
  {
    public CashDeskReceiptCartItemProfile()
    {
      CreateMap<UxCashDeskReceiptCartItem, CashDeskReceiptCartItem>()
        .ForMember(d => d.RateId, m => m.MapFrom(s => s.RateId))
        .ForMember(d => d.Quantity, m => m.MapFrom(s => s.Quantity))
        .ForMember(d => d.Price, m => m.MapFrom(s => s.Price))
        .ForMember(d => d.TransactionType, m => m.MapFrom(s => s.TransactionType))
        .ForMember(d => d.AttachedActionData, m => m.MapFrom(s => s.AttachedActionData))
        ;
    }
  }
}
