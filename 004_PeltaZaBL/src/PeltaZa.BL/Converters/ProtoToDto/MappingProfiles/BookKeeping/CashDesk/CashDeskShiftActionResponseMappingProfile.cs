/*
 * Registers AutoMapper maps that turn protobuf cash-desk shift action responses into UX DTOs. The
 * response map relies on the terminal-settings map declared first to convert its nested settings.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.BookKeeping;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.CashDesk;

public class CashDeskShiftActionResponseMappingProfile : Profile
{
    public CashDeskShiftActionResponseMappingProfile()
    {
        // The enum cast converts by underlying numeric value, so both enums' members must share
        // numbering.
        CreateMap<PosTerminalSettings, UxPosTerminalSettings>()
            .ForMember(x => x.PosBankImplementation, m => m.MapFrom(y => (EnumPosBankImplementation)y.PosBankImplementation))
            .ForMember(x => x.MerchantId, m => m.MapFrom(y => y.MerchantId));
        
        // Warnings, Errors and PreparedReceipt rely on AutoMapper finding maps for their element
        // types.
        CreateMap<CashDeskShiftActionResponse, UxCashDeskShiftActionResponse>()
            .ForMember(x => x.ActionId, m => m.MapFrom(y => y.ActionId))
            .ForMember(x => x.ActionType, m => m.MapFrom(y => (EnumCashDeskShiftActionType)y.ActionType))
            .ForMember(x => x.ActionStatus, m => m.MapFrom(y => (EnumCashDeskShiftActionStatusType)y.ActionStatus))
            .ForMember(x => x.PreparedReceipt, m => m.MapFrom(y => y.PreparedReceipt))
            .ForMember(x => x.ExternalId, m =>
            {
                // With no MapFrom, ExternalId maps by name, but is skipped when null or empty,
                // leaving the destination's default.
                m.PreCondition(y => !string.IsNullOrEmpty(y.ExternalId));
            })
            .ForMember(x => x.PosTerminalSettings, m => m.MapFrom(y => y.PosTerminalSettings))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
    }
}
