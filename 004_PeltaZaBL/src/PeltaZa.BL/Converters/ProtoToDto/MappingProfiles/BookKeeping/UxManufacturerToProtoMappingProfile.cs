/*
 * Maps the proto Manufacturer type to the UxManufacturer DTO, copying its name and manufacturer
 * id, so the direction is from proto to DTO despite the class name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping;

public class UxManufacturerToProtoMappingProfile : Profile
{
    public UxManufacturerToProtoMappingProfile()
    {
        CreateMap<Manufacturer, UxManufacturer>()
            .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
            .ForMember(x => x.ManufacturerId, m => m.MapFrom(y => y.ManufacturerId));
    }
}
