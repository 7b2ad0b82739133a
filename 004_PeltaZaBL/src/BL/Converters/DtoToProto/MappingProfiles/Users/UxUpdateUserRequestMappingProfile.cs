/*
 * Maps a partial user update from the DTO to the users service message. Most members have a
 * precondition, so an absent value is skipped and the destination keeps its default.
 */
using AutoMapper;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using BRIRAREN.Libs.Protos.Users;
using PeltaZa.BL.DTO.Users;
using Timestamp = Google.Protobuf.WellKnownTypes.Timestamp;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Users;

public class UxUpdateUserRequestMappingProfile : Profile
{
    public UxUpdateUserRequestMappingProfile()
    {
	    CreateMap<UxUpdateUserRequest, UpdateUserRequest>()
            .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
            .ForMember(x => x.FirstName, m =>
            {
                // The same rule holds for each string member below: null or empty means not
                // supplied.
                m.PreCondition(y => !string.IsNullOrEmpty(y.FirstName));
                m.MapFrom(y => y.FirstName);
            })
            .ForMember(x => x.LastName, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.LastName));
                m.MapFrom(y => y.LastName);
            })
            .ForMember(x => x.DateOfBirth, m  =>
            {
                // DateOfBirth has no precondition, so unlike the optional members it is resolved
                // on every mapping.
                m.MapFrom(y => y.DateOfBirth);
            })
            .ForMember(x => x.Email, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Email));
                m.MapFrom(y => y.Email);
            })
            .ForMember(x => x.PhoneNumber, m  =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.PhoneNumber));
                // A leading plus is dropped: "+123456" becomes "123456", while "123456" passes
                // unchanged.
                m.MapFrom(y => (y.PhoneNumber ?? string.Empty).StartsWith("+")
					? (y.PhoneNumber ?? string.Empty).Substring(1) 
					: y.PhoneNumber ?? string.Empty);
            })
            .ForMember(x => x.Password, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Password));
                m.MapFrom(y => y.Password);
            })
            .ForMember(x => x.LanguageCode, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.LanguageCode));
                m.MapFrom(y => y.LanguageCode);
            })
            .ForMember(x => x.OtpCode, m =>
            {
                m.PreCondition(y => !string.IsNullOrEmpty(y.OtpCode));
                m.MapFrom(y => y.OtpCode);
            })
            .ForMember(x => x.OtpRequestInfoId, m => 
            {
	            // Zero counts as no OTP request and leaves the field unset.
	            m.PreCondition(y => y.OtpRequestInfoId != 0);
	            m.MapFrom(y => y.OtpRequestInfoId);
            })
		    .ForMember(x => x.Document, m =>
		    {
			    // A null or zero-length array is skipped; otherwise CopyFrom copies the bytes, so
			    // later edits to the DTO array do not reach the message.
			    m.PreCondition(y => y.Document is { Length: > 0 });
			    m.MapFrom(y => ByteString.CopyFrom(y.Document));
            })
		    .ForMember(x => x.DiiaDocumentId, m =>
		    {
				// No MapFrom here, so the same-named source member is used by convention, only
				// when it is non-empty.
				m.PreCondition(y => !string.IsNullOrEmpty(y.DiiaDocumentId));
		    });
    }
}
