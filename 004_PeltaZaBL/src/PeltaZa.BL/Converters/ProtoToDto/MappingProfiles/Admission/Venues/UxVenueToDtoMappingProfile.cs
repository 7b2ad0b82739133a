/*
 * Tells AutoMapper how to convert a single Venue message into a UxVenue DTO, skipping text fields
 * that are empty.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Venues;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Venues;

public class UxVenueToDtoMappingProfile : Profile
{
    public UxVenueToDtoMappingProfile()
    {
        CreateMap<Venue, UxVenue>()
            .ForMember(dest => dest.VenueId, m => m.MapFrom(y => y.VenueId))
            .ForMember(dest => dest.Name, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Name)))
            .ForMember(dest => dest.Description, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Description)));
    }
}
