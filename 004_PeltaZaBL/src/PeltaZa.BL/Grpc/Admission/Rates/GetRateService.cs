/*
 * Forwards a UxCommonIdRequest to GrpcServices.SendGetRate and returns the reply mapped to
 * UxRateResponse. MapToProtoFrom builds the proto CommonIdRequest, and the call goes over a
 * channel to AppConfig.Instance.ApiGrpcServer that the using declaration disposes when the method
 * exits. The reply is then mapped to T. An error from either mapping becomes
 * InvalidOperationException with the AutoMapper exception inside.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates
{
    public class GetRateService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetRateService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request fails the pattern and throws ArgumentException, just like a wrong
            // type.
            if (request is not UxCommonIdRequest uxCommonIdRequest)
            {
                throw new ArgumentException("Request must be of type UxRateRequest", nameof(request));
            }
            
            var protoRequest = MapToProtoFrom(uxCommonIdRequest);

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            var protoResponse = await GrpcServices.SendGetRate(channel, protoRequest).ConfigureAwait(false);

            // T must be exactly UxRateResponse, so derived types are rejected too.
            if (typeof(T) != typeof(UxRateResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(protoResponse);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RateResponse to UxRateResponse", ex);
            }
        }
        
        private CommonIdRequest MapToProtoFrom(UxCommonIdRequest request)
        {
            try
            {
                return _mapper.Map<CommonIdRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RateRequest", ex);
            }
        }
    }
}
