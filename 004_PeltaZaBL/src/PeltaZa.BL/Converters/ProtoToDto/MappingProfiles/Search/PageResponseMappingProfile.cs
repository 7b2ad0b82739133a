/*
 * Defines conversions from the PageResponse and PageRequest paging messages to their Ux DTOs. They
 * copy the page number and page size, and for responses also the total count.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class PageResponseMappingProfile : Profile
    {
        public PageResponseMappingProfile()
        {
            CreateMap<PageResponse, UxPageResponse>()
                .ForMember(x => x.PageRequestId, m =>
                {
                    // PageRequestId has no MapFrom, so AutoMapper matches it by name. The
                    // precondition skips it when it is null or empty, so the DTO keeps the value
                    // it was created with.
                    m.PreCondition(y => !string.IsNullOrEmpty(y.PageRequestId));
                })
                .ForMember(x => x.Page, m => m.MapFrom(f => f.Page))
                .ForMember(x => x.PageSize, m => m.MapFrom(f => f.PageSize))
                .ForMember(x => x.TotalCount, m => m.MapFrom(f => f.TotalCount));


            CreateMap<PageRequest, UxPageRequest>()
               .ForMember(x => x.PageRequestId, m =>
               {
                   // The request map applies the same rule: an empty PageRequestId is not copied.
                   m.PreCondition(y => !string.IsNullOrEmpty(y.PageRequestId));
               })

                .ForMember(x => x.Page, m => m.MapFrom(f => f.Page))
                .ForMember(x => x.PageSize, m => m.MapFrom(f => f.PageSize));

                
        }
    }
}
