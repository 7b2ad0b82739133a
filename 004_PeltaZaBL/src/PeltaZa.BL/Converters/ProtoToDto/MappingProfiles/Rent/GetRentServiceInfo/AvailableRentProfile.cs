/*
 * Maps the protobuf AvailableRent container to UxAvailableRent by copying its rate-based and
 * subscription-based lists, whose elements AutoMapper converts with whatever maps are registered
 * for their types.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
    public class AvailableRentProfile : Profile
    {
        public AvailableRentProfile()
        {
            CreateMap<BRIRAREN.Libs.Protos.Accounts.AvailableRent, PeltaZa.BL.DTO.BookKeeping.Rent.UxAvailableRent>()
            .ForMember(d => d.AvailableRentByRates, m => m.MapFrom(s => s.AvailableRentByRates))
            .ForMember(d => d.AvailableRentBySubscriptions, m => m.MapFrom(s => s.AvailableRentBySubscriptions));
        }
    }
}
