/*
 * Opens or closes a cash desk shift over gRPC, choosing the call by the runtime type of the
 * request. UxOpenCashDeskShiftRequest is mapped to OpenCashDeskShiftRequest and sent with
 * SendOpenCashDeskShift, and UxCloseCashDeskShiftRequest is mapped to CloseCashDeskShiftRequest
 * and sent with SendCloseCashDeskShift. Both return a CashDeskShiftActionResponse, which is mapped
 * to UxCashDeskShiftActionResponse, the only T allowed. Any other request type, null included,
 * ends in ArgumentException.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class CashDeskShiftService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public CashDeskShiftService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // The channel is created before the request type is inspected, so it is opened and
            // disposed even when the request turns out to be unsupported.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
            try
            {
                // Determine request type and delegate to correct gRPC call

                if (request is UxOpenCashDeskShiftRequest uxOpenRequest)
                {
                    OpenCashDeskShiftRequest grpcReq = _mapper.Map<OpenCashDeskShiftRequest>(uxOpenRequest);
                    CashDeskShiftActionResponse response = await GrpcServices.SendOpenCashDeskShift(channel, grpcReq).ConfigureAwait(false);
                    // Exact Type equality, so a subclass of UxCashDeskShiftActionResponse is not
                    // accepted.
                    if (typeof(T) != typeof(UxCashDeskShiftActionResponse))
                    {
                        throw new InvalidOperationException("Unsupported response type.");
                    }

                    return _mapper.Map<T>(response);
                }

                // Close shift
                if (request is UxCloseCashDeskShiftRequest uxCloseRequest)
                {
                    // Same steps as the open branch, with the close mapping and the close call.
                    CloseCashDeskShiftRequest grpcReq = _mapper.Map<CloseCashDeskShiftRequest>(uxCloseRequest);
                    CashDeskShiftActionResponse response = await GrpcServices.SendCloseCashDeskShift(channel, grpcReq).ConfigureAwait(false);
                    if (typeof(T) != typeof(UxCashDeskShiftActionResponse))
                    {
                        throw new InvalidOperationException("Unsupported response type.");
                    }

                    return _mapper.Map<T>(response);
                }

                // Reached when neither pattern matches, including for a null request.
                throw new ArgumentException("Unsupported request type", nameof(request));
            }
            catch (Exception)
            {
                // Rethrows the caught exception unchanged and keeps its original stack trace.
                throw;
            }
        }

        #endregion
    }
}
