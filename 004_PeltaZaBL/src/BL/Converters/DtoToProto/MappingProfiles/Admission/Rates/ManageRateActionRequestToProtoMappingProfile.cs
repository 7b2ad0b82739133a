/*
 * Defines how AutoMapper turns a UxManageRateActionRequest DTO into a ManageRateActionRequest
 * message.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission.Rates;

public class ManageRateActionRequestToProtoMappingProfile: Profile
{
    public ManageRateActionRequestToProtoMappingProfile()
    {
        CreateMap<UxManageRateActionRequest, ManageRateActionRequest>()
            .ForMember(d => d.RateId, m => m.MapFrom(s => s.RateId))
            .ForMember(d => d.SellLifecycleAction, m => m.MapFrom(s => s.SellLifecycleAction))
            .ForMember(d => d.IsEnabled, m => m.MapFrom(s => s.IsEnabled))
            ;
    }
}
