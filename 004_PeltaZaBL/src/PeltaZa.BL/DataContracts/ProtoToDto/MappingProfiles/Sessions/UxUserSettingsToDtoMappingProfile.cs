/*
 * Registers the AutoMapper map from a user settings message to its UX DTO, in which only Language
 * is mapped explicitly.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Repository;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Session
{
    public class UxUserSettingsToDtoMappingProfile : Profile
    {
        public UxUserSettingsToDtoMappingProfile()
        {
            CreateMap<UserSettings, UxUserSettings>()
                .ForMember(x => x.Language, m => m.MapFrom(y => y.Language));
        }
    }
}
