/*
 * Registers an AutoMapper conversion from the UxCompany DTO to the Company type, naming each
 * member's same-named source explicitly. String members are guarded by a not-null-or-empty
 * precondition. The ids, IsCheckboxEnabled and PosBankImplementation have no precondition and are
 * always assigned.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

public class UxCompanyToProtoMappingProfile : Profile
{
    public UxCompanyToProtoMappingProfile()
    {
        // When a precondition below is false, AutoMapper skips that member entirely, so a null or
        // empty source string never overwrites the destination. A freshly created Company keeps
        // its default for that member, and an existing instance mapped onto keeps its old value.
        _ = CreateMap<UxCompany, Company>()
            .ForMember(d => d.CompanyId, m => m.MapFrom(s => s.CompanyId))
            .ForMember(d => d.Name, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.Name));
                m.MapFrom(s => s.Name);
            })
            .ForMember(d => d.RegistrationId, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.RegistrationId));
                m.MapFrom(s => s.RegistrationId);
            })
            .ForMember(d => d.ShopName, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.ShopName));
                m.MapFrom(s => s.ShopName);
            })
            .ForMember(d => d.ShopAddress, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.ShopAddress));
                m.MapFrom(s => s.ShopAddress);
            })
            .ForMember(d => d.TaxId, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.TaxId));
                m.MapFrom(s => s.TaxId);
            })
            .ForMember(d => d.CheckBoxGoodCode, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.CheckBoxGoodCode));
                m.MapFrom(s => s.CheckBoxGoodCode);
            })
            .ForMember(d => d.CheckBoxGoodName, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.CheckBoxGoodName));
                m.MapFrom(s => s.CheckBoxGoodName);
            })
            .ForMember(d => d.IsCheckboxEnabled, m => m.MapFrom(s => s.IsCheckboxEnabled))
            .ForMember(d => d.SeniorCashierId, m => m.MapFrom(s => s.SeniorCashierId))
            .ForMember(d => d.SeniorCashierPin, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.SeniorCashierPin));
                m.MapFrom(s => s.SeniorCashierPin);
            })
            .ForMember(d => d.PosBankImplementation, m => m.MapFrom(s => s.PosBankImplementation))
            .ForMember(d => d.PrivatBankMerchantId, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.PrivatBankMerchantId));
                m.MapFrom(s => s.PrivatBankMerchantId);
            })
            .ForMember(d => d.ABankMerchantId, m => {
                m.PreCondition(s => !string.IsNullOrEmpty(s.ABankMerchantId));
                m.MapFrom(s => s.ABankMerchantId);
            });
    }
}
