/*
 * Fetches rental kits by id. A UxCommonIdsRequest is mapped to a protobuf CommonIdsRequest and
 * sent over a gRPC channel that exists only for this call. The reply is mapped to T, which must be
 * exactly UxRentalKitsResponse. Both mappings turn AutoMapper errors into
 * InvalidOperationException.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Net.Client;
using System.Net.Http;
using System.Threading.Tasks;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class GetRentalKitsService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public GetRentalKitsService(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Null or any other request type throws ArgumentException before mapping. Subtypes of
        /// UxCommonIdsRequest are accepted.
        /// </summary>
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxCommonIdsRequest req)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            var commonIdRequest = MapToProtoFrom(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;

            // The request is sent before T is validated, so a wrong T throws after the reply is
            // back. The channel is disposed when the method exits.
            var response = await GrpcServices.SendGetRentalKits(channel, commonIdRequest).ConfigureAwait(false);

            // The comparison is exact: T = object throws here.
            if (typeof(T) != typeof(UxRentalKitsResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RentalKitsResponse to UxRentalKitsResponse", ex);
            }
        }

        /// <summary>
        /// Keeps the AutoMapper exception as the inner exception of the rethrown
        /// InvalidOperationException.
        /// </summary>
        private CommonIdsRequest MapToProtoFrom(UxCommonIdsRequest request)
        {
            try
            {
                return _mapper.Map<CommonIdsRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map CommonIdRequest", ex);
            }
        }
    }
}
