/*
 * Registers the AutoMapper map from a search field filter message to its UX DTO, copying field,
 * operator and values one to one.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class FieldFilterToDtoMappingProfile : Profile
    {
        public FieldFilterToDtoMappingProfile()
        {
            CreateMap<FieldFilter, UxFieldFilter>()
                .ForMember(x => x.Field, m => m.MapFrom(f => f.Field))
                .ForMember(x => x.Operator, m => m.MapFrom(f => f.Operator))
                .ForMember(x => x.Values, m => m.MapFrom(f => f.Values));
        }

    }
}
