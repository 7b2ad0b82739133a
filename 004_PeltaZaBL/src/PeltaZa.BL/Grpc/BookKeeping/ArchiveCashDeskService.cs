/*
 * Archives cash desks through one gRPC call. A UxCommonIdsRequest is mapped with AutoMapper to the
 * proto CommonIdsRequest and sent to SendArchiveCashDesk on a channel to
 * AppConfig.Instance.ApiGrpcServer. The returned CommonManageResponse is then mapped back to
 * UxCommonManageResponse.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class ArchiveCashDeskService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public ArchiveCashDeskService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request also fails this pattern, so it gets the same ArgumentException.
            if (request is not UxCommonIdsRequest uxCommonIdsRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdsRequest", nameof(request));
            }

            CommonIdsRequest cashDeskrequest = _mapper.Map<CommonIdsRequest>(uxCommonIdsRequest);       // Mapping to Proto
            // A new channel is opened for each call and disposed when the method returns, after
            // the awaited call has finished.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.SendArchiveCashDesk(channel, cashDeskrequest).ConfigureAwait(false);
            // T is compared by exact Type equality, and only once the server has answered.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            return _mapper.Map<T>(response);
        }
        #endregion
    }
}
