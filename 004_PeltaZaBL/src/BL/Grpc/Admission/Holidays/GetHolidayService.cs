/*
 * Retrieves holidays for the ids in a UxCommonIdsRequest. The request is converted into the proto
 * CommonIdsRequest and sent on a per-call gRPC channel. The HolidaysResponse that comes back is
 * mapped to UxHolidayResponse rather than to the common manage response used by the write calls.
 * Any mapping failure is rethrown as InvalidOperationException with its cause attached.
 */
using AutoMapper;
using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Holidays;

public class GetHolidayService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public GetHolidayService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        if (request is not UxCommonIdsRequest) throw new ArgumentException("Request must be of type UxCommonIdRequest", nameof(request));

        CommonIdsRequest libsProtoRequest = MapToProtoFrom((UxCommonIdsRequest)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        // The channel from the line above stays open until this method exits, so the awaited call
        // finishes before disposal.
        BRIRAREN.Libs.Protos.Admission.HolidaysResponse _grpcResponse = await GrpcServices.SendGetHolidayRequest(channel, libsProtoRequest).ConfigureAwait(false);

        // T has to be exactly UxHolidayResponse; this is the only result type for which the
        // service maps the proto holidays.
        if (typeof(T) != typeof(UxHolidayResponse)) throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(_grpcResponse);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map GetHoliday response", exception);
        }
    }

    /// <summary>
    /// Converts the id request on its own, and reports request-side conversion failures with their
    /// own message.
    /// </summary>
    private CommonIdsRequest MapToProtoFrom(UxCommonIdsRequest request)
    {
        try
        {
            return _mapper.Map<CommonIdsRequest>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map CommonIdRequest", exception);
        }
    }
}
