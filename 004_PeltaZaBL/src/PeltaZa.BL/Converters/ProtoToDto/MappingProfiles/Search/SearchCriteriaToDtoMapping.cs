/*
 * Maps a SearchCriteria message to UxSearchCriteria by copying Filter, FieldSortOrder and Page
 * through their registered maps, so Filter goes through the one-of dispatch defined for Filter.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class SearchCriteriaToDtoMapping : Profile
    {
        public SearchCriteriaToDtoMapping()
        {
            CreateMap<SearchCriteria, UxSearchCriteria>()
                .ForMember(x => x.Filter, m => m.MapFrom(f => f.Filter))
                .ForMember(x => x.FieldSortOrder, m => m.MapFrom(f => f.FieldSortOrder))
                .ForMember(x => x.Page, m => m.MapFrom(f => f.Page));
                
        }
    }
}
