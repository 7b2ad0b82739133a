/*
 * Registers the AutoMapper map from the user-creation DTO to the protobuf CreateUserRequest. Most
 * string members are copied only when the source is neither null nor empty; otherwise the target
 * member keeps its default value. Ids, date of birth and the flag are copied directly. The phone
 * number loses a leading plus, and the document bytes are wrapped in a ByteString.
 */
using AutoMapper;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using PeltaZa.BL.DTO.Users;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Users;

public class UxCreateUserRequestMappingProfile : Profile
{
    public UxCreateUserRequestMappingProfile()
    {
        CreateMap<UxCreateUserRequest, CreateUserRequest>()
            .ForMember(x => x.Username, m =>
            {
                // Skipping null or empty values leaves the protobuf field at its default value,
                // and the same guard recurs for each optional string below.
                m.PreCondition(y => !string.IsNullOrEmpty(y.Username));
                m.MapFrom(y => y.Username ?? string.Empty);
            })
            .ForMember(x => x.FirstName, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.FirstName));
                m.MapFrom(y => y.FirstName ?? string.Empty);
            })
            .ForMember(x => x.LastName, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.LastName));
                m.MapFrom(y => y.LastName ?? string.Empty);
            })
            .ForMember(x => x.DateOfBirth, m => m.MapFrom(y => y.DateOfBirth))
            .ForMember(x => x.Email, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Email));
                m.MapFrom(y => y.Email ?? string.Empty);
            })
            .ForMember(x => x.PhoneNumber, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.PhoneNumber));
                // Only the first leading plus is dropped, so "+380501112233" becomes
                // "380501112233", while a number without a plus passes through unchanged.
                m.MapFrom(y => (y.PhoneNumber ?? string.Empty).StartsWith("+") ? (y.PhoneNumber ?? string.Empty).Substring(1) : y.PhoneNumber ?? string.Empty);
            })
            .ForMember(x => x.Password, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Password));
                m.MapFrom(y => y.Password ?? string.Empty);
            })
            .ForMember(x => x.UserGroupId, m => m.MapFrom(y => y.UserGroupId))
            .ForMember(x => x.BranchId, m => m.MapFrom(y => y.BranchId))
            .ForMember(x => x.LanguageCode, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.LanguageCode));
                m.MapFrom(y => y.LanguageCode ?? string.Empty);
            })
            .ForMember(x => x.IsPasswordExpired, m => m.MapFrom(y => y.IsPasswordExpired))
            .ForMember(x => x.Identifier, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Identifier));
                m.MapFrom(y => y.Identifier ?? string.Empty);
            })
            .ForMember(x => x.Document, m =>
            {
                // A null or zero-length array is skipped; otherwise CopyFrom copies the bytes, so
                // later changes to the DTO array do not reach the message.
                m.PreCondition(y => y.Document is { Length: > 0 });
                m.MapFrom(y => ByteString.CopyFrom(y.Document));
            })
            .ForMember(x => x.OtpCode, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.OtpCode));
                m.MapFrom(y => y.OtpCode ?? string.Empty);
            })
            .ForMember(x => x.OtpRequestInfoId, m => m.MapFrom(y => y.OtpRequestInfoId))
            .ForMember(x => x.DiiaDocumentId, m =>
            {
                // With no MapFrom given, the value comes from AutoMapper's name-matched source
                // member, and only when the precondition passes.
                m.PreCondition(y => !string.IsNullOrEmpty(y.DiiaDocumentId));
            });
    }
}
