/*
 * Sends edited checkbox settings to the API hub over gRPC and maps the reply into
 * UxCommonManageResponse. The override checks the request type and converts it to the proto
 * CheckboxSettings through MapToProto. It then opens a channel, calls the hub, checks the result
 * type and maps the reply, disposing the channel in a finally block. Mapping failures in either
 * direction surface as InvalidOperationException, with the AutoMapper error as the inner
 * exception.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Api;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Settings;

namespace PeltaZa.BL.Grpc.Global
{
    public class UpdateCheckBoxSettingsService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public UpdateCheckBoxSettingsService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxCheckboxSettings uxRequest)
            {
                throw new ArgumentException("Request must be of type UxCheckboxSettings", nameof(request));
            }

            // Mapping happens before the channel exists, so a bad request fails without opening a
            // connection.
            var grpcRequest = MapToProto(uxRequest);

            var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
                var responseEntity = await GrpcServices.SendUpdateCheckBoxSettings(channel, grpcRequest).ConfigureAwait(false);

                // An unsupported T is rejected only after the update has already been sent to the
                // hub.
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
                    throw new InvalidOperationException("Failed to map UpdateCheckBoxSettings response", ex);
                }
            }
            finally
            {
                channel?.Dispose();
            }
        }

        private BRIRAREN.Libs.Protos.Api.CheckboxSettings MapToProto(UxCheckboxSettings src)
        {
            try
            {
                return _mapper.Map<BRIRAREN.Libs.Protos.Api.CheckboxSettings>(src);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxCheckboxSettings to proto CheckboxSettings", ex);
            }
        }
    }
}
