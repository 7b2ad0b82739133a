/*
 * Creates or updates an account over gRPC. A UxAccount is mapped to the protobuf Account, sent
 * with GrpcServices.SendManageAccount on a channel opened for the configured API server and
 * disposed on return. The reply is mapped to UxCommonManageResponse.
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
    public class ManageAccountService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageAccountService(IMapper mapper)
        {
            _mapper = mapper;
        }
               
        /// <summary>
        /// Only UxAccount is accepted as input and only UxCommonManageResponse as output. The
        /// output type is checked after the server call, so an unsupported T still sends the
        /// account data before InvalidOperationException is thrown.
        /// </summary>
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxAccount protoRequest)
            {
                throw new ArgumentException("Request must be of type UxAccount", nameof(request));
            }

            var mappedRequest = MapToProtoFrom(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service call
            var response = await GrpcServices.SendManageAccount(channel, mappedRequest).ConfigureAwait(false);
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException($"Unsupported response type.");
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

        /// <summary>
        /// AutoMapper failures surface as InvalidOperationException with the mapper error as inner
        /// exception, before any channel is created.
        /// </summary>
        private Account MapToProtoFrom(UxAccount request)
        {
            try
            {
                return _mapper.Map<Account>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxAccount to Account", ex);
            }
        }
    }
}
