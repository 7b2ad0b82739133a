/*
 * Registers the conversion from LiteSearchItem to UxLiteSearchItem, copying Id and Result
 * explicitly and leaving other same-named members to AutoMapper's convention matching.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;


namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class UxLiteSearchItemMappingProfile : Profile
    {
        public UxLiteSearchItemMappingProfile()
        {
            CreateMap<LiteSearchItem, UxLiteSearchItem>()
               .ForMember(x => x.Id, m => m.MapFrom(y => y.Id))
               .ForMember(x => x.Result, m => m.MapFrom(y => y.Result));
        }
    }
}
