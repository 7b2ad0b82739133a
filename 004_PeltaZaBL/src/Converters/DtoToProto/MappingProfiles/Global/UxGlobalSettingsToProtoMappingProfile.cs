/*
 * Configures AutoMapper to turn the global settings DTO into the Api proto message, so that
 * missing language values leave empty fields rather than nulls.
 */
using System.Collections.Generic;
using AutoMapper;
using Google.Protobuf.Collections;
using BRIRAREN.Libs.Protos.Api;
using PeltaZa.BL.DTO.Settings;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Global
{
    public class UxGlobalSettingsToProtoMappingProfile : Profile
    {
        public UxGlobalSettingsToProtoMappingProfile()
        {
            CreateMap<UxGlobalSettings, BRIRAREN.Libs.Protos.Api.GlobalSettings>()
                .ForMember(dest => dest.BranchId, opt => opt.MapFrom(src => src.BranchId))
                .ForMember(dest => dest.SettingsVersion, opt => opt.MapFrom(src => src.SettingsVersion))
                .ForMember(dest => dest.DefaultLanguage, opt => opt.PreCondition(src => !string.IsNullOrEmpty(src.DefaultLanguage)))
                .ForMember(dest => dest.SupportedLanguages, opt => opt.MapFrom(src => src.SupportedLanguages ?? new List<string>()))
                .ForMember(dest => dest.AllowRentForUnverifiedAccount, opt => opt.MapFrom(src => src.AllowRentForUnverifiedAccount))
                .ForMember(dest => dest.EmployeeGroupId, opt => opt.MapFrom(src => src.EmployeeGroupId));
        }
    }
}
