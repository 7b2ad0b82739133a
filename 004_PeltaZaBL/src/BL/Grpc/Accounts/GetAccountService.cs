/*
 * Fetches an account over gRPC. A UxCommonIdRequest is mapped to CommonIdRequest, sent with
 * GrpcServices.SendGetAccount on a channel created for the configured API server and disposed at
 * method exit. The reply is mapped to UxAccountsResponse, the only result type this service
 * returns.
 */
using AutoMapper;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Common.Protos;


namespace PeltaZa.BL.Grpc.Accounts
{
    public class GetAccountService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetAccountService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxCommonIdRequest protoRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            var mappedRequest = MapToProtoFrom(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service call
            var response = await GrpcServices.SendGetAccount(channel, mappedRequest).ConfigureAwait(false);

            // T is validated after the server call, so a caller requesting any type other than
            // UxAccountsResponse still causes one round trip before InvalidOperationException.
            if (typeof(T) != typeof(UxAccountsResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map AccountsResponse to UxAccountsResponse", ex);
            }
        }

        /// <summary>
        /// Converts AutoMapper failures into InvalidOperationException with the original error kept
        /// as the inner exception.
        /// </summary>
        private CommonIdRequest MapToProtoFrom(UxCommonIdRequest request)
        {
            try
            {
                return _mapper.Map<CommonIdRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map CommonIdRequest", ex);
            }
        }
    }
}
