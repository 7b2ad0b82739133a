/*
 * Sends one UxHoliday record to the API server. MapToProtoFrom converts it to the proto Holiday,
 * which travels on a gRPC channel made for this call only. The CommonManageResponse is then mapped
 * to UxCommonManageResponse. Errors from either conversion are rewrapped as
 * InvalidOperationException, with the original exception kept as the inner one.
 */
using AutoMapper;
using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Holidays;

public class ManageHolidayService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public ManageHolidayService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null holiday does not match the pattern and throws here as well.
        if (request is not UxHoliday) throw new ArgumentException("Request must be of type UxHoliday", nameof(request));

        // The cast through object is needed because TT is generic; the check above ensures it is a
        // UxHoliday.
        BRIRAREN.Libs.Protos.Admission.Holiday libsProtoRequest = MapToProtoFrom((UxHoliday)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        CommonManageResponse _grpcResponse = await GrpcServices.SendManageHoliday(channel, libsProtoRequest).ConfigureAwait(false);

        // Only the exact type UxCommonManageResponse is supported as the result.
        if (typeof(T) != typeof(UxCommonManageResponse)) throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(_grpcResponse);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map ManageHoliday response", exception);
        }
    }

    /// <summary>
    /// The proto type is fully qualified, so the namespace of the target class is explicit at each
    /// use.
    /// </summary>
    private BRIRAREN.Libs.Protos.Admission.Holiday MapToProtoFrom(UxHoliday request)
    {
        try
        {
            return _mapper.Map<BRIRAREN.Libs.Protos.Admission.Holiday>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map UxHoliday to Proto", exception);
        }
    }
}
