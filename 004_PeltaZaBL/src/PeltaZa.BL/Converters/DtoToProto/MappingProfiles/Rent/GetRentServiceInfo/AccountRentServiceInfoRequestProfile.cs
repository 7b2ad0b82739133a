/*
 * Registers AutoMapper maps in both directions between UxAccountRentServiceInfoRequest and
 * AccountRentServiceInfoRequest, relying on name-convention matching with no custom member rules.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Accounts;
using PeltaZa.BL.DTO.BookKeeping.Rent;


namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Rent.GetRentServiceInfo;

public class AccountRentServiceInfoRequestProfile: Profile
{
	public AccountRentServiceInfoRequestProfile() 
	{
		CreateMap<UxAccountRentServiceInfoRequest, AccountRentServiceInfoRequest>();
		CreateMap<AccountRentServiceInfoRequest, UxAccountRentServiceInfoRequest>();
	}
}
