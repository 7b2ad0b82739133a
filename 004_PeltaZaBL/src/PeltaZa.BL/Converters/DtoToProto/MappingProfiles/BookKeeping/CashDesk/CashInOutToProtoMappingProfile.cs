/*
 * Registers an AutoMapper map from UxCashInOutRequest to CashInOutRequest. It takes effect only
 * once this profile is added to the mapper configuration. Members not named here still map by
 * AutoMapper's same-name convention.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk
{
  public class CashInOutToProtoMappingProfile: Profile
  {
    public CashInOutToProtoMappingProfile()
    {
      CreateMap<UxCashInOutRequest, CashInOutRequest>()
        .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
        .ForMember(d => d.CashDeskShiftId, m => m.MapFrom(s => s.CashDeskShiftId))
        .ForMember(d => d.Amount, m => m.MapFrom(s => s.Amount))
        .ForMember(d => d.AdvancedSettings, m => m.MapFrom(s => s.AdvancedSettings))
        .ForMember(d => d.ExternalId, m => m.PreCondition(s => !String.IsNullOrEmpty(s.ExternalId)))
        ;
    }
  }
}
