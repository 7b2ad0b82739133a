/*
 * Defines how AutoMapper turns a UxVenue DTO into a Venue message with identifier, name and
 * description.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Venues;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Admission.Venues;

public class UxVenueToProtoMappingProfile: Profile
{
    public UxVenueToProtoMappingProfile()
    {
        CreateMap<UxVenue, Venue>()
            .ForMember(d => d.VenueId, m => m.MapFrom(s => s.VenueId))
            .ForMember(d => d.Name, m => { m.PreCondition(s => !string.IsNullOrEmpty(s.Name)); })
            .ForMember(d => d.Description, m => { m.PreCondition(s => !string.IsNullOrEmpty(s.Description)); })
            ;
    }
}
