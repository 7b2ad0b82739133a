using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    /// <summary>
    /// Registers a rental event over gRPC and returns UxCommonManageResponse.
    /// </summary>
    public class RegisterRentalEventService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public RegisterRentalEventService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxRegisterRentalEventRequest uxRequest)
            {
                // Also thrown for null, which a type pattern never matches.
                throw new ArgumentException("Request must be of type UxRegisterRentalEventRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            RegisterRentalEventRequest protoRequest = _mapper.Map<RegisterRentalEventRequest>(uxRequest);

            // The channel is disposed when the method exits, on any path.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendRegisterRentalEvent(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The event has already been sent by this point.
                throw new InvalidOperationException("Unsupported response type.");
            }

            // Neither mapping in this method is wrapped, so AutoMapper exceptions reach the caller
            // unchanged.
            return _mapper.Map<T>(response);
        }
    }
}
