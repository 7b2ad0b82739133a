/*
 * Registers an AutoMapper map from the holidays response message to the UxHolidayResponse DTO,
 * copying its Holidays collection across.
 */
using PeltaZa.BL.DTO.Admission.Holidays;
using BRIRAREN.Libs.Protos.Admission;
using Google.Protobuf.Collections;
using AutoMapper;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Holidays
{
    class HolidayResponseToDtoMappingProfile : Profile
    {
        public HolidayResponseToDtoMappingProfile()
        {
            // AutoMapper converts each Holidays item through the map registered for the item types
            // in the same configuration.
            CreateMap<HolidaysResponse, UxHolidayResponse>()
                .ForMember(x => x.Holidays, m => m.MapFrom(y => y.Holidays));           
               
               
        }
    }
}
