/*
 * Fetches checkbox settings from the API hub over gRPC. It opens a fresh channel for each call,
 * maps the reply into UxCheckboxSettingsResponse with AutoMapper and disposes the channel in a
 * finally block.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Api;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Settings;

namespace PeltaZa.BL.Grpc.Global
{
    public class GetCheckBoxSettingsService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetCheckBoxSettingsService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
            var responseEntity = await GrpcServices.SendGetCheckBoxSettings(channel).ConfigureAwait(false);

            // This check runs only after the remote call, so an unsupported T still costs a full
            // round trip before it throws. The request argument is never read.
            if (typeof(T) != typeof(UxCheckboxSettingsResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(responseEntity);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map CheckboxSettingsResponse to UxCheckboxSettingsResponse", ex);
                }
            }
            finally
            {
                channel?.Dispose();
            }
        }
    }
}
