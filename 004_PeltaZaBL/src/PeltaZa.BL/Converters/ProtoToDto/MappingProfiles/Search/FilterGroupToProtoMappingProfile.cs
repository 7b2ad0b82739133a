/*
 * Converts a FilterGroup message into UxFilterGroup by copying the join operator and the Filters
 * collection, with AutoMapper converting each element through the map registered for its type.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;


namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class FilterGroupToProtoMappingProfile : Profile
    {
        public FilterGroupToProtoMappingProfile()
        {
            CreateMap<FilterGroup, UxFilterGroup>()
                 .ForMember(x => x.Filters, m => m.MapFrom(f => f.Filters))
                 .ForMember(x => x.JoinOperator, m => m.MapFrom(f => f.JoinOperator));


        }
    }
}
