/*
 * Removes an account subscription over gRPC. A UxDeleteSubscriptionRequest is mapped to the
 * protobuf DeleteSubscriptionRequest and sent through GrpcServices.SendDeleteAccountSubscription
 * on a channel created for the configured API server. The reply is mapped to
 * UxCommonManageResponse.
 */
using AutoMapper;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Grpc.Accounts
{
    public class DeleteAccountSubscriptionService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public DeleteAccountSubscriptionService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxDeleteSubscriptionRequest protoRequest)
            {
                throw new ArgumentException("Request must be of type UxDeleteSubscriptionRequest", nameof(request));
            }

            // A failure here is not wrapped like the response mapping below; it propagates as
            // AutoMapper raises it.
            var mappedRequest = _mapper.Map<DeleteSubscriptionRequest>(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service call
            var response = await GrpcServices.SendDeleteAccountSubscription(channel, mappedRequest).ConfigureAwait(false);
            // Checked after the call has already gone to the server, so an unsupported T throws
            // only after the subscription was sent for deletion.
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
    }
}
