/*
 * Configures AutoMapper to build a SearchRequest from a UxSearchRequest, copying the search type,
 * the lite-search flag and the search criteria member for member.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Search;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Search;

public class SearchRequestMappingProfile: Profile
{
	public SearchRequestMappingProfile() 
	{
		CreateMap<UxSearchRequest, SearchRequest>()
			.ForMember(x => x.Type, 
				m => m.MapFrom(y => y.Type))
			.ForMember(x => x.IsLiteSearch, 
				m => m.MapFrom(y => y.IsLiteSearch))
			.ForMember(x => x.SearchCriteria 
				, m => m.MapFrom(y => y.SearchCriteria));
	}
}
