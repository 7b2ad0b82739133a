/*
 * Requests the bonuses report from the API hub over gRPC and maps the reply into UxReportResponse.
 * The override rejects anything but a UxReportRequest and opens a channel. It maps the request to
 * the proto ReportRequest, calls the hub, checks the result type and maps the reply back,
 * disposing the channel in a finally block.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Reports;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Reports;

namespace PeltaZa.BL.Grpc.Reports
{
    public class BonusesReportService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public BonusesReportService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxReportRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxReportRequest", nameof(request));
            }

            var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
            // Unlike the response mapping, a failure here is not wrapped and reaches the caller as
            // the raw AutoMapper exception. The channel is still disposed.
            var grpcRequest = _mapper.Map<ReportRequest>(uxRequest);
            var responseEntity = await GrpcServices.SendReportBonuses(channel, grpcRequest).ConfigureAwait(false);

            if (typeof(T) != typeof(UxReportResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(responseEntity);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map ReportResponse to UxReportResponse", ex);
            }
            }
            finally
            {
                channel?.Dispose();
            }
        }
    }
}
