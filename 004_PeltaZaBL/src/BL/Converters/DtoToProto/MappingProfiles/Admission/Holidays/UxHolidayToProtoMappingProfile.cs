/*
 * Defines how AutoMapper turns a UxHoliday DTO into a Holiday message, copying the identifier,
 * name and begin and end times.
 */
using AutoMapper;
using Google.Protobuf.WellKnownTypes;
using PeltaZa.BL.DTO.Admission.Holidays;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission.Holidays;

public class UxHolidayToProtoMappingProfile: Profile
{
    public UxHolidayToProtoMappingProfile()
    {
        CreateMap<UxHoliday, Holiday>()
            .ForMember(d => d.HolidayId, m => m.MapFrom(s => s.HolidayId))
            .ForMember(d => d.Name, m => { m.PreCondition(s => !string.IsNullOrEmpty(s.Name)); })
            .ForMember(d => d.BeginTime, m => m.MapFrom(s => s.BeginTime))
            .ForMember(d => d.EndTime, m => m.MapFrom(s => s.EndTime))
            ;
    }
}
