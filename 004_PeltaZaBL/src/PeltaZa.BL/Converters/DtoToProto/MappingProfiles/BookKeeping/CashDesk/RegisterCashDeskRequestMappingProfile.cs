/*
 * Registers the map from UxRegisterCashDeskRequest to RegisterCashDeskRequest. All other members
 * follow AutoMapper's same-name convention.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk
{
  public class RegisterCashDeskRequestMappingProfile : Profile
  {
    public RegisterCashDeskRequestMappingProfile()
    {
      CreateMap<UxRegisterCashDeskRequest, RegisterCashDeskRequest>()
        .ForMember(d => d.DeviceKey, m => m.PreCondition(s => !String.IsNullOrEmpty(s.DeviceKey)))
        .ForMember(d => d.Name, m => m.PreCondition(s => !String.IsNullOrEmpty(s.Name)))
        ;
    }
  }
}
