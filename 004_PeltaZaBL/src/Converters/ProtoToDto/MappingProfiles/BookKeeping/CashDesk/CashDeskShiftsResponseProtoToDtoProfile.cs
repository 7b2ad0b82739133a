/*
 * Converts cash-desk shift messages into their Ux DTO counterparts through four AutoMapper maps
 * that feed into one another. The list response's date groups map through the group map, which
 * maps each contained shift through the shift map. The single-shift response reuses that same
 * shift map. Every listed destination member is bound explicitly to the source member of the same
 * name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.CashDesk;

/// <summary>
/// Picked up by AutoMapper when the configuration scans for Profile subclasses; the maps exist only
/// after this constructor runs.
/// </summary>
public class CashDeskShiftsResponseProtoToDtoProfile: Profile
{
    public CashDeskShiftsResponseProtoToDtoProfile()
    {
        // Shared by both the date-group collection and the single-shift response, so any change
        // here alters both outputs.
        CreateMap<CashDeskShift, UxCashDeskShift>()
            .ForMember(d => d.CashDeskShiftId, m => m.MapFrom(s => s.CashDeskShiftId))
            .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
            .ForMember(d => d.CashDeskName, m => m.MapFrom(s => s.CashDeskName))
            .ForMember(d => d.UserName, m => m.MapFrom(s => s.UserName))
            .ForMember(d => d.CashDeskShiftReport, m => m.MapFrom(s => s.CashDeskShiftReport))
            .ForMember(d => d.CashBalance, m => m.MapFrom(s => s.CashBalance))
            .ForMember(d => d.CardBalance, m => m.MapFrom(s => s.CardBalance))
            .ForMember(d => d.TotalBalance, m => m.MapFrom(s => s.TotalBalance))
            .ForMember(d => d.CheckboxBalance, m => m.MapFrom(s => s.CheckboxBalance))
            .ForMember(d => d.IsClosed, m => m.MapFrom(s => s.IsClosed))
            .ForMember(d => d.OpenTime, m => m.MapFrom(s => s.OpenTime))
            .ForMember(d => d.CloseTime, m => m.MapFrom(s => s.CloseTime))
            .ForMember(d => d.CloseUserName, m => m.MapFrom(s => s.CloseUserName));

        // AutoMapper maps the CashDeskShifts collection element by element with the shift map
        // above.
        CreateMap<CashDeskShiftDateGroup, UxCashDeskShiftDateGroup>()
            .ForMember(d => d.OpenTime, m => m.MapFrom(s => s.OpenTime))
            .ForMember(d => d.CashDeskShifts, m => m.MapFrom(s => s.CashDeskShifts));

        // Pagination, Warnings and Errors need maps for their own types registered in the same
        // configuration.
        CreateMap<CashDeskShiftsResponse, UxCashDeskShiftsResponse>()
            .ForMember(d => d.DateGroups, m => m.MapFrom(s => s.DateGroups))
            .ForMember(d => d.Pagination, m => m.MapFrom(s => s.Pagination))
            .ForMember(d => d.Warnings, m => m.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors, m => m.MapFrom(s => s.Errors));

        CreateMap<CashDeskShiftResponse, UxCashDeskShiftResponse>()
            .ForMember(d => d.CashDeskShift, m => m.MapFrom(s => s.CashDeskShift))
            .ForMember(d => d.Warnings, m => m.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors, m => m.MapFrom(s => s.Errors));
    }
}
