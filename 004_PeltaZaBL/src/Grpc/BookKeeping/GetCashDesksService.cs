/*
 * Fetches cash desks for a set of ids. A UxCommonIdsRequest is mapped to a protobuf
 * CommonIdsRequest, sent over a per-call gRPC channel, and the reply is mapped to T, which must be
 * exactly UxCashDesksResponse.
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
    public class GetCashDesksService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public GetCashDesksService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null or any request that is not a UxCommonIdsRequest or a subtype throws
            // ArgumentException.
            if (request is not UxCommonIdsRequest req)
            {
                throw new ArgumentException("Request must be of type UxCommonIdsRequest", nameof(request));
            }

            // Neither mapping in this method is wrapped, so AutoMapper exceptions propagate
            // unchanged.
            var getCashDesksRequest = _mapper.Map<CommonIdsRequest>(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // The call is made before T is validated, so a wrong T throws only after the reply
            // arrives.
            var response = await GrpcServices.SendGetCashDesks(channel, getCashDesksRequest).ConfigureAwait(false);

            if (typeof(T) != typeof(UxCashDesksResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            return _mapper.Map<T>(response);
        }
    }
}
