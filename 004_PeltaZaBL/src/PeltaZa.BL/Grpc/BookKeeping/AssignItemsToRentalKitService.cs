/*
 * Assigns items to a rental kit with a single gRPC call. The request must be a
 * UxAssignItemsToRentalKitRequest, which MapToProtoFrom converts to the proto
 * AssignItemsToRentalKitRequest before it is sent with SendAssignItemsToRentalKit. The
 * CommonManageResponse reply is mapped to UxCommonManageResponse, the only T accepted. AutoMapper
 * errors on the way out or back are rethrown as InvalidOperationException carrying the original,
 * while errors from the call itself pass through unchanged.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class AssignItemsToRentalKitService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public AssignItemsToRentalKitService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request does not match either and gets this ArgumentException.
            if (request is not UxAssignItemsToRentalKitRequest content)
            {
                throw new ArgumentException("Request must be of type UxAssignItemsToRentalKitRequest", nameof(request));
            }

            AssignItemsToRentalKitRequest requestToSend = MapToProtoFrom(content);
            // Created after mapping, so a mapping failure never opens a channel, and disposed when
            // the method exits.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.SendAssignItemsToRentalKit(channel, requestToSend).ConfigureAwait(false);
            // The check uses exact Type equality, so no derived response type passes.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", ex);
            }
        }

        /// <summary>
        /// Wraps the mapper's exception and keeps it as inner exception for diagnosis.
        /// </summary>
        private AssignItemsToRentalKitRequest MapToProtoFrom(UxAssignItemsToRentalKitRequest request)
        {
            try
            {
                return _mapper.Map<AssignItemsToRentalKitRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AssignItemsToRentalKitRequest", ex);
            }
        }
        #endregion
    }
}
