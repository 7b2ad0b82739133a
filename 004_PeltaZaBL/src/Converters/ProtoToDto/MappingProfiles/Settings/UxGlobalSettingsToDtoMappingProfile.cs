/*
 * Maps the GlobalSettings protobuf message to the UxGlobalSettings DTO, carrying language,
 * settings version, rental permission for unverified accounts and the employee group id across by
 * name.
 */
using PeltaZa.BL.DTO.Settings;
using AutoMapper;
using BRIRAREN.Libs.Protos.Api;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Settings
{
    public class UxGlobalSettingsToDtoMappingProfile: Profile
    {
        public UxGlobalSettingsToDtoMappingProfile()
        {
            // Any UxGlobalSettings member not listed here is still filled by AutoMapper's
            // same-name convention.
            CreateMap<GlobalSettings, UxGlobalSettings>()
                .ForMember(x => x.DefaultLanguage, m => m.MapFrom(y => y.DefaultLanguage))
                .ForMember(x => x.SettingsVersion, m => m.MapFrom(y => y.SettingsVersion))
                .ForMember(x => x.SupportedLanguages, m => m.MapFrom(y => y.SupportedLanguages))
                .ForMember(x => x.AllowRentForUnverifiedAccount, m => m.MapFrom(y => y.AllowRentForUnverifiedAccount))
                .ForMember(x => x.EmployeeGroupId, m => m.MapFrom(y => y.EmployeeGroupId))
                ;
        }
    }
}
