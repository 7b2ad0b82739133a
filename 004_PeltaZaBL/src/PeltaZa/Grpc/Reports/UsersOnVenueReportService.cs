/*
 * Fetches the users on venue report over gRPC from a UxPageRequest. The request is mapped to the
 * proto PageRequest and sent on a channel opened for this call. The reply is mapped into
 * UxUsersOnVenueReportResponse. Both mapping steps turn AutoMapper failures into
 * InvalidOperationException, and the channel is disposed in a finally block.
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
    public class UsersOnVenueReportService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public UsersOnVenueReportService(IMapper mapper)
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
            // Mapping runs after the channel opens, so a mapping failure still reaches the finally
            // block that disposes it.
            PageRequest grpcRequest;
            try
            {
                grpcRequest = _mapper.Map<PageRequest>(uxRequest);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxPageRequest to PageRequest", ex);
            }

            var responseEntity = await GrpcServices.SendReportUsersOnVenue(channel, grpcRequest).ConfigureAwait(false);

            // This is checked only once the hub has answered, so an unsupported T still causes the
            // remote call.
            if (typeof(T) != typeof(UxUsersOnVenueReportResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(responseEntity);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UsersOnVenueReportResponse to UxUsersOnVenueReportResponse", ex);
                }
            }
            finally
            {
                channel?.Dispose();
            }
        }
    }
}
