/*
 * Tells AutoMapper how to copy a cash desk shift DTO into its BookKeeping message counterpart,
 * field by field. Ids, balances, the closed flag and the times are copied straight across, while
 * the four text fields are copied only when they hold text.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk
{
    public class CashDeskShiftDtoToProtoProfile : Profile
    {
        public CashDeskShiftDtoToProtoProfile()
        {
            CreateMap<UxCashDeskShift, CashDeskShift>()
                .ForMember(d => d.CashDeskShiftId, m => m.MapFrom(s => s.CashDeskShiftId))
                .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
                .ForMember(d => d.CashDeskName, m => m.PreCondition(s => !string.IsNullOrEmpty(s.CashDeskName)))
                .ForMember(d => d.UserName, m => m.PreCondition(s => !string.IsNullOrEmpty(s.UserName)))
                .ForMember(d => d.CashDeskShiftReport, m => m.PreCondition(s => !string.IsNullOrEmpty(s.CashDeskShiftReport)))
                .ForMember(d => d.CashBalance, m => m.MapFrom(s => s.CashBalance))
                .ForMember(d => d.CardBalance, m => m.MapFrom(s => s.CardBalance))
                .ForMember(d => d.TotalBalance, m => m.MapFrom(s => s.TotalBalance))
                .ForMember(d => d.CheckboxBalance, m => m.MapFrom(s => s.CheckboxBalance))
                .ForMember(d => d.IsClosed, m => m.MapFrom(s => s.IsClosed))
                .ForMember(d => d.OpenTime, m => m.MapFrom(s => s.OpenTime))
                .ForMember(d => d.CloseTime, m => m.MapFrom(s => s.CloseTime))
                .ForMember(d => d.CloseUserName, m => m.PreCondition(s => !string.IsNullOrEmpty(s.CloseUserName)));
        }
    }
}
