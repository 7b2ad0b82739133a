/*
 * AutoMapper map copying checkbox settings from the DTO onto the API settings message, field by
 * field.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Settings;
using BRIRAREN.Libs.Protos.Api;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Settings;

public class CheckboxSettingsToProtoMappingProfile : Profile
{
    public CheckboxSettingsToProtoMappingProfile()
    {
	    CreateMap<UxCheckboxSettings, CheckboxSettings>()
		    .ForMember(d => d.WaitCahDeskIsOpenedStatus, m => m.MapFrom(s => s.WaitCahDeskIsOpenedStatus))
		    .ForMember(d => d.AccessTokenExpirationTime, m => m.MapFrom(s => s.AccessTokenExpirationTime))
		    .ForMember(d => d.NumberOfAttempts, m => m.MapFrom(s => s.NumberOfAttempts))
		    .ForMember(d => d.AttemptsTimeOut, m => m.MapFrom(s => s.AttemptsTimeOut))
		    .ForMember(d => d.EnableExtendedLogging, m => m.MapFrom(s => s.EnableExtendedLogging))
		    .ForMember(d => d.ApiKey, m =>
		    {
			    // ApiKey has no MapFrom, so it is filled from the same-named source member by
			    // convention, and a null or empty key leaves the destination field at its default.
			    m.PreCondition(s => !string.IsNullOrEmpty(s.ApiKey));
		    });
    }
}
