/*
 * Sends a UxForceLeadOutByVenueRequest to GrpcServices.SendForceLeadOutByVenue and returns the
 * reply as a UxForceLeadOutByVenueResponse. Both the request type and T are checked before
 * mapping, so a wrong type fails without opening a channel. The request is then mapped to the
 * proto ForceLeadOutByVenueRequest and sent on a channel to AppConfig.Instance.ApiGrpcServer,
 * which is disposed on return. The reply is mapped to T.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using BRIRAREN.Libs.Protos.Admission;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.TarifficationPause;

namespace PeltaZa.BL.Grpc.Admission.TarifficationPause
{
    public class ForceLeadOutByVenueService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ForceLeadOutByVenueService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null also fails this check.
            if (request is not UxForceLeadOutByVenueRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxForceLeadOutByVenueRequest", nameof(request));
            }

            if (typeof(T) != typeof(UxForceLeadOutByVenueResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            var protoRequest = _mapper.Map<ForceLeadOutByVenueRequest>(uxRequest);

            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            var protoResponse = await GrpcServices.SendForceLeadOutByVenue(channel, protoRequest).ConfigureAwait(false);

            return _mapper.Map<T>(protoResponse);
        }
    }
}
