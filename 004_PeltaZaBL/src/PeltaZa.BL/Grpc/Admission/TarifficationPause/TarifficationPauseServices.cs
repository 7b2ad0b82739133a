/*
 * Four services share one request flow and differ only in which GrpcServices method they call.
 * TarifficationPauseServiceBase.ExecuteApiCallAsync checks that the request is a
 * UxTarifficationPauseRequest and that T is UxTarifficationPauseResponse. It maps the request to
 * the proto TarifficationPauseRequest, opens a channel to AppConfig.Instance.ApiGrpcServer, and
 * hands both to the abstract SendAsync. Each subclass implements SendAsync by forwarding to its
 * own GrpcServices call, and the base maps the returned TarifficationPauseResponse back to T.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Admission;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.TarifficationPause;

namespace PeltaZa.BL.Grpc.Admission.TarifficationPause
{
    public abstract class TarifficationPauseServiceBase : ApiHubConnectorBase
    {
        /// <summary>
        /// This field is private, so subclasses only supply SendAsync and never do any mapping
        /// themselves.
        /// </summary>
        private readonly IMapper _mapper;

        protected TarifficationPauseServiceBase(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Receives the channel the base opened, and implementations must not keep it because it is
        /// disposed when ExecuteApiCallAsync returns.
        /// </summary>
        protected abstract Task<TarifficationPauseResponse> SendAsync(
            global::Grpc.Net.Client.GrpcChannel channel,
            TarifficationPauseRequest request);

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxTarifficationPauseRequest uxRequest)
            {
                throw new ArgumentException("Request must be of type UxTarifficationPauseRequest", nameof(request));
            }

            // Checked before mapping, so a wrong T fails without opening a channel or calling the
            // server.
            if (typeof(T) != typeof(UxTarifficationPauseResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            var protoRequest = _mapper.Map<TarifficationPauseRequest>(uxRequest);

            // The channel stays open until the awaited SendAsync completes.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            var protoResponse = await SendAsync(channel, protoRequest).ConfigureAwait(false);

            return _mapper.Map<T>(protoResponse);
        }
    }

    /// <summary>
    /// Routes the shared flow to GrpcServices.SendPauseTariffication.
    /// </summary>
    public class PauseTarifficationService : TarifficationPauseServiceBase
    {
        public PauseTarifficationService(IMapper mapper) : base(mapper)
        {
        }

        protected override Task<TarifficationPauseResponse> SendAsync(
            global::Grpc.Net.Client.GrpcChannel channel,
            TarifficationPauseRequest request)
        {
            return GrpcServices.SendPauseTariffication(channel, request);
        }
    }

    /// <summary>
    /// Routes the shared flow to GrpcServices.SendReleaseTariffication.
    /// </summary>
    public class ReleaseTarifficationService : TarifficationPauseServiceBase
    {
        public ReleaseTarifficationService(IMapper mapper) : base(mapper)
        {
        }

        protected override Task<TarifficationPauseResponse> SendAsync(
            global::Grpc.Net.Client.GrpcChannel channel,
            TarifficationPauseRequest request)
        {
            return GrpcServices.SendReleaseTariffication(channel, request);
        }
    }

    /// <summary>
    /// Routes the shared flow to GrpcServices.SendGetTarifficationPauseState.
    /// </summary>
    public class GetTarifficationPauseStateService : TarifficationPauseServiceBase
    {
        public GetTarifficationPauseStateService(IMapper mapper) : base(mapper)
        {
        }

        protected override Task<TarifficationPauseResponse> SendAsync(
            global::Grpc.Net.Client.GrpcChannel channel,
            TarifficationPauseRequest request)
        {
            return GrpcServices.SendGetTarifficationPauseState(channel, request);
        }
    }

    /// <summary>
    /// Routes the shared flow to GrpcServices.SendGetTarifficationPausesReport.
    /// </summary>
    public class GetTarifficationPausesReportService : TarifficationPauseServiceBase
    {
        public GetTarifficationPausesReportService(IMapper mapper) : base(mapper)
        {
        }

        protected override Task<TarifficationPauseResponse> SendAsync(
            global::Grpc.Net.Client.GrpcChannel channel,
            TarifficationPauseRequest request)
        {
            return GrpcServices.SendGetTarifficationPausesReport(channel, request);
        }
    }
}
