/*
 * Defines how an AutoMapper configuration turns a UxCashDesk DTO into the protobuf CashDesk
 * message. The constructor runs when the profile is added to a mapper configuration, and from then
 * on each map call copies the eight named members from source to destination.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.CashDesk;

/// <summary>
/// Mapper profile for mapping <see cref="UxCashDesk"/> to <see cref="BRIRAREN.Libs.Protos.BookKeeping.CashDesk"/>
/// </summary>
public class CashDeskMappingProfile : Profile
{
    /// <summary>
    /// Initialize mapper profile
    /// </summary>
    public CashDeskMappingProfile()
    {
        // Each ForMember pairs a destination property with a source property of the same name.
        // Keeping these explicit means a rename on either side breaks the pairing here, where it
        // can be seen.
        CreateMap<UxCashDesk, BRIRAREN.Libs.Protos.BookKeeping.CashDesk>()
            .ForMember(d => d.CashDeskId, m => m.MapFrom(s => s.CashDeskId))
            .ForMember(d => d.Name, m => m.MapFrom(s => s.Name))
            .ForMember(d => d.DeviceKey, m => m.MapFrom(s => s.DeviceKey))
            .ForMember(d => d.CompanyId, m => m.MapFrom(s => s.CompanyId))
            .ForMember(d => d.CompanyName, m => m.MapFrom(s => s.CompanyName))
            .ForMember(d => d.PaymentProvider, m => m.MapFrom(s => s.PaymentProvider))
            .ForMember(d => d.IsAllowed, m => m.MapFrom(s => s.IsAllowed))
            .ForMember(d => d.IsArchived, m => m.MapFrom(s => s.IsArchived));
    }
}
