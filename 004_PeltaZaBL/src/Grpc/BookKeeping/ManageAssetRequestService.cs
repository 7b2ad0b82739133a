/*
 * Sends a UxManageAssetRequest to the gRPC API's manage-asset endpoint. The request is mapped to a
 * protobuf ManageAssetRequest, sent over a channel created for this call alone, and the reply is
 * mapped to T, which must be exactly UxCommonManageResponse.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class ManageAssetRequestService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public ManageAssetRequestService(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// A null request or one of any other type throws ArgumentException before mapping.
        /// Subtypes pass the pattern.
        /// </summary>
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxManageAssetRequest req)
            {
                throw new ArgumentException("Request must be of type UxManageAssetRequest", nameof(request));
            }

            var assetGroup = MapToProtoFrom(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // This call runs before T is checked, so a wrong T throws only after the remote
            // operation has completed.
            var response = await GrpcServices.SendManageAsset(channel, assetGroup).ConfigureAwait(false);

            // The check compares types exactly, so T = object throws.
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
                throw new InvalidOperationException("Failed to map ManageAsset to ManageAssetService", ex);
            }
        }

        /// <summary>
        /// Wraps AutoMapper failures in InvalidOperationException, keeping the original as the
        /// inner exception.
        /// </summary>
        private ManageAssetRequest MapToProtoFrom(UxManageAssetRequest request)
        {
            try
            {
                return _mapper.Map<ManageAssetRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map ManageAssetRequest", ex);
            }
        }
    }
}
