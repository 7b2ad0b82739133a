/*
 * Defines an AutoMapper map from the RateDetailSchedule message to the UxRateDetailSchedule DTO.
 * Each of the nine listed members is paired with the source member of the same name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates;

public class RateDetailScheduleToDtoMappingProfile : Profile
{
    public RateDetailScheduleToDtoMappingProfile()
    {
        // ReverseMap also registers the UxRateDetailSchedule-to-RateDetailSchedule map, so this
        // profile also turns a DTO back into a message. The schedules-response profile uses the
        // forward direction for its list elements.
        CreateMap<RateDetailSchedule, UxRateDetailSchedule>()
            .ForMember(dest => dest.RateDetailScheduleId, m => m.MapFrom(src => src.RateDetailScheduleId))
            .ForMember(dest => dest.RateDetailId, m => m.MapFrom(src => src.RateDetailId))
            .ForMember(dest => dest.DayOfWeek, m => m.MapFrom(src => src.DayOfWeek))
            .ForMember(dest => dest.StartTime, m => m.MapFrom(src => src.StartTime))
            .ForMember(dest => dest.EndTime, m => m.MapFrom(src => src.EndTime))
            .ForMember(dest => dest.BaseRate, m => m.MapFrom(src => src.BaseRate))
            .ForMember(dest => dest.OverRateTimeDurationTypeId, m => m.MapFrom(src => src.OverRateTimeDurationTypeId))
            .ForMember(dest => dest.OverRateTimeDurationValue, m => m.MapFrom(src => src.OverRateTimeDurationValue))
            .ForMember(dest => dest.OverRate, m => m.MapFrom(src => src.OverRate))
            .ReverseMap();
    }
}
