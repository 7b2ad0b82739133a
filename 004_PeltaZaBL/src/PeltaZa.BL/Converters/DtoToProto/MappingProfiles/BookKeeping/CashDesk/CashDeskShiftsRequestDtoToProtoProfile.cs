/*
 * Registers one AutoMapper map that turns the DTO query for a cash desk's shifts, with its
 * closed-shift flag, date range and paging, into the BookKeeping request message.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.Protos.BookKeeping;


namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk
{
    public class CashDeskShiftsRequestDtoToProtoProfile : Profile
    {
        public CashDeskShiftsRequestDtoToProtoProfile()
        {
            CreateMap<UxGetCashDeskShiftsRequest, GetCashDeskShiftsRequest>()
                .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
                .ForMember(d => d.IncludeClosed, m => m.MapFrom(s => s.IncludeClosed))
                .ForMember(d => d.From, m => m.MapFrom(s => s.From))
                .ForMember(d => d.To, m => m.MapFrom(s => s.To))
                .ForMember(d => d.PageRequest, m => m.MapFrom(s => s.PageRequest));
        }
    }
}
