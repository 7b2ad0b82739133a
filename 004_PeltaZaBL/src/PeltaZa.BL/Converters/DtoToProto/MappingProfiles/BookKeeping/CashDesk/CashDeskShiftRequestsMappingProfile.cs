/*
 * Registers AutoMapper maps from the DTO requests for opening and closing a cash desk shift to
 * their BookKeeping message types.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk
{
    public class CashDeskShiftRequestsMappingProfile : Profile
    {
        public CashDeskShiftRequestsMappingProfile()
        {
            CreateMap<UxOpenCashDeskShiftRequest, OpenCashDeskShiftRequest>()
                .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
                .ForMember(d => d.CashDeskShiftId, m => m.MapFrom(s => s.CashDeskShiftId))
                .ForMember(d => d.CahierPin, m => m.MapFrom(s => s.CashierPin));

            CreateMap<UxCloseCashDeskShiftRequest, CloseCashDeskShiftRequest>()
                .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
                .ForMember(d => d.CashDeskShiftId, m => m.MapFrom(s => s.CashDeskShiftId));
        }
    }
}
