/*
 * AutoMapper profile converting an admission Holiday message into a UxHoliday, copying id, name
 * and begin and end times.
 */
using PeltaZa.BL.DTO.Admission.Holidays;
using AutoMapper;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Holidays {
    public class UxHolidayToDtoMappingProfile : Profile {
        public UxHolidayToDtoMappingProfile()
        {
            this.CreateMap<BRIRAREN.Libs.Protos.Admission.Holiday, UxHoliday>()
                .ForMember(x => x.HolidayId, m => m.MapFrom(y => y.HolidayId))
                .ForMember(x => x.Name, m => {
                    // Name maps by matching name; null or empty source names are skipped, leaving
                    // the destination's existing value.
                    m.PreCondition(y => !string.IsNullOrEmpty(y.Name));
                })
                .ForMember(x => x.BeginTime, m => m.MapFrom(y => y.BeginTime))
                .ForMember(x => x.EndTime, m => m.MapFrom(y => y.EndTime));
        }
    }
}
