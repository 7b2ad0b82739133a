/*
 * Fetches a page of phone numbers from the API hub over gRPC and maps it into
 * UxPhoneNumbersResponse. It builds the request through PhoneNumbersProtoRequest, the same helper
 * the export service uses.
 */
using AutoMapper;
using Grpc.Net.Client;
using Google.Protobuf.WellKnownTypes;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Reports;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Reports;

namespace PeltaZa.BL.Grpc.Reports
{
    public class PhoneNumbersReportService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public PhoneNumbersReportService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxPhoneNumbersRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxPhoneNumbersRequest", nameof(request));
            }

            // Both type checks come before the channel is created, so a wrong request or response
            // type never reaches the hub.
            if (typeof(T) != typeof(UxPhoneNumbersResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
                var grpcRequest = PhoneNumbersProtoRequest.Create(uxRequest);
                var responseEntity = await GrpcServices.SendReportPhoneNumbers(channel, grpcRequest).ConfigureAwait(false);
                // Mapping errors here are not wrapped, and the finally block still disposes the
                // channel.
                return _mapper.Map<T>(responseEntity);
            }
            finally
            {
                channel?.Dispose();
            }
        }
    }
}
