/*
 * Assigns assets to a group through one gRPC call. ExecuteApiCallAsync accepts only a
 * UxAssignAssetsToGroupRequest, and MapToProtoFrom turns it into the proto
 * AssignAssetsToGroupRequest. It is sent on a fresh channel to AppConfig.Instance.ApiGrpcServer,
 * and the CommonManageResponse that comes back is mapped to UxCommonManageResponse. Mapping
 * failures in either direction reach the caller as InvalidOperationException with the AutoMapper
 * error as inner exception, while exceptions from SendAssignAssetsToGroupRequest are not wrapped.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class AssignAssetsToGroupService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public AssignAssetsToGroupService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null fails the pattern too, so it is refused before any mapping or channel work.
            if (request is not UxAssignAssetsToGroupRequest content)
            {
                throw new ArgumentException("Request must be of type UxAssignAssetsToGroupRequest", nameof(request));
            }

            AssignAssetsToGroupRequest requestToSend = MapToProtoFrom(content);
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.SendAssignAssetsToGroupRequest(channel, requestToSend).ConfigureAwait(false);
            // Exact Type equality, so a subclass of UxCommonManageResponse is rejected as well.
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
        /// Any exception from the mapper, such as a missing map, is wrapped so the message says
        /// which direction failed.
        /// </summary>
        private AssignAssetsToGroupRequest MapToProtoFrom(UxAssignAssetsToGroupRequest request)
        {
            try
            {
                return _mapper.Map<AssignAssetsToGroupRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AssignAssetsToGroupRequest", ex);
            }
        }
        #endregion
    }
}
