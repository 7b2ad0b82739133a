/*
 * Maps the search criteria DTO to the protobuf SearchCriteria. The filter goes through the filter
 * profile's base map, each sort entry goes through the FieldSortOrder map, and the page goes
 * through the PageRequest map.
 */
using AutoMapper;
using Google.Protobuf.Collections;
using BRIRAREN.Libs.Protos.Search;
using System.Collections.Generic;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Search
{
    public class SearchCriteriaToProtoMappingProfile : Profile
    {
        public SearchCriteriaToProtoMappingProfile()
        {
            CreateMap<DTO.Search.UxSearchCriteria, SearchCriteria>()
                .ForMember(x => x.Filter, m => m.MapFrom(f => f.Filter))
                .ForMember(x => x.FieldSortOrder, m => m.MapFrom<IList<DTO.Search.UxFieldSortOrder>>(f => f.FieldSortOrder))
                .ForMember(x => x.Page, m => m.MapFrom(f => f.Page));
        }
    }
}
