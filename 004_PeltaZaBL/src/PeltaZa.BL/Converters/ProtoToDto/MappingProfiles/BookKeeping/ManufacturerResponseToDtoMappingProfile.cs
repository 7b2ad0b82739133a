/*
 * Registers a map from the proto ManufacturerResponse to UxManufacturerResponse that copies only
 * its Manufacturer member.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping;

class ManufacturerResponseToDtoMappingProfile : Profile
{
    public ManufacturerResponseToDtoMappingProfile()
    {
        // The nested manufacturer is converted through the configuration's map for its type, so
        // that map must also be registered.
        CreateMap<ManufacturerResponse, UxManufacturerResponse>()
            .ForMember(x => x.Manufacturer, m => m.MapFrom(y => y.Manufacturer));
    }
}
