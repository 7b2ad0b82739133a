/*
 * Sends a UxManageRateActionRequest to GrpcServices.SendManageRateAction and returns the reply as
 * a UxCommonManageResponse. ExecuteApiCallAsync checks the request type and maps it with
 * MapToProtoFrom to the proto ManageRateActionRequest from the Admission protos. It then calls the
 * server on a channel to AppConfig.Instance.ApiGrpcServer that is disposed when the method
 * returns. The proto reply is mapped to T, and a failure in either mapping is rethrown as
 * InvalidOperationException carrying the AutoMapper exception.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using BRIRAREN.Libs.Protos.Admission;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates
{
    public class ManageRateActionService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageRateActionService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // A null request does not match and throws ArgumentException before any mapping or
            // network call.
            if (request is not UxManageRateActionRequest uxManageRateActionRequest)
            {
                throw new ArgumentException("Request must be of type UxManageRateActionRequest", nameof(request));
            }
            
            var protoRequest = MapToProtoFrom(uxManageRateActionRequest);

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            try
            {
                var protoResponse = await GrpcServices.SendManageRateAction(channel, protoRequest).ConfigureAwait(false);

                // T must be exactly UxCommonManageResponse, and anything else ends in
                // InvalidOperationException.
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
            catch (System.Exception)
            {
                throw;
            }
            
            
        }
        
        private ManageRateActionRequest MapToProtoFrom(UxManageRateActionRequest request)
        {
            try
            {
                return _mapper.Map<ManageRateActionRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxManageRateActionRequest to ManageRateActionRequest", ex);
            }
        }
    }
}
