using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    /// <summary>
    /// Sends a UxAssetArticle to the update call over gRPC and returns UxCommonManageResponse.
    /// </summary>
    public class UpdateAssetArticleService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public UpdateAssetArticleService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxAssetArticle uxRequest)
            {
                // Also thrown for null; subclasses of UxAssetArticle pass.
                throw new ArgumentException("Request must be of type UxAssetArticle", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            AssetArticle protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed on every exit path, including throws.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendUpdateAssetArticle(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The update has already been sent; T must be exactly UxCommonManageResponse.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // Needs a map from CommonManageResponse to UxCommonManageResponse; failures are
                // wrapped with the cause kept.
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxAssetArticle to UpdateAssetArticleService",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a AssetArticle Object
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>AssetArticle Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private AssetArticle MapToProtoFrom(UxAssetArticle request)
        {
            try
            {
                // Needs a map from UxAssetArticle to the proto AssetArticle.
                return _mapper.Map<AssetArticle>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map AssetArticle",
                    ex);
            }
        }
    }
}
