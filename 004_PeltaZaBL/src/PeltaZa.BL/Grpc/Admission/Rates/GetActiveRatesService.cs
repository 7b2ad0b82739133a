/*
 * Fetches the active rates through GrpcServices.SendGetActiveRates and returns them mapped to
 * UxRatesResponse. The call needs only a channel to AppConfig.Instance.ApiGrpcServer, which is
 * disposed when the method returns. An AutoMapper failure on the reply is rethrown as
 * InvalidOperationException.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;

namespace PeltaZa.BL.Grpc.Admission.Rates
{
    public class GetActiveRatesService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetActiveRatesService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // The request argument is never read, so any TT is accepted, null included.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            
            var protoResponse = await GrpcServices.SendGetActiveRates(channel).ConfigureAwait(false);
            
            if (typeof(T) != typeof(UxRatesResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }
            
            try
            {
                return _mapper.Map<T>(protoResponse);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RatesResponse to UxRatesResponse", ex);
            }
        }
    }
}
