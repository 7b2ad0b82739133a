/*
 * Registers the map from UxCashDeskReceiptPaymentInfo to CashDeskReceiptPaymentInfo, covering
 * payment type, amount, an optional description and nested bank transaction details.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk.RegisterCashDeskReceiptRequest
{
  public class CashDeskReceiptPaymentInfoProfile : Profile
  {
    public CashDeskReceiptPaymentInfoProfile()
    {
      CreateMap<UxCashDeskReceiptPaymentInfo, CashDeskReceiptPaymentInfo>()
        .ForMember(d => d.PaymentType, m => m.MapFrom(s => s.PaymentType))
        .ForMember(d => d.BankTransactionInfo, m => m.MapFrom(s => s.BankTransactionInfo))
        .ForMember(d => d.Description, m => m.PreCondition(s => !String.IsNullOrEmpty(s.Description)))
        .ForMember(d => d.Amount, m => m.MapFrom(s => s.Amount))
        ;
    }
  }
}
