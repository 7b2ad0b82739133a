/*
 * Deletes assets identified by ids. The incoming UxCommonIdsRequest goes through MapToProtoFrom to
 * become a proto CommonIdsRequest, which is sent with SendDeleteAsset over a channel to
 * AppConfig.Instance.ApiGrpcServer. The CommonManageResponse answer is mapped to
 * UxCommonManageResponse. Mapping errors in either direction surface as InvalidOperationException
 * with the original attached, and gRPC errors surface unwrapped.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class DeleteAssetService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public DeleteAssetService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request also lands here, because the pattern does not match null.
            if (request is not UxCommonIdsRequest uxCommonRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            CommonIdsRequest requestToSend = MapToProtoFrom(uxCommonRequest);
            // Disposed when the method exits, after the awaited send has finished.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.SendDeleteAsset(channel, requestToSend).ConfigureAwait(false);
            // Exact Type equality: only UxCommonManageResponse is allowed as T.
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
        /// Wraps whatever the mapper throws, such as a missing configured map.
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
        #endregion
    }
}
