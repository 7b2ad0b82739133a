/*
 * Declares the AutoMapper conversion from a search FieldSortOrder message to UxFieldSortOrder,
 * copying Field and SortDirection across member for member with no transformation.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;


namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class FieldSortOrderToDtoMappingProfile : Profile
    {
        public FieldSortOrderToDtoMappingProfile()
        {
            CreateMap<FieldSortOrder, UxFieldSortOrder>()
                .ForMember(x => x.Field, m => m.MapFrom(f => f.Field))
                .ForMember(x => x.SortDirection, m => m.MapFrom(f => f.SortDirection));
        }
    }
}
