/*
 * Fetches the rental kits in use report over gRPC. Unlike the date-based reports, it takes a
 * UxPageRequest and maps it to the proto PageRequest. It sends the request on a channel opened for
 * this call and maps the reply into UxRentalKitsInUseReportResponse. Both mapping steps wrap
 * failures in InvalidOperationException, and the channel is disposed in a finally block.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Reports;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Reports;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.Grpc.Reports
{
    public class RentalKitsInUseReportService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public RentalKitsInUseReportService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxPageRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxPageRequest", nameof(request));
            }

            var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
            // The channel is already open when mapping runs, so a mapping failure still passes
            // through the finally block that disposes it.
            PageRequest grpcRequest;
            try
            {
                grpcRequest = _mapper.Map<PageRequest>(uxRequest);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxPageRequest to PageRequest", ex);
            }

            var responseEntity = await GrpcServices.SendReportRentalKitsInUse(channel, grpcRequest).ConfigureAwait(false);

            // This check runs after the call returns, so an unsupported T still triggers the
            // remote request.
            if (typeof(T) != typeof(UxRentalKitsInUseReportResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(responseEntity);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RentalKitsInUseReportResponse to UxRentalKitsInUseReportResponse", ex);
                }
            }
            finally
            {
                channel?.Dispose();
            }
        }
    }
}
