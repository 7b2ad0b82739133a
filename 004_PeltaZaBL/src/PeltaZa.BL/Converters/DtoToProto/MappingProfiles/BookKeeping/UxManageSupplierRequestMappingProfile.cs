/*
 * Maps the UxSupplier DTO onto Supplier. SupplierId is always copied, and Name is written only
 * when the source Name is not null or empty.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

public class UxManageSupplierRequestMappingProfile : Profile
{
    public UxManageSupplierRequestMappingProfile()
    {
        _ = CreateMap<UxSupplier, Supplier>()
            .ForMember(x => x.Name, m => {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Name));
            })
            .ForMember(x => x.SupplierId, m => m.MapFrom(y => y.SupplierId))
            .ForMember(x => x.BranchId, m => m.Ignore());
    }
}
