/*
 * Registers the AutoMapper conversion from a search FieldValuePair message to UxFieldValuePair,
 * copying Key and Value straight across with no filtering or conversion.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;


namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class FieldValuePairsToDtoMappingProfile : Profile
    {
        public FieldValuePairsToDtoMappingProfile()
        {
            CreateMap<FieldValuePair, UxFieldValuePair>()
                .ForMember(x => x.Key, m => m.MapFrom(f => f.Key))
                .ForMember(x => x.Value, m => m.MapFrom(f => f.Value));

        }
    }
}
