/*
 * Registers the map from UxCashDeskReceiptAdvancedSettings to CashDeskReceiptAdvancedSettings,
 * copying OverrideUserId explicitly. Any other same-named members map by AutoMapper convention
 * once the profile is loaded.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk.RegisterCashDeskReceiptRequest
{
  public class CashDeskReceiptAdvancedSettingsProfile : Profile
  {
    public CashDeskReceiptAdvancedSettingsProfile()
    {
      CreateMap<UxCashDeskReceiptAdvancedSettings, CashDeskReceiptAdvancedSettings>()
        .ForMember(d => d.OverrideUserId, m => m.MapFrom(s => s.OverrideUserId))
        ;
    }
  }
  
}
