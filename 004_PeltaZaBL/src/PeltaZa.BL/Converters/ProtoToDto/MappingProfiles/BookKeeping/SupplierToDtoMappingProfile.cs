/*
 * Maps a proto Supplier to UxSupplier, copying the name and supplier id.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping;

class SupplierToDtoMappingProfile : Profile
{
    public SupplierToDtoMappingProfile()
    {
        // Both members have the same names on each side, so these explicit mappings give what
        // AutoMapper's naming convention would give.
        CreateMap<Supplier, UxSupplier>()
            .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
            .ForMember(x => x.SupplierId, m => m.MapFrom(y => y.SupplierId));
    }
}
