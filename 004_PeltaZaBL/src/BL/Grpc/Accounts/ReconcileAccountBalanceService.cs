/*
 * Requests an account balance reconciliation over gRPC. A UxReconcileAccountBalanceRequest is
 * mapped to ReconcileAccountBalanceRequest, sent with GrpcServices.SendReconcileAccountBalance,
 * and the reply is mapped to UxCommonManageResponse.
 */
using AutoMapper;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Grpc.Accounts
{
    public class ReconcileAccountBalanceService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ReconcileAccountBalanceService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxReconcileAccountBalanceRequest protoRequest)
            {
                throw new ArgumentException("Request must be of type UxReconcileAccountBalanceRequest", nameof(request));
            }

            var mappedRequest = _mapper.Map<ReconcileAccountBalanceRequest>(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service call
            var response = await GrpcServices.SendReconcileAccountBalance(channel, mappedRequest).ConfigureAwait(false);
            // T is checked only after the reconciliation request was sent.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException($"Unsupported response type.");
            }

            // No wrapping here: a mapping failure propagates as AutoMapper raises it, unlike the
            // services that wrap it in InvalidOperationException.
            return _mapper.Map<T>(response);                        
        }
    }
}
