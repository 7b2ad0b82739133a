/*
 * Sends a one-time-password request to the API hub over gRPC and maps the reply into
 * UxCommonManageResponse. The override checks the request type and maps it to the proto OtpRequest
 * through MapToProtoFrom. It then opens a channel, which the using declaration disposes when the
 * try block exits, calls the hub and maps the reply.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Notifications;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Notifications;

namespace PeltaZa.BL.Grpc.Notifications
{
    public class SendOtpService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public SendOtpService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            try
            {
                if (request is not UxOtpRequest uxRequest)
                {
                    throw new ArgumentException("Request must be of type UxOtpRequest", nameof(request));
                }

                var grpcRequest = MapToProtoFrom(uxRequest);
                using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
                var responseEntity = await GrpcServices.SendOtpAsync(channel, grpcRequest).ConfigureAwait(false);

                // This check runs after the OTP request has been sent, so a wrong T still triggers
                // the send.
                if (typeof(T) != typeof(UxCommonManageResponse))
                {
                    throw new InvalidOperationException("Unsupported response type.");
                }

                try
                {
                    return _mapper.Map<T>(responseEntity);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", ex);
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the try is wrapped again here, including the argument check
                // and the inner mapping errors. Callers therefore always get an
                // InvalidOperationException whose inner exception holds the real cause.
                throw new InvalidOperationException("Error occurred while executing SendOtpService", ex);
            }
        }

        private OtpRequest MapToProtoFrom(UxOtpRequest request)
        {
            try
            {
                return _mapper.Map<OtpRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxOtpRequest to OtpRequest", ex);
            }
        }
    }
}
