using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.Admission.Venues
{
    /// <summary>
    /// Sends a venue lookup over gRPC and returns UxVenueResponse.
    /// </summary>
    public class GetVenueService: ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetVenueService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            //Cast the generic request object to the expected request type
            if (request is not UxCommonIdsRequest uxRequest)
            {
                // Also thrown for null; the request must be UxCommonIdsRequest or derived from it.
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            CommonIdRequest protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed on method exit, including when a step throws.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            VenuesResponse response = await GrpcServices.SendGetVenueRequest(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxVenueResponse))
            {
                // The lookup has already run; T must be exactly UxVenueResponse.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map GetVenue response",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a CommonIdRequest Object
        /// </summary>
        /// <param name="request">UxCommonIdsRequest</param>
        /// <returns>CommonIdRequest</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private CommonIdRequest MapToProtoFrom(UxCommonIdsRequest request)
        {
            try
            {
                // Converts UxCommonIdsRequest into CommonIdRequest, not CommonIdsRequest, so that
                // exact map must be registered; failures are wrapped with the cause kept.
                return _mapper.Map<CommonIdRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map CommonIdRequest",
                    ex);
            }
        }
    }
}
