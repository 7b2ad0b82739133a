/*
 * Maps checkbox settings protobuf messages to business-layer DTOs, both the response envelope with
 * its warnings and errors and the settings block it carries.
 */
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Settings;
using AutoMapper;
using BRIRAREN.Libs.Protos.Api;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Settings;

public class CheckboxSettingsToDtoMappingProfile: Profile
{
    public CheckboxSettingsToDtoMappingProfile()
    {
        // Converting the nested CheckboxSettings value relies on a map for its type being
        // registered, such as the one declared below.
        CreateMap<CheckboxSettingsResponse, UxCheckboxSettingsResponse>()
            .ForMember(d => d.CheckboxSettings, m => m.MapFrom(s => s.CheckboxSettings))
            .ForMember(d => d.Warnings, m => m.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors, m => m.MapFrom(s => s.Errors));

        // Copies the timing, attempt-count, logging and key values one-to-one into the DTO.
        CreateMap<CheckboxSettings, UxCheckboxSettings>()
            .ForMember(d => d.WaitCahDeskIsOpenedStatus, m => m.MapFrom(s => s.WaitCahDeskIsOpenedStatus))
            .ForMember(d => d.AccessTokenExpirationTime, m => m.MapFrom(s => s.AccessTokenExpirationTime))
            .ForMember(d => d.NumberOfAttempts, m => m.MapFrom(s => s.NumberOfAttempts))
            .ForMember(d => d.AttemptsTimeOut, m => m.MapFrom(s => s.AttemptsTimeOut))
            .ForMember(d => d.EnableExtendedLogging, m => m.MapFrom(s => s.EnableExtendedLogging))
            .ForMember(d => d.ApiKey, m => m.MapFrom(s => s.ApiKey));
    }
}
