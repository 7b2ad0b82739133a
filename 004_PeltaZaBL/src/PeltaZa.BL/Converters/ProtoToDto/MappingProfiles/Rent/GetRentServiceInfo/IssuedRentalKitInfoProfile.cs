/*
 * Registers the conversion from the protobuf IssuedRentalIKitInfo message to
 * UxIssuedRentalKitInfo, copying the account and subscription detail identifiers.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
    public  class IssuedRentalKitInfoProfile : Profile
    {
        public IssuedRentalKitInfoProfile() {
 
            CreateMap<BRIRAREN.Libs.Protos.Accounts.IssuedRentalIKitInfo, PeltaZa.BL.DTO.BookKeeping.Rent.UxIssuedRentalKitInfo>()
            .ForMember(d => d.AccountId, m => m.MapFrom(s => s.AccountId))
            .ForMember(d => d.SubscriptionDetailId, m => m.MapFrom(s => s.SubscriptionDetailId))
            .ForMember(d => d.RentalKitInfo, m => m.MapFrom(s => s.RentalKitInfo));
       }
    }
}
