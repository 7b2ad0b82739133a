/*
 * Sends a UxRate to the API server. MapToProtoFrom converts it to the proto Rate, which goes out
 * on a gRPC channel created per call. The reply, a CommonManageResponse, is mapped to
 * UxCommonManageResponse. Both conversion steps turn mapper errors into InvalidOperationException
 * and keep the original exception.
 */
using AutoMapper;
using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates;

public class ManageRateService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public ManageRateService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null rate also fails the pattern and throws ArgumentException.
        if (request is not UxRate) throw new ArgumentException("Request must be of type UxRate", nameof(request));

        // Casting via object lets the generic TT be treated as UxRate after the check above.
        BRIRAREN.Libs.Protos.Admission.Rate libsProtoRequest = MapToProtoFrom((UxRate)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        CommonManageResponse _grpcResponse = await GrpcServices.SendManageRate(channel, libsProtoRequest).ConfigureAwait(false);

        // The comparison is exact, so only UxCommonManageResponse itself is accepted as T.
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
    /// Gives request-side mapping failures a message of their own.
    /// </summary>
    private BRIRAREN.Libs.Protos.Admission.Rate MapToProtoFrom(UxRate request)
    {
        try
        {
            return _mapper.Map<BRIRAREN.Libs.Protos.Admission.Rate>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map UxRate to Rate", exception);
        }
    }
}
