/*
 * Sends a UxRateDetailSchedule to the API server. MapToProtoFrom converts it to the proto
 * RateDetailSchedule, which is sent on a per-call gRPC channel to the configured server address.
 * The CommonManageResponse is mapped to UxCommonManageResponse. Each mapping failure becomes an
 * InvalidOperationException whose inner exception holds the mapper's original error.
 */
using AutoMapper;
using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates;

public class ManageRateDetailScheduleService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public ManageRateDetailScheduleService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null schedule fails this pattern as well and is reported as ArgumentException.
        if (request is not UxRateDetailSchedule) throw new ArgumentException("Request must be of type UxRateDetailSchedule", nameof(request));

        // The cast goes through object because TT is a type parameter; the check above guarantees
        // the runtime type.
        BRIRAREN.Libs.Protos.Admission.RateDetailSchedule libsProtoRequest = MapToProtoFrom((UxRateDetailSchedule)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        // ConfigureAwait(false) means the continuation does not need the caller's synchronization
        // context.
        CommonManageResponse _grpcResponse = await GrpcServices.SendManageRateDetailSchedule(channel, libsProtoRequest).ConfigureAwait(false);

        // Only the exact type UxCommonManageResponse passes; other result types throw.
        if (typeof(T) != typeof(UxCommonManageResponse)) throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(_grpcResponse);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", exception);
        }
    }

    /// <summary>
    /// Converts the schedule and gives request-side failures their own message, separate from
    /// response mapping.
    /// </summary>
    private BRIRAREN.Libs.Protos.Admission.RateDetailSchedule MapToProtoFrom(UxRateDetailSchedule request)
    {
        try
        {
            return _mapper.Map<BRIRAREN.Libs.Protos.Admission.RateDetailSchedule>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map UxRateDetailSchedule to RateDetailSchedule", exception);
        }
    }
}
