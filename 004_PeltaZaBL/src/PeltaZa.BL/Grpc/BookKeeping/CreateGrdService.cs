/*
 * Creates a goods receipt document on the server. A UxGoodsReceiptDocument is mapped to the proto
 * GoodsReceiptDocument by MapToProtoFrom and passed to SendCreateGrd over a channel to the
 * configured API server. The CommonManageResponse it returns is mapped back to
 * UxCommonManageResponse. Mapping errors become InvalidOperationException with the original as
 * inner exception, while errors from the call itself are not wrapped.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class CreateGrdService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public CreateGrdService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // The document itself is the request, and any other type or null is refused before
            // mapping or opening a channel.
            if (request is not UxGoodsReceiptDocument uxCommonRequest)
            {
                throw new ArgumentException("Request must be of type UxGoodsReceiptDocument", nameof(request));
            }

            GoodsReceiptDocument requestToSend = MapToProtoFrom(uxCommonRequest);
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.SendCreateGrd(channel, requestToSend).ConfigureAwait(false);
            // Only UxCommonManageResponse passes, by exact Type equality.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // AutoMapper picks the map from the runtime type of response, so a map from
                // CommonManageResponse to UxCommonManageResponse must be configured.
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", ex);
            }
        }


        private GoodsReceiptDocument MapToProtoFrom(UxGoodsReceiptDocument request)
        {
            try
            {
                return _mapper.Map<GoodsReceiptDocument>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map GoodsReceiptDocument", ex);
            }
        }
        #endregion
    }
}
