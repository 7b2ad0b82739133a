/*
 * Sends one cash desk receipt registration over gRPC and returns the server's shift action result.
 * The caller's request is type-checked, mapped to its protobuf form through the injected
 * AutoMapper instance, and sent on a fresh channel to the configured API server. The reply is
 * mapped back only when T is UxCashDeskShiftActionResponse. Mapping failures in either direction
 * are rethrown as InvalidOperationException.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using MELNOTIX.Libs.Common.Logging;
using BRIRAREN.Libs.Protos.BookKeeping;
using System.Reflection;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class RegisterCashDeskReceiptService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// Static, so all instances share one logger; the initializer runs in the static
        /// constructor, whose declaring type is this class.
        /// </summary>
        private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);

        public RegisterCashDeskReceiptService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxRegisterCashDeskReceiptRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxRegisterCashDeskReceiptRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            RegisterCashDeskReceiptRequest protoRequest = MapToProtoFrom(uxRequest);

            // The using declaration disposes the channel when the method exits, on success or
            // exception, after the response has been mapped.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CashDeskShiftActionResponse response = await GrpcServices
                .SendRegisterCashDeskReceipt(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCashDeskShiftActionResponse))
            {
                // The receipt has already been sent at this point, so an unsupported T fails after
                // the server call. The log records the actual T, which the exception message
                // omits.
                _logger.Error($"RegisterCashDeskReceiptService.Unsupported response type: {typeof(T)}");
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                // The AutoMapper exception is kept as InnerException, so the mapping error's
                // detail is not lost.
                throw new InvalidOperationException(
                    "Failed to map CashDeskReceiptResponse to UxCashDeskReceiptResponse",
                    ex);
            }
        }

        /// <summary>
        /// Maps the request to the RegisterCashDeskReceiptRequest
        /// </summary>
        /// <param name="request">UxRegisterCashDeskReceiptRequest</param>
        /// <returns>RegisterCashDeskReceiptRequest</returns>
        /// <exception cref="InvalidOperationException">throws InvalidOperationException</exception>
        private RegisterCashDeskReceiptRequest MapToProtoFrom(UxRegisterCashDeskReceiptRequest request)
        {
            try
            {
                return _mapper.Map<RegisterCashDeskReceiptRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxRegisterCashDeskReceiptRequest to RegisterCashDeskReceiptRequest",
                    ex);
            }
        }
    }
}
