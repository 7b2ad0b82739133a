/*
 * Fetches one cash desk shift by id. A UxCommonIdRequest (single id) is mapped to CommonIdRequest,
 * sent over a per-call gRPC channel, and the reply is mapped to T, which must be exactly
 * UxCashDeskShiftResponse.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Utils;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class GetCashDeskShiftService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public GetCashDeskShiftService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null and other request types throw ArgumentException. Because the type here is
            // UxCommonIdRequest, a UxCommonIdsRequest is also rejected.
            if (request is not UxCommonIdRequest req)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            // Unlike the wrapped mappings in sibling services, AutoMapper exceptions here
            // propagate as thrown.
            var commonIdRequest = _mapper.Map<CommonIdRequest>(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // The call is made before T is checked.
            var response = await GrpcServices.SendGetCashDeskShift(channel, commonIdRequest).ConfigureAwait(false);

            if (typeof(T) != typeof(UxCashDeskShiftResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            return _mapper.Map<T>(response);
        }
    }
}
