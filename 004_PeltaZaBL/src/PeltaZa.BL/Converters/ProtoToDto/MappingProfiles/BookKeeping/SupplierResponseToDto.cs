/*
 * Maps a proto SupplierResponse to UxSupplierResponse by copying its single Supplier member, which
 * is converted through the configuration's map for its type.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping;

class SupplierResponseToDto : Profile
{
    public SupplierResponseToDto()
    {
        CreateMap<SupplierResponse, UxSupplierResponse>()
            .ForMember(x => x.Supplier, m => m.MapFrom(y => y.Supplier));

    }
}
