/*
 * Converts a warehouse manufacturer DTO into the BookKeeping Manufacturer type, copying Name and
 * ManufacturerId while never setting BranchId.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping
{
    public class UxManufacturerToProtoMappingProfile : Profile
    {
        public UxManufacturerToProtoMappingProfile()
        {
            this.CreateMap<UxManufacturer, Manufacturer>().ForMember(x => x.Name, m =>
            {
                // When the source Name is null or empty, the member is skipped and the destination
                // keeps its existing Name.
                m.PreCondition(y => !string.IsNullOrEmpty(y.Name));
            })
                .ForMember(x => x.ManufacturerId, m => m.MapFrom(y => y.ManufacturerId))
                .ForMember(x => x.BranchId, m => m.Ignore());
        }
    }
}
