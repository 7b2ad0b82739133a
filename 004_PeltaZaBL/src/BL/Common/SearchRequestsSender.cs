/*
 * Sends a UxSearchRequest through the search service's API hub, maps the UxSearchServiceResponse
 * to a UxSearchResult<T> with AutoMapper, and on any exception logs it and returns null.
 */
using AutoMapper;
using MELNOTIX.Libs.Common.Extensions;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Search;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace PeltaZa.BL.RequestWrappers
{
	public class SearchRequestsSender
	{
		static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

		private IMapper _mapper;
		private SearchService _searchService;

		public SearchRequestsSender(IMapper mapper, SearchService searchService)
		{
			_mapper = mapper;
			_searchService = searchService;
		}

		/// <summary>
		/// Callers must treat a null result as a failed search; T is used only as the mapping
		/// target.
		/// </summary>
		public async Task<UxSearchResult<T>> SendSearchRequest<T>(UxSearchRequest request)
		{
			try
			{
				_searchService.NotNull(null, "searchService");

				// ConfigureAwait(true) resumes on the captured context, so the mapping below also
				// runs there.
				var searchResponse = await _searchService.CallApiHubAsync<UxSearchServiceResponse, UxSearchRequest>(request).ConfigureAwait(true);

				return _mapper.Map<UxSearchResult<T>>(searchResponse);
			}
			catch (Exception ex)
			{
				_logger.Error(ex.Message, ex);
				return null;
			}
		}
	}
}
