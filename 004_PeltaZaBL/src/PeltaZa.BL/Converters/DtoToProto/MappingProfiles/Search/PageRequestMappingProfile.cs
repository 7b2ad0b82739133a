/*
 * Maps the page request DTO to the protobuf PageRequest. It copies page and page size, and sets
 * PageRequestId only when the DTO's id is non-empty.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Search
{
    public class PageRequestMappingProfile : Profile
    {
        public PageRequestMappingProfile()
        {
            CreateMap<UxPageRequest, PageRequest>()
                .ForMember(x => x.PageRequestId, m => m.PreCondition(y => !string.IsNullOrEmpty(y.PageRequestId)))
                .ForMember(x => x.Page, m => m.MapFrom(y => y.Page))
                .ForMember(x => x.PageSize, m => m.MapFrom(y => y.PageSize));
        }
    }
}
