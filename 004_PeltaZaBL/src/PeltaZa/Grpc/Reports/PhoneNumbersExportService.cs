/*
 * Requests a phone number export from the API hub over gRPC and maps it into
 * UxPhoneNumbersExportResponse. The proto request is built with PhoneNumbersProtoRequest instead
 * of AutoMapper.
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
    public class PhoneNumbersExportService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// 128 × 1024 × 1024 = 134,217,728 bytes. It is passed to the channel factory as a second
        /// argument, which no other service here does.
        /// </summary>
        private const int MaxExportBytes = 128 * 1024 * 1024;

        public PhoneNumbersExportService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxPhoneNumbersRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxPhoneNumbersRequest", nameof(request));
            }

            // Both checks run before any channel is opened, so wrong types fail without network
            // traffic. Mapping errors later on are not wrapped.
            if (typeof(T) != typeof(UxPhoneNumbersExportResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer, MaxExportBytes);
            var grpcRequest = PhoneNumbersProtoRequest.Create(uxRequest);
            PhoneNumbersExportResponse responseEntity = await GrpcServices.SendReportPhoneNumbersExport(channel, grpcRequest).ConfigureAwait(false);
            return _mapper.Map<T>(responseEntity);
        }
    }
}
