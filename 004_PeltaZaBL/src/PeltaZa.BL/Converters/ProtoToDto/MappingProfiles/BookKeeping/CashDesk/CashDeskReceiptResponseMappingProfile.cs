/*
 * Maps the protobuf cash-desk receipt response onto its UX DTO through AutoMapper, copying only
 * the receipt id.
 */
using AutoMapper;

using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.CashDesk
{
    public class CashDeskReceiptResponseMappingProfile : Profile
    {
        public CashDeskReceiptResponseMappingProfile()
        {
            CreateMap<BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptResponse, UxCashDeskReceiptResponse>()
                .ForMember(d => d.CashDeskReceiptId, m => m.MapFrom(s => s.CashDeskReceiptId))
                .ForMember(d => d.Warnings, m => m.Ignore())
                .ForMember(d => d.Errors, m => m.Ignore());
        }
    }
}
