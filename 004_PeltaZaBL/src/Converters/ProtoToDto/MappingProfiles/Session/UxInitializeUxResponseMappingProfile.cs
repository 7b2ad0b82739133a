/*
 * Tells AutoMapper how to turn an InitializeUxResponse message into the UxInitializeUxResponse
 * DTO, carrying user groups, branches, both settings blocks, checkbox values, warnings and errors
 * across by matching name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.DTO.Settings;
using PeltaZa.BL.DTO.Users;
using BRIRAREN.Libs.Protos.Api;
using BRIRAREN.Libs.Protos.Users;
using PeltaZa.BL.DTO.Branches;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Session
{
    public class UxInitializeUxResponseMappingProfile:Profile
    {
        public UxInitializeUxResponseMappingProfile()
        {
            // Nested objects and collections here are converted through maps for their own types
            // held in the same configuration; if one is absent, AutoMapper throws when mapping.
            CreateMap<InitializeUxResponse, UxInitializeUxResponse>()
                .ForMember(x => x.UserGroups, m => m.MapFrom(y => y.UserGroups))
                .ForMember(x => x.Branches, m => m.MapFrom(y => y.Branches))
                .ForMember(x => x.GlobalSettings, m => m.MapFrom(y => y.GlobalSettings))
                .ForMember(x => x.UserSettings, m => m.MapFrom(y => y.UserSettings))
                .ForMember(x => x.CheckboxNumberOfAttempts, m => m.MapFrom(y => y.CheckboxNumberOfAttempts))
                .ForMember(x => x.IsCheckboxEnabled, m => m.MapFrom(y => y.IsCheckboxEnabled))
                .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
                .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
        }
    }
}
