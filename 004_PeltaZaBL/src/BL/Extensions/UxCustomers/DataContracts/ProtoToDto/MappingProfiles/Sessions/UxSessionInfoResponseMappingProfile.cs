/*
 * Tells AutoMapper how to turn a session info response message into the UX session response DTO,
 * copying flags, user data, permissions, group, warnings and errors from same-named members.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using BRIRAREN.Libs.Protos.Sessions;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Session
{
    public class UxSessionInfoResponseMappingProfile : Profile
    {
        public UxSessionInfoResponseMappingProfile()
        {
            CreateMap<SessionInfoResponse, UxSessionInfoResponse>()
                .ForMember(x => x.MustReLogin, m => m.MapFrom(y => y.MustReLogin))
                .ForMember(x => x.MustChangePassword, m => m.MapFrom(y => y.MustChangePassword))
                .ForMember(x => x.SessionId, m => m.PreCondition(y => !string.IsNullOrEmpty(y.SessionId)))
                .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
                .ForMember(x => x.UserType, m => m.MapFrom(y => y.UserType))
                .ForMember(x => x.RequestId, m => m.PreCondition(y => !string.IsNullOrEmpty(y.RequestId)))
                .ForMember(x => x.UserPermissions, m => m.MapFrom(y => y.UserPermissions))
                .ForMember(x => x.GroupId, m => m.MapFrom(y => y.GroupId))
                .ForMember(x => x.UserLabel, m => m.PreCondition(y => !string.IsNullOrEmpty(y.UserLabel)))
                .ForMember(x => x.LanguageCode, m => m.PreCondition(y => !string.IsNullOrEmpty(y.LanguageCode)))
                .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
                .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
        }
    }
}
