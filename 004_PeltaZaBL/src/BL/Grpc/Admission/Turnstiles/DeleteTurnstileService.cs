using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.Admission.Turnstiles
{
    /// <summary>
    /// Sends a turnstile delete over gRPC and returns the result as UxCommonManageResponse.
    /// </summary>
    public class DeleteTurnstileService: ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public DeleteTurnstileService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxCommonIdRequest uxRequest)
            {
                // Also thrown for a null request, since a type pattern never matches null.
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            CommonIdRequest protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed when the method exits, even if a later step throws.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendDeleteTurnstileRequest(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The delete has already been sent by this point, whatever T is.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map CommonManageResponse to UxCommonManageResponse",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a CommonIdRequest Object
        /// </summary>
        /// <param name="request">UxCommonIdRequest</param>
        /// <returns>CommonIdRequest Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private CommonIdRequest MapToProtoFrom(UxCommonIdRequest request)
        {
            try
            {
                // Needs an AutoMapper map from UxCommonIdRequest to CommonIdRequest; failures come
                // back wrapped, with the cause as inner exception.
                return _mapper.Map<CommonIdRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxCommonIdRequest to CommonIdRequest",
                    ex);
            }
        }
    }
}
