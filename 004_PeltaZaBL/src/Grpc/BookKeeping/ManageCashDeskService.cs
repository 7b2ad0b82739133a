/*
 * Sends a cash desk to the gRPC API's manage endpoint. A UxCashDesk is mapped to a protobuf
 * CashDesk, sent over a channel created for this call and disposed when the method returns, and
 * the reply is mapped to T. T must be exactly UxCommonManageResponse.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class ManageCashDeskService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public ManageCashDeskService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Null or any type other than UxCashDesk and its subtypes throws ArgumentException, so
            // nothing is sent.
            if (request is not UxCashDesk req)
            {
                throw new ArgumentException("Request must be of type UxCashDesk", nameof(request));
            }
            var cashDesk = MapToProtoFrom(req);
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // T is checked only after this call has completed, so an unsupported T still submits
            // the cash desk before throwing.
            var response = await GrpcServices.SendManageCashdesk(channel, cashDesk).ConfigureAwait(false);

            // Exact type equality means a subclass of UxCommonManageResponse as T is rejected too.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", ex);
            }
        }

        /// <summary>
        /// Rethrows AutoMapper failures as InvalidOperationException with the cause as the inner
        /// exception.
        /// </summary>
        private CashDesk MapToProtoFrom(UxCashDesk request)
        {
            try
            {
                return _mapper.Map<CashDesk>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map UxCashDesk to CashDesk", ex);
            }
        }
    }
}
