/*
 * Defines how AutoMapper turns a UxRateGroup DTO into a RateGroup message with its identifier and
 * name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.RateGroups;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission.RateGroups;

public class UxRateGroupToProtoMappingProfile: Profile
{
    public UxRateGroupToProtoMappingProfile()
    {
        CreateMap<UxRateGroup, RateGroup>()
            .ForMember(d => d.RateGroupId, m => m.MapFrom(s => s.RateGroupId))
            .ForMember(d => d.Name, m => { m.PreCondition(s => !string.IsNullOrEmpty(s.Name)); })
            ;
    }
}
