/*
 * Fetches rent service info for an account. A UxAccountRentServiceInfoRequest is mapped to the
 * Accounts protobuf AccountRentServiceInfoRequest and sent over a per-call gRPC channel. The reply
 * is mapped to T, which must be exactly UxAccountRentInfoResponse.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class GetRentServiceInfoService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public GetRentServiceInfoService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null or any other request type throws ArgumentException.
            if (request is not UxAccountRentServiceInfoRequest req)
            {
                throw new ArgumentException("Request must be of type UxAccountRentServiceInfoRequest", nameof(request));
            }

            // Only the reply mapping is wrapped. A failure in this request mapping surfaces as the
            // raw AutoMapper exception.
            var accountRentServiceInfoRequest = _mapper.Map<AccountRentServiceInfoRequest>(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // The call runs before T is checked.
            var response = await GrpcServices.SendGetRentServiceInfo(channel, accountRentServiceInfoRequest).ConfigureAwait(false);

            if (typeof(T) != typeof(UxAccountRentInfoResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            // The reply mapping is wrapped, with the original exception kept as the inner
            // exception.
            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AccountRentInfoResponse to UxAccountRentInfoResponse", ex);
            }
        }
    }
}
