/*
 * Maps the turnstile registration DTO onto its protobuf request with AutoMapper. DeviceKey and
 * Name are copied only when non-empty, and every other member is matched by name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using BRIRAREN.Libs.Protos.Turnstiles;
using Enum = System.Enum;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission;

public class RegisterTurnstileRequestMappingProfile : Profile
{
    #region CONSTRUCTORS

    public RegisterTurnstileRequestMappingProfile()
    {
        CreateMap<UxRegisterTurnstileRequest, RegisterTurnstileRequest>()
            .ForMember(d=>d.DeviceKey, m=>
            {
                // When the source key is null or empty, the member is skipped and the destination
                // keeps its existing value.
                m.PreCondition(s=>!string.IsNullOrEmpty(s.DeviceKey));
            })
            .ForMember(d => d.Name, m =>
            {
                m.PreCondition(s => !string.IsNullOrEmpty(s.Name));
            })
            ;
    }

    #endregion 
}
