/*
 * Runs a search against the API hub over gRPC. The override accepts only a UxSearchRequest and
 * converts it to the proto SearchRequest through MapToProtoFrom. It then opens a channel, sends
 * the search and maps the reply into UxSearchServiceResponse, disposing the channel in a finally
 * block. Mapping failures in both directions become InvalidOperationException with the AutoMapper
 * error inside.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Search;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.Grpc.Search
{
    public class SearchService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public SearchService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxSearchRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxSearchRequest", nameof(request));
            }

            // Mapping comes before channel creation, so a request that cannot be mapped never
            // opens a connection.
            var grpcRequest = MapToProtoFrom(uxRequest);
            var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
                var responseEntity = await GrpcServices.SendSearch(channel, grpcRequest).ConfigureAwait(false);

                // This check runs after the search has run, so a wrong T still costs the remote
                // call.
                if (typeof(T) != typeof(UxSearchServiceResponse))
                {
                    throw new InvalidOperationException("Unsupported response type.");
                }

                try
                {
                    return _mapper.Map<T>(responseEntity);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Failed to map SendSearchResponse to UxSendSearchResponse", ex);
                }
            }
            finally
            {
                channel?.Dispose();
            }
        }

        private SearchRequest MapToProtoFrom(UxSearchRequest request)
        {
            try
            {
                return _mapper.Map<SearchRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map SearchRequest", ex);
            }
        }
    }
}
