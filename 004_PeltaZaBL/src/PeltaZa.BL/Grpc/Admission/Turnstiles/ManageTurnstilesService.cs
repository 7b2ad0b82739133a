/*
 * Sends a UxTurnstile to GrpcServices.SendManageTurnstile and returns the reply as a
 * UxCommonManageResponse. ExecuteApiCallAsync checks the request type and converts it with
 * MapToProtoFrom into the proto Turnstiles.Turnstile message. It calls the server on a channel to
 * AppConfig.Instance.ApiGrpcServer that is disposed on return, then maps the proto reply to T. An
 * error from either mapping is rethrown as InvalidOperationException holding the AutoMapper
 * exception.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common;

namespace PeltaZa.BL.Grpc.Admission.Turnstiles
{
    public class ManageTurnstileService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageTurnstileService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null, or any type other than UxTurnstile, throws ArgumentException before mapping.
            if (request is not UxTurnstile uxTurnstileRequest)
            {
                throw new ArgumentException("Request must be of type UxTurnstile", nameof(request));
            }

            var protoRequest = MapToProtoFrom(uxTurnstileRequest);

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            var protoResponse = await GrpcServices.SendManageTurnstile(channel, protoRequest).ConfigureAwait(false);

            // Only a T exactly equal to UxCommonManageResponse passes.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }
            
            try
            {
                return _mapper.Map<T>(protoResponse);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map ManageTurnstile response", ex);
            }
        }
        
        /// <summary>
        /// The type is fully qualified because only the Common protos namespace is imported in this
        /// file.
        /// </summary>
        private BRIRAREN.Libs.Protos.Turnstiles.Turnstile MapToProtoFrom(UxTurnstile request)
        {
            try
            {
                return _mapper.Map<BRIRAREN.Libs.Protos.Turnstiles.Turnstile>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxTurnstile to Proto", ex);
            }
        }
        
    }
}
