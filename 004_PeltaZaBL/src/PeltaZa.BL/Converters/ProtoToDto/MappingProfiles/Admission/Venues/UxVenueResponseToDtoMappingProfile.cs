/*
 * Tells AutoMapper how to turn a VenuesResponse message into a UxVenueResponse DTO by carrying
 * over its Venues collection.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Admission.Venues;
using BRIRAREN.Libs.Protos.Admission;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Venues;

internal class VenueResponseToDtoMappingProfile : Profile
{
    public VenueResponseToDtoMappingProfile()
    {
        CreateMap<VenuesResponse, UxVenueResponse>()
            .ForMember(dest => dest.Venues, m => m.MapFrom(y => y.Venues));
    }
}
