using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    /// <summary>
    /// Registers a cash desk over gRPC and returns UxCashDesksResponse.
    /// </summary>
    public class RegisterCashDeskService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public RegisterCashDeskService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxRegisterCashDeskRequest uxRequest)
            {
                // Also thrown for null; a type pattern never matches null.
                throw new ArgumentException("Request must be of type UxRegisterCashDeskRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            RegisterCashDeskRequest protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed on method exit, whether returning or throwing.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CashDesksResponse response = await GrpcServices.SendRegisterCashDesk(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCashDesksResponse))
            {
                // The registration has already been sent; T must be exactly UxCashDesksResponse.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // Needs a map from CashDesksResponse to UxCashDesksResponse; failures are wrapped
                // with the cause as inner exception.
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map CashDesksResponse to UxCashDesksResponse",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a RegisterCashDeskRequest Object
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>RegisterCashDeskRequest Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private RegisterCashDeskRequest MapToProtoFrom(UxRegisterCashDeskRequest request)
        {
            try
            {
                // Needs a map from UxRegisterCashDeskRequest to RegisterCashDeskRequest.
                return _mapper.Map<RegisterCashDeskRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxRegisterCashDeskRequest to RegisterCashDeskRequest",
                    ex);
            }
        }
    }
}
