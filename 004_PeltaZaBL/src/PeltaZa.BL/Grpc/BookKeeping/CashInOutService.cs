using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    // Simple wrapper DTO used to select cashin/cashout intent when calling this service.
    // This wrapper keeps the ApiHubConnectorBase generic
    // ExecuteApiCallAsync signature.
    public class UxCashInRequest
    {
        /// <summary>
        /// Only the wrapper type carries the cash-in intent. The payload is the shared
        /// UxCashInOutRequest.
        /// </summary>
        public UxCashInOutRequest Request { get; set; }
    }

    public class UxCashOutRequest
    {
        /// <summary>
        /// Holds the same payload as UxCashInRequest. Only the wrapper type sends it to the
        /// cash-out call.
        /// </summary>
        public UxCashInOutRequest Request { get; set; }
    }

    /// <summary>
    /// Handles cash-in and cash-out through one connector and picks the gRPC call by wrapper type.
    /// </summary>
    public class CashInOutService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public CashInOutService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // The TT generic parameter is passed from the caller. To determine whether
            // this is cash-in or cash-out the caller passes a UxCashInRequest / UxCashOutRequest wrapper.

            if (request is UxCashInOutRequest)
            {
                // we can't tell intent from type alone here.
                throw new InvalidOperationException("Call CashInAsync or CashOutAsync with proper request type wrappers.");
            }

            // The wrapped Request is what gets mapped and sent. The wrapper itself never reaches
            // the gRPC layer.
            if (request is UxCashInRequest cashInWrapper)
            {
                CashInOutRequest grpcReq = _mapper.Map<CashInOutRequest>(cashInWrapper.Request);
                CashDeskShiftActionResponse response = await GrpcServices.SendCashInAsync(channel, grpcReq).ConfigureAwait(false);
                // T is not checked here. It must be a type the mapper can build from
                // CashDeskShiftActionResponse.
                return _mapper.Map<T>(response);
            }

            if (request is UxCashOutRequest cashOutWrapper)
            {
                CashInOutRequest grpcReq = _mapper.Map<CashInOutRequest>(cashOutWrapper.Request);
                CashDeskShiftActionResponse response = await GrpcServices.SendCashOutAsync(channel, grpcReq).ConfigureAwait(false);
                return _mapper.Map<T>(response);
            }

            // Null requests also land here, because a type pattern never matches null.
            throw new ArgumentException("Unsupported request type", nameof(request));
        }

        #endregion
    }
}
