/*
 * Builds the AutoMapper map that copies a sort-order DTO's field and direction onto the protobuf
 * FieldSortOrder message. The search-criteria map uses it for each entry in its sort list.
 */
using AutoMapper;
using Google.Protobuf;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Search;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Search
{
    public class FieldSortOrderToProtoMappingProfile : Profile
    {
        public FieldSortOrderToProtoMappingProfile()
        {
            CreateMap<UxFieldSortOrder, FieldSortOrder>()
                .ForMember(x => x.Field, m => m.MapFrom(y => y.Field))
                .ForMember(x => x.SortDirection, m => m.MapFrom(y => y.SortDirection));
        }
    }
}
