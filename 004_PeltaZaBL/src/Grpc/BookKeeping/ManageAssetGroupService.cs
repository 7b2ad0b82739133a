/*
 * Sends an asset group to the gRPC API's manage endpoint. A UxAssetGroup is mapped to a protobuf
 * AssetGroup and sent over a channel created for this call. The reply is mapped to T, which must
 * be exactly UxCommonManageResponse. Mapping errors in either direction become
 * InvalidOperationException.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class ManageAssetGroupService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public ManageAssetGroupService(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Throws ArgumentException for null or any request that is not a UxAssetGroup or a
        /// subtype, before anything is sent.
        /// </summary>
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxAssetGroup req)
            {
                throw new ArgumentException("Request must be of type UxAssetGroup", nameof(request));
            }

            var assetGroup = MapToProtoFrom(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // The change is submitted before T is checked, so an unsupported T throws after the
            // server call has completed. The channel is disposed at method exit, after the reply
            // is mapped.
            var response = await GrpcServices.SendManageAssetGroup(channel, assetGroup).ConfigureAwait(false);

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
                throw new InvalidOperationException("Failed to map UxAssetArticle to UpdateAssetArticleService", ex);
            }
        }

        /// <summary>
        /// Keeps the AutoMapper exception as the inner exception.
        /// </summary>
        private AssetGroup MapToProtoFrom(UxAssetGroup request)
        {
            try
            {
                return _mapper.Map<AssetGroup>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AssetGroup", ex);
            }
        }
    }
}
