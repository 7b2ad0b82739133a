/*
 * Maps the cash desk receipt registration envelope onto its protobuf request, setting only the
 * nested receipt. Converting that receipt needs its own map for its type.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk.RegisterCashDeskReceiptRequest
{
    public class RegisterCashDeskReceiptRequestProfile : Profile
    {
        /// <summary>
        /// The target type is fully qualified because this namespace ends in
        /// RegisterCashDeskReceiptRequest, so the short name would resolve to the namespace.
        /// </summary>
        public RegisterCashDeskReceiptRequestProfile()
        {
            // Mapeia o Envelope
            CreateMap<UxRegisterCashDeskReceiptRequest, BRIRAREN.Libs.Protos.BookKeeping.RegisterCashDeskReceiptRequest>()
                .ForMember(d => d.CashDeskReceipt, m => m.MapFrom(s => s.CashDeskReceipt));
        }
    }
}
