/*
 * Tells AutoMapper how to turn an AccountRentServiceInfo message into a UxAccountRentServiceInfo,
 * member by member.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
	public class AccountRentServiceInfoProfile : Profile
	{
		public AccountRentServiceInfoProfile()
		{
			// A member whose types differ on the two sides, such as IssuedRentalIKitInfos if its
			// items are messages, needs its own map in the configuration.
			CreateMap<AccountRentServiceInfo, UxAccountRentServiceInfo>()
				.ForMember(d => d.AccountId, m => m.MapFrom(s => s.AccountId))
				.ForMember(d => d.AvailableRent, m => m.MapFrom(s => s.AvailableRent))
				.ForMember(d => d.IssuedRentalIKitInfos, m => m.MapFrom(s => s.IssuedRentalIKitInfos))
				;	
		} // end of Ctr
	} // end of Account Rent Service Info Profile
}
