/*
 * Pushes global settings to the server. A UxGlobalSettings is mapped by MapToProtoFrom to the
 * proto GlobalSettings and sent with GrpcServices.UpdateGlobalSettings on a channel to
 * AppConfig.Instance.ApiGrpcServer. The CommonManageResponse reply is mapped to
 * UxCommonManageResponse, the only T accepted. AutoMapper errors in either direction are rethrown
 * as InvalidOperationException with the original inside, while errors from the call pass through
 * unwrapped.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Settings;
using BRIRAREN.Libs.Protos.Api;

namespace PeltaZa.BL.Grpc.Global
{
    public class UpdateGlobalSettingsService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public UpdateGlobalSettingsService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null or any other type is refused before mapping or opening a channel.
            if (request is not UxGlobalSettings settings)
            {
                throw new ArgumentException("Request must be of type UxGlobalSettings", nameof(request));
            }

            GlobalSettings requestSettings = MapToProtoFrom(settings);
            // Opened after mapping succeeds and disposed when the method returns.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse response = await GrpcServices.UpdateGlobalSettings(channel, requestSettings).ConfigureAwait(false);
            // Exact Type equality, checked after the settings have been sent.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UpdateGlobalSettings response", ex);
            }
        }

        /// <summary>
        /// Wraps the mapper's exception so that the failed direction is named in the message.
        /// </summary>
        private GlobalSettings MapToProtoFrom(UxGlobalSettings request)
        {
            try
            {
                return _mapper.Map<GlobalSettings>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxGlobalSettings to Proto GlobalSettings", ex);
            }
        }
        #endregion
    }
}
