/*
 * Sends a UxRegisterTurnstileRequest to GrpcServices.SendRegisterTurnstile and returns the reply
 * as a UxTurnstileResponse. The request is type-checked and mapped by MapToProtoFrom to the proto
 * RegisterTurnstileRequest. It is sent on a channel to AppConfig.Instance.ApiGrpcServer that the
 * using declaration disposes when the method exits, and the proto reply is then mapped to T. A
 * failure in either mapping is rethrown as InvalidOperationException with the AutoMapper exception
 * as its inner exception.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using BRIRAREN.Libs.Protos.Turnstiles;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Turnstiles;

namespace PeltaZa.BL.Grpc.Admission.Turnstiles
{
    public class RegisterTurnstileService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public RegisterTurnstileService(IMapper mapper)
        {
            _mapper = mapper;
        }
        
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request fails the pattern and throws ArgumentException.
            if (request is not UxRegisterTurnstileRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxRegisterTurnstileRequest", nameof(request));
            }
            
            var protoRequest = MapToProtoFrom(uxRequest);

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            
            var protoResponse = await GrpcServices.SendRegisterTurnstile(channel, protoRequest).ConfigureAwait(false);

            // T must be exactly UxTurnstileResponse, and other types, derived ones included,
            // throw.
            if (typeof(T) != typeof(UxTurnstileResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(protoResponse);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map TurnstilesResponse to UxTurnstilesResponse", ex);
            }
        }
        
        private RegisterTurnstileRequest MapToProtoFrom(UxRegisterTurnstileRequest request)
        {
            try
            {
                return _mapper.Map<RegisterTurnstileRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxRegisterTurnstileRequest to Proto", ex);
            }
        }
        
        
    }
}
