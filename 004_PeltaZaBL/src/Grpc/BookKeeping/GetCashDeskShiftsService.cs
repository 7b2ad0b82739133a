/*
 * Searches cash desk shifts. A UxGetCashDeskShiftsRequest is mapped to a protobuf
 * GetCashDeskShiftsRequest and sent over a gRPC channel created for this call, and the reply is
 * mapped to T, which must be exactly UxCashDeskShiftsResponse.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Utils;
using BRIRAREN.Libs.Protos.BookKeeping;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class GetCashDeskShiftsService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public GetCashDeskShiftsService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request or any other type throws ArgumentException before mapping.
            if (request is not UxGetCashDeskShiftsRequest req)
            {
                throw new ArgumentException("Request must be of type UxGetCashDeskShiftsRequest", nameof(request));
            }

            // Mapping failures here are not wrapped, so AutoMapper exceptions reach the caller
            // directly.
            var getCashDeskShiftsRequest = _mapper.Map<GetCashDeskShiftsRequest>(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // The search runs before T is checked. The channel is disposed when the method exits.
            var response = await GrpcServices.SendSearchCashDeskShifts(channel, getCashDeskShiftsRequest).ConfigureAwait(false);

            if (typeof(T) != typeof(UxCashDeskShiftsResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            return _mapper.Map<T>(response);
        }
    }
}
