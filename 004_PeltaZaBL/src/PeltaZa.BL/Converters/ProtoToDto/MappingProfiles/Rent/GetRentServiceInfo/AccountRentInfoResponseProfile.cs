/*
 * Registers with AutoMapper how an AccountRentInfoResponse message becomes a
 * UxAccountRentInfoResponse DTO, copying its service info, warnings and errors.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
	public class AccountRentInfoResponseProfile : Profile
	{
		public AccountRentInfoResponseProfile()
		{
			// The nested service info converts only if a map for its type is in the configuration.
			CreateMap<AccountRentInfoResponse, UxAccountRentInfoResponse>()
				.ForMember(d => d.AccountRentServiceInfo, m => m.MapFrom(s => s.AccountRentServiceInfo))
				.ForMember(d => d.Warnings, m => m.MapFrom(s => s.Warnings))
				.ForMember(d => d.Errors, m => m.MapFrom(s => s.Errors))
				;
		} // end of Ctr
	} // end of Account Rent Service Info Profile
}
