using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Turnstiles;

namespace PeltaZa.BL.Grpc.Admission.Turnstiles
{
    /// <summary>
    /// Fetches a turnstile over gRPC and returns it as UxTurnstileResponse.
    /// </summary>
    public class GetTurnstileService: ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetTurnstileService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxCommonIdRequest uxRequest)
            {
                // Also thrown for a null request; a type pattern never matches null.
                throw new ArgumentException("Request must be of type UxCommonIdsRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            CommonIdRequest protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed on method exit, including when mapping throws.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            TurnstilesResponse response = await GrpcServices.SendGetTurnstileRequest(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxTurnstileResponse))
            {
                // The lookup has already run by this point; T must be exactly UxTurnstileResponse,
                // not a base or derived type.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // Needs a map from TurnstilesResponse to UxTurnstileResponse; a failure is wrapped
                // with the cause kept as inner exception.
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map GetTurnstile response",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a CommonIdRequest Object
        /// </summary>
        /// <param name="request">UxCommonIdRequest</param>
        /// <returns>CommonIdRequest</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private CommonIdRequest MapToProtoFrom(UxCommonIdRequest request)
        {
            try
            {
                return _mapper.Map<CommonIdRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map CommonIdsRequest",
                    ex);
            }
        }
    }
}
