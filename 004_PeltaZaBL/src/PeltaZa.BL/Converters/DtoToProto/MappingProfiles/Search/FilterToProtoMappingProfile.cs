/*
 * Turns the filter DTO tree into protobuf Filter messages. The base map ignores both payload
 * members and builds the Filter itself in ConstructUsing, choosing by the runtime subtype. A group
 * becomes a Filter that wraps a FilterGroup, and a field filter becomes one that wraps a
 * FieldFilter. The group map sends its Filters list back through this base map, so nested groups
 * recurse down to field filters. Field filter values are cleaned by PrepareValues before they are
 * copied.
 */
using AutoMapper;
using Google.Protobuf.Collections;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Search;
using System.Collections.Generic;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Search
{
    public class FilterToProtoMappingProfile : Profile
    {
        public FilterToProtoMappingProfile()
        {
            // Map base filter first
            CreateMap<UxFilter, Filter>()
                .ForMember(dest => dest.FieldFilter, opt => opt.Ignore())
                .ForMember(dest => dest.FilterGroup, opt => opt.Ignore())
                .ConstructUsing((source, context) =>
                {
                    switch (source)
                    {
                        case UxFilterGroup group:
                            return new Filter
                            {
                                FilterGroup = context.Mapper.Map<FilterGroup>(group)
                            };
                        case UxFieldFilter field:
                            return new Filter
                            {
                                FieldFilter = context.Mapper.Map<FieldFilter>(field)
                            };
                        // Any other runtime type, including a plain UxFilter, throws here, so each
                        // new filter subtype needs its own case above.
                        default:
                            throw new System.InvalidOperationException("Unknown subtype of Filter");
                    }
                });

            // Map specific subtypes
            CreateMap<UxFilterGroup, FilterGroup>()
                .ForMember(dest => dest.Filters, opt => opt.MapFrom<IList<UxFilter>>(src => src.Filters))
                .ForMember(dest => dest.JoinOperator, opt => opt.MapFrom(src => src.JoinOperator));

            CreateMap<UxFieldFilter, FieldFilter>()
                .ForMember(dest => dest.Operator, opt => opt.MapFrom(src => src.Operator))
                .ForMember(dest => dest.Values, opt => opt.MapFrom(src => PrepareValues(src.Values)))
                .ForMember(dest => dest.Field, opt => opt.MapFrom(src => src.Field));
        }

        /// <summary>
        /// Copies the values in order and swaps each null for an empty string, because protobuf
        /// repeated string fields reject null elements; for example ["a", null] becomes ["a", ""].
        /// The list itself must be non-null, since the foreach dereferences it.
        /// </summary>
        private IList<string> PrepareValues(IList<string> values)
        {
            var result = new List<string>();
            foreach (var value in values)
            {
                if (value == null)
                {
                    result.Add(string.Empty);
                }
                else
                {
                    result.Add(value);
                }
            }

            return result.ToArray();
        }
    }
}
