/*
 * Configures AutoMapper to build an OtpRequest from a UxOtpRequest, copying the recipient,
 * notification channel type and OTP action type.
 */
using AutoMapper;
using BRIRAREN.Libs.BRIRAREN.Libs.Notifications;
using BRIRAREN.Libs.Protos.Notifications;
using PeltaZa.BL.DTO.Notifications;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Notifications;

public class UxOtpRequestToProtoMappingProfile: Profile
{
	public UxOtpRequestToProtoMappingProfile()
	{
		CreateMap<UxOtpRequest, OtpRequest>()
			.ForMember(d => d.Recipient, 
				m =>
				{
					// A null, empty or whitespace-only Recipient is skipped, so the destination's
					// Recipient keeps its default value.
					m.PreCondition(s => !string.IsNullOrWhiteSpace(s.Recipient));
				})
			.ForMember(d => d.NotificationChanelType, 
				m => m.MapFrom(s => s.NotificationChanelType))
			.ForMember(d => d.OtpActionType, 
				m => m.MapFrom(s => s.OtpActionType))
		;
	}
}
