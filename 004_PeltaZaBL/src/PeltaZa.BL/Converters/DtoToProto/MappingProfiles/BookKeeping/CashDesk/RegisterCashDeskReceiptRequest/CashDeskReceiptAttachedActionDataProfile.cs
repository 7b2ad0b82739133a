/*
 * Registers the map from UxCashDeskReceiptAttachedActionData to CashDeskReceiptAttachedActionData,
 * carrying over an optional identifier and the employee id.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk.RegisterCashDeskReceiptRequest
{
  public class CashDeskReceiptAttachedActionDataProfile : Profile
  {
    public CashDeskReceiptAttachedActionDataProfile()
    {
      CreateMap<UxCashDeskReceiptAttachedActionData, CashDeskReceiptAttachedActionData>()
        .ForMember(d => d.Identifier, m => m.PreCondition(s => !String.IsNullOrEmpty(s.Identifier)))
        .ForMember(d => d.EmployeeId, m => m.MapFrom(s => s.EmployeeId))
        ;
    }
  }
}
