/*
 * Registers the AutoMapper map from a search additional-field value message to its UX DTO, copying
 * the field-value pairs explicitly.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class AdditionalFieldValueToDtoMappingProfile : Profile
    {
        public AdditionalFieldValueToDtoMappingProfile()
        {
            CreateMap<AdditionalFieldValue, UxAdditionalFieldValue>()
                .ForMember(x => x.FieldValuePairs, m => m.MapFrom(f => f.FieldValuePairs));
        }

    }
}
