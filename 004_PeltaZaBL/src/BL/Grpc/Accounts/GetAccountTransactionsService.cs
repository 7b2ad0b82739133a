/*
 * Queries account transactions over a date range through gRPC. The UxAccountActivityRequest dates
 * are widened to whole days, the request is mapped to AccountActivityRequest and sent with
 * GrpcServices.SendGetAccountTransactions, and the reply is mapped to
 * UxAccountTransactionsResponse.
 */
using AutoMapper;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Accounts.Transactions;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Accounts;


namespace PeltaZa.BL.Grpc.Accounts
{
    public class GetAccountTransactionsService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetAccountTransactionsService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxAccountActivityRequest protoRequest)
            {
                throw new ArgumentException("Request must be of type UxAccountActivityRequest", nameof(request));
            }

            // Ensure the time part of the date is set to cover the whole day - every day start from 00:00:01 and ends at 23:59:59
            if (protoRequest.FromDate is not null)
            {
                // Unlike the subscription activity query, the range here starts one second after
                // midnight. A FromDate of 09:40 becomes 00:00:01 of that day with Kind Local, and
                // the caller's request object is overwritten.
                protoRequest.FromDate = new DateTime(protoRequest.FromDate.Value.Year, protoRequest.FromDate.Value.Month, protoRequest.FromDate.Value.Day, 0, 0, 1, DateTimeKind.Local);
            }

            if (protoRequest.ToDate is not null)
            {
                // A ToDate at any time of day becomes 23:59:59 of the same day with Kind Local;
                // null dates stay null.
                protoRequest.ToDate = new DateTime(protoRequest.ToDate.Value.Year, protoRequest.ToDate.Value.Month, protoRequest.ToDate.Value.Day, 23, 59, 59, DateTimeKind.Local);
            }

            var mappedRequest = _mapper.Map<AccountActivityRequest>(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service response
            var response = await GrpcServices.SendGetAccountTransactions(channel, mappedRequest).ConfigureAwait(false);

            // Validated only after the transactions have been requested, so an unsupported T still
            // makes the server call before InvalidOperationException.
            if (typeof(T) != typeof(UxAccountTransactionsResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AccountTransactionsResponse to UxAccountTransactionsResponse", ex);
            }
        }
    }
}
