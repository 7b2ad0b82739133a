/*
 * Converts a protobuf cash-desk list response into the UxCashDesksResponse DTO through two maps
 * that work together. The outer map copies the CashDesks collection, and AutoMapper converts each
 * element with the CashDesk-to-UxCashDesk map registered in the same profile.
 */
namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.CashDesk
{
    using AutoMapper;

    using PeltaZa.BL.DTO.BookKeeping.CashDesk;
    using PeltaZa.BL.DTO.Common;

    using BRIRAREN.Libs.Protos.BookKeeping;

    public class CashDesksResponseMappingProfile : Profile
    {
        public CashDesksResponseMappingProfile()
        {
            CreateMap<CashDesksResponse, UxCashDesksResponse>()
                .ForMember(d => d.CashDesks, m => m.MapFrom(s => s.CashDesks))
                .ForMember(d => d.Warnings, m => m.Ignore())
                .ForMember(d => d.Errors, m => m.Ignore());

            // The CashDesks member above relies on this element map, and without it the collection
            // items could not be converted at runtime.
            CreateMap<CashDesk, UxCashDesk>()
                .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
                .ForMember(d => d.Name, m => m.MapFrom(s => s.Name))
                .ForMember(d => d.DeviceKey, m => m.MapFrom(s => s.DeviceKey))
                .ForMember(d => d.CompanyId, m => m.MapFrom(s => s.CompanyId))
                .ForMember(d => d.CompanyName, m => m.MapFrom(s => s.CompanyName))
                .ForMember(d => d.PaymentProvider, m => m.MapFrom(s => s.PaymentProvider))
                .ForMember(d => d.IsAllowed, m => m.MapFrom(s => s.IsAllowed))
                .ForMember(d => d.IsArchived, m => m.MapFrom(s => s.IsArchived))
                .ForMember(d => d.LicenseKey, m => m.MapFrom(s => s.LicenseKey));
        }
    }
}
