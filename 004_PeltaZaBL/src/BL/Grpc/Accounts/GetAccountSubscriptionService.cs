/*
 * Fetches an account's subscriptions over gRPC. A UxAccountSubscriptionRequest gets a time zone
 * offset if none was given, is mapped to AccountSubscriptionRequest and is sent with
 * GrpcServices.SendGetAccountSubscription. The reply is mapped to UxAccountSubscriptionsResponse.
 */
using AutoMapper;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using BRIRAREN.Libs.Protos.Accounts;


namespace PeltaZa.BL.Grpc.Accounts
{
    public class GetAccountSubscriptionService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetAccountSubscriptionService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxAccountSubscriptionRequest protoRequest)
            {
                throw new ArgumentException("Request must be of type UxAccountSubscriptionRequest", nameof(request));
            }

            // An offset of 0 is treated as unset and replaced with the machine's current UTC
            // offset in whole hours. Math.Round rounds halves to even, so +4:30 gives 4, +5:30
            // gives 6 and -3:30 gives -4. The caller's request object is changed in place, and a
            // genuine zero offset is also recomputed.
            if (protoRequest.TimeZoneOffset == 0)
            {
                protoRequest.TimeZoneOffset = (int)Math.Round(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalHours);
            }

            var mappedRequest = _mapper.Map<AccountSubscriptionRequest>(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service response
            var response = await GrpcServices.SendGetAccountSubscription(channel, mappedRequest).ConfigureAwait(false);

            if (typeof(T) != typeof(UxAccountSubscriptionsResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AccountSubscriptionsResponse to UxAccountSubscriptionsResponse", ex);
            }
        }
    }
}
