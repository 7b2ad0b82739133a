/*
 * Configures the AutoMapper map from UxConfirmAccountRequest to ConfirmAccountRequest, copying
 * AccountId and OtpRequestInfoId as they are and OtpCode only when present.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts
{

    public class UxConfirmAccountRequestToProtoMappingProfile : Profile
    {
        public UxConfirmAccountRequestToProtoMappingProfile()
        {
            CreateMap<UxConfirmAccountRequest, ConfirmAccountRequest>()
                .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
                .ForMember(x => x.OtpRequestInfoId, m => m.MapFrom(y => y.OtpRequestInfoId))
                .ForMember(x => x.OtpCode, m =>
                {
                    // The OTP code is skipped only when it is null or empty. Unlike the Reason
                    // checks in the other profiles, a whitespace-only value such as " " is still
                    // copied.
                    m.PreCondition(y => !string.IsNullOrEmpty(y.OtpCode));
                    m.MapFrom(y => y.OtpCode);
                });
        }

    }
}
