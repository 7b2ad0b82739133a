/*
 * Asks the server to send an account confirmation one-time code. A UxCommonIdRequest is mapped to
 * CommonIdRequest, sent with GrpcServices.SendAccountConfirmationOtpAsync, and the reply is mapped
 * to UxCommonManageResponse.
 */
using AutoMapper;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;


namespace PeltaZa.BL.Grpc.Accounts
{
    public class SendAccountConfirmationOtpService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public SendAccountConfirmationOtpService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxCommonIdRequest protoRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            // Request mapping is not wrapped, so AutoMapper errors propagate unchanged before any
            // channel is created.
            var mappedRequest = _mapper.Map<CommonIdRequest>(protoRequest);

            //API Connection
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            //Service call
            var response = await GrpcServices.SendAccountConfirmationOtpAsync(channel, mappedRequest).ConfigureAwait(false);
            // Checked after the code request was sent, so an unsupported T still triggers sending
            // the code.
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
    }
}
