/*
 * Forwards a UxCommonIdsRequest to GrpcServices.SendDeleteRateDetails and hands back the reply as
 * a UxCommonManageResponse. The request is type-checked and turned into the proto CommonIdsRequest
 * by MapToProtoFrom. It is sent on a channel to AppConfig.Instance.ApiGrpcServer that the using
 * declaration disposes when the method exits. The proto reply is mapped to T, and a failure in
 * either mapping is rethrown as InvalidOperationException carrying the AutoMapper exception.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates
{
    public class DeleteRateDetailsService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public DeleteRateDetailsService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Anything other than a UxCommonIdsRequest, null included, is rejected before any
            // mapping or network work.
            if (request is not UxCommonIdsRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdsRequest", nameof(request));
            }
            
            var protoRequest = MapToProtoFrom(uxRequest);
            
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
                
            var protoResponse = await GrpcServices.SendDeleteRateDetails(channel, protoRequest).ConfigureAwait(false);
            
            // Only an exact match on UxCommonManageResponse passes.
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
                throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", ex);
            }
        }
        
        private BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest MapToProtoFrom(UxCommonIdsRequest request)
        {
            try
            {
                return _mapper.Map<BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxCommonIdsRequest to CommonIdsRequest", ex);
            }
        }
    }
}
