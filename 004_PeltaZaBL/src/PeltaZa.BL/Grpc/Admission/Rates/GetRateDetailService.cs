/*
 * Forwards a UxCommonIdRequest to GrpcServices.SendGetRateDetail and returns the reply as a
 * UxRateDetailResponse. The request is checked, mapped by MapToProtoFrom to the proto
 * CommonIdRequest, and sent over a channel to AppConfig.Instance.ApiGrpcServer that is disposed on
 * return. The proto reply is then mapped to T. A failure in either AutoMapper step is rethrown as
 * InvalidOperationException with the original inside.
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
    public class GetRateDetailService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetRateDetailService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Rejects null and any request that is not a UxCommonIdRequest before anything is
            // mapped or sent.
            if (request is not UxCommonIdRequest uxCommonIdRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            
            var protoRequest = MapToProtoFrom(uxCommonIdRequest);
            
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            
            var protoResponse = await GrpcServices.SendGetRateDetail(channel, protoRequest).ConfigureAwait(false);
            
            // Only a T equal to UxRateDetailResponse is accepted.
            if (typeof(T) != typeof(UxRateDetailResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }
            
            try
            {
                return _mapper.Map<T>(protoResponse);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RateDetailsResponse to UxRateDetailResponse", ex);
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
                throw new InvalidOperationException("Failed to map CommonIdRequest", ex);
            }
        }
        
    }
}
