/*
 * Maps the protobuf company message onto the UX company DTO through AutoMapper, copying identity,
 * shop, tax, checkbox, senior-cashier and bank-terminal fields between members of the same name.
 * Every member except Name gets an explicit source, and only Name is guarded by a condition.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Companies;

using LbCompany=BRIRAREN.Libs.Protos.BookKeeping.Company;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.Companies
{
    public class UxCompanyToDtoMappingProfile : Profile
    {
        public UxCompanyToDtoMappingProfile()
        {
            CreateMap<LbCompany, UxCompany>()
                .ForMember(x => x.CompanyId, m => m.MapFrom(y => y.CompanyId))
                .ForMember(x => x.Name, m => m.PreCondition(y=>!string.IsNullOrEmpty(y.Name)))
                .ForMember(x => x.RegistrationId, m => m.MapFrom(y => y.RegistrationId))
                .ForMember(x => x.ShopName, m => m.MapFrom(y => y.ShopName))
                .ForMember(x => x.ShopAddress, m => m.MapFrom(y => y.ShopAddress))
                .ForMember(x => x.TaxId, m => m.MapFrom(y => y.TaxId))
                .ForMember(x => x.CheckBoxGoodCode, m => m.MapFrom(y => y.CheckBoxGoodCode))
                .ForMember(x => x.CheckBoxGoodName, m => m.MapFrom(y => y.CheckBoxGoodName))
                .ForMember(x => x.IsCheckboxEnabled, m => m.MapFrom(y => y.IsCheckboxEnabled))
                .ForMember(x => x.SeniorCashierId, m => m.MapFrom(y => y.SeniorCashierId))
                .ForMember(x => x.SeniorCashierPin, m => m.MapFrom(y => y.SeniorCashierPin))
                .ForMember(x => x.PosBankImplementation, m => m.MapFrom(y => y.PosBankImplementation))
                .ForMember(x => x.PrivatBankMerchantId, m => m.MapFrom(y => y.PrivatBankMerchantId))
                .ForMember(x => x.ABankMerchantId, m => m.MapFrom(y => y.ABankMerchantId))
                ;
        }
    }
}
