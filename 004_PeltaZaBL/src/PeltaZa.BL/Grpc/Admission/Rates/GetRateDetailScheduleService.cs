/*
 * Forwards a UxCommonIdRequest to GrpcServices.SendGetRateDetailSchedule and returns the reply as
 * a UxRateDetailScheduleResponse. ExecuteApiCallAsync rejects other request types and converts the
 * request with MapToProtoFrom to the proto CommonIdRequest. It sends that on a channel to
 * AppConfig.Instance.ApiGrpcServer that lives until the method returns, then maps the proto reply
 * to T. A mapping error in either direction comes out as InvalidOperationException wrapping the
 * AutoMapper exception.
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
    public class GetRateDetailScheduleService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetRateDetailScheduleService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null also fails this pattern and gives ArgumentException.
            if (request is not UxCommonIdRequest uxCommonIdRequest)
            {
                throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));
            }

            var protoRequest = MapToProtoFrom(uxCommonIdRequest);
            
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            
            var protoResponse = await GrpcServices.SendGetRateDetailSchedule(channel, protoRequest).ConfigureAwait(false);
            
            // T must equal UxRateDetailScheduleResponse exactly, so a caller asking for any other
            // type gets InvalidOperationException.
            if (typeof(T) != typeof(UxRateDetailScheduleResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(protoResponse);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map RateDetailSchedulesResponse to UxRateDetailScheduleResponse", ex);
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
                throw new InvalidOperationException("Failed to map UxCommonIdRequest to CommonIdRequest", ex);
            }
        }
    }
}
