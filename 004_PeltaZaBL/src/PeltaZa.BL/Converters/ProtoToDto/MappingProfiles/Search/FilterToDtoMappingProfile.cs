/*
 * Turns a Filter message into the matching UxFilter subtype by checking which one-of case is set
 * and handing the payload to the FilterGroup or FieldFilter map.
 */
using System;
using AutoMapper;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;


namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Search
{
    public class FilterToDtoMappingProfile : Profile
    {
        public FilterToDtoMappingProfile()
        {
            CreateMap<Filter, UxFilter>()

                .ConstructUsing((source, context) =>
                {
                    // An unset one-of yields null, and any case not listed throws until it gets
                    // its own branch. Both delegated maps must be registered in the same
                    // configuration, or context.Mapper.Map fails.
                    return source.FilterTypeCase switch
                    {
                        Filter.FilterTypeOneofCase.None => null,
                        Filter.FilterTypeOneofCase.FilterGroup => context.Mapper.Map<UxFilterGroup>(source.FilterGroup),
                        Filter.FilterTypeOneofCase.FieldFilter => context.Mapper.Map<UxFieldFilter>(source.FieldFilter),
                        _ => throw new InvalidOperationException("Unknown subtype of OrderLeg")
                    };

                });
        }
    }
}
