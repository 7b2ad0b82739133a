/*
 * Defines how a protobuf AvailableRentBy entry becomes a UxAvailableRentBy DTO, copying its
 * identifiers and rate name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
    public class AvailableRentByProfile : Profile
    {
        public AvailableRentByProfile()
        {
            CreateMap<BRIRAREN.Libs.Protos.Accounts.AvailableRentBy, PeltaZa.BL.DTO.BookKeeping.Rent.UxAvailableRentBy>()
                .ForMember(d => d.Id, m => m.MapFrom(s => s.Id))
                .ForMember(d => d.DetailId, m => m.MapFrom(s => s.DetailId))
                .ForMember(d => d.RateName, m => m.MapFrom(s => s.RateName))
                .ForMember(d => d.RentalKitInfos, m => m.MapFrom(s => s.RentalKitInfos));
        }
    }
}
