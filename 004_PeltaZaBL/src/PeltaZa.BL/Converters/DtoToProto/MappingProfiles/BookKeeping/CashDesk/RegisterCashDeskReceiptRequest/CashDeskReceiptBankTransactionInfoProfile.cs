/*
 * Registers the map from UxCashDeskReceiptBankTransactionInfo to
 * CashDeskReceiptBankTransactionInfo. Its two text members are optional, while TransactionTime is
 * always copied.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk.RegisterCashDeskReceiptRequest
{
  public class CashDeskReceiptBankTransactionInfoProfile : Profile
  {
    public CashDeskReceiptBankTransactionInfoProfile()
    {
      CreateMap<UxCashDeskReceiptBankTransactionInfo, CashDeskReceiptBankTransactionInfo>()
        .ForMember(d => d.TransactionId, m => m.PreCondition(s => !String.IsNullOrEmpty(s.TransactionId)))
        .ForMember(d => d.TransactionTime, m => m.MapFrom(s => s.TransactionTime))
        .ForMember(d => d.Message, m => m.PreCondition(s => !String.IsNullOrEmpty(s.Message)))
        ;
    }
  }
}
