/*
 * Maps a protobuf PreparedReceipt onto UxPreparedReceipt, skipping string members that arrive
 * empty.
 */
namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.CashDesk
{
    using AutoMapper;

    using PeltaZa.BL.DTO.BookKeeping.CashDesk;

    using BRIRAREN.Libs.Protos.BookKeeping;

    public class UxCashDeskShiftActionResponseMappingProfile : Profile
    {
        public UxCashDeskShiftActionResponseMappingProfile()
        {
            CreateMap<PreparedReceipt, UxPreparedReceipt>()
                .ForMember(d => d.Base64Data, m => m.PreCondition(s => !string.IsNullOrEmpty(s.Base64Data)))
                .ForMember(d => d.ContentLength, m => m.MapFrom(s => s.ContentLength))
                .ForMember(d => d.ContentType, m => m.PreCondition(s => !string.IsNullOrEmpty(s.ContentType)))
                .ForMember(d => d.ReceiptId, m => m.PreCondition(s => !string.IsNullOrEmpty(s.ReceiptId)));
        }
    }
}
