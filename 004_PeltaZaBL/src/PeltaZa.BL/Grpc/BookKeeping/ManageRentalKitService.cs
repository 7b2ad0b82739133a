using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    /// <summary>
    /// Sends a rental-kit manage request over gRPC and returns UxCommonManageResponse.
    /// </summary>
    public class ManageRentalKitService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageRentalKitService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxManageRentalKitRequest uxRequest)
            {
                // Also thrown for null, which a type pattern never matches.
                throw new ArgumentException("Request must be of type UxManageRentalKitRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            ManageRentalKitRequest protoRequest = MapToProtoFrom(uxRequest);

            // The channel is per call and disposed when the method exits, returning or throwing.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendManageRentalKit(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The request has already been sent by this point; T must be exactly
                // UxCommonManageResponse.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // Needs a map from CommonManageResponse to UxCommonManageResponse; errors are
                // wrapped with the original as inner exception.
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
        /// Maps a request to the a ManageRentalKitRequest Object
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>ManageRentalKitRequest Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private ManageRentalKitRequest MapToProtoFrom(UxManageRentalKitRequest request)
        {
            try
            {
                // Needs a map from UxManageRentalKitRequest to ManageRentalKitRequest.
                return _mapper.Map<ManageRentalKitRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map AssignAssetsToGroupRequest",
                    ex);
            }
        }
    }
}
