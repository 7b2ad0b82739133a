/*
 * Deletes an asset article through one gRPC call. The request must be a
 * UxDeleteAssetArticleRequest, which MapToProtoFrom converts to the proto
 * DeleteAssetArticleRequest before SendDeleteAssetArticle is awaited on a fresh channel to
 * AppConfig.Instance.ApiGrpcServer. The reply, a CommonManageResponse, is mapped to
 * UxCommonManageResponse, the only T accepted. AutoMapper failures in either direction are
 * rethrown as InvalidOperationException with the original inside, while exceptions from the call
 * itself propagate unchanged.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class DeleteAssetArticleService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion
        #region Constructors
        public DeleteAssetArticleService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion
        #region Methods
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request fails the pattern as well and gets the same ArgumentException.
            if (request is not UxDeleteAssetArticleRequest uxCommonRequest)
            {
                throw new ArgumentException("Request must be of type UxDeleteAssetArticleRequest", nameof(request));
            }
            DeleteAssetArticleRequest requestToSend = MapToProtoFrom(uxCommonRequest);
            // The channel lives until the method returns, so it is disposed only after the awaited
            // call has completed.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.SendDeleteAssetArticle(channel, requestToSend).ConfigureAwait(false);
            // This check uses exact Type equality, so derived types are rejected too.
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
        /// The mapper's exception becomes the inner exception, so its detail is kept.
        /// </summary>
        private DeleteAssetArticleRequest MapToProtoFrom(UxDeleteAssetArticleRequest request)
        {
            try
            {
                return _mapper.Map<DeleteAssetArticleRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map DeleteAssetArticleRequest", ex);
            }
        }
        #endregion
    }
}
