/*
 * Maps a schedules response message to its DTO by copying the RateDetailSchedules collection. Its
 * elements are converted through the RateDetailSchedule-to-UxRateDetailSchedule map from the rate
 * detail schedule profile.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Rates;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates;

public class RateDetailSchedulesResponseToDtoMappingProfile : Profile
{
    public RateDetailSchedulesResponseToDtoMappingProfile()
    {
        CreateMap<RateDetailSchedulesResponse, UxRateDetailScheduleResponse>()
            .ForMember(x => x.RateDetailSchedules, m => m
                .MapFrom(y => y.RateDetailSchedules));
    }
}
