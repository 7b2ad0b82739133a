/*
 * Forwards a UxCommonIdRequest to GrpcServices.SendCopyRate and returns the reply as a
 * UxCommonManageResponse. The request is checked, then mapped by AutoMapper to the proto
 * CommonIdRequest. It is sent over a channel to AppConfig.Instance.ApiGrpcServer that lives only
 * until the method returns, and the proto reply is then mapped to T.
 */
using AutoMapper;
using Grpc.Core;
using Grpc.Net.Client;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates
{
    public class CopyRateService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public CopyRateService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxCommonIdRequest uxCommonIdRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            var protoRequest = _mapper.Map<BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest>(uxCommonIdRequest);

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            
            var response = await GrpcServices.SendCopyRate(channel, protoRequest).ConfigureAwait(false);
            
            // T must be exactly UxCommonManageResponse, so a derived type also fails this check.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }
            
            return _mapper.Map<T>(response);
        }
    }
}
