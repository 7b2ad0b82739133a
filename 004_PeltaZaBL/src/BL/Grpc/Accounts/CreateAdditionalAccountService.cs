/*
 * Sends a request for an additional account. The UxAdditionalAccountRequest is checked, converted
 * by MapToProtoFrom into the proto AdditionalAccountRequest, and sent on a gRPC channel opened
 * just for this call. The server's CommonManageResponse is mapped to UxCommonManageResponse. Both
 * conversions turn mapper failures into InvalidOperationException and keep the original error as
 * the inner exception.
 */
using AutoMapper;
using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Accounts;

public class CreateAdditionalAccountService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public CreateAdditionalAccountService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // Null input fails this pattern too, so callers get ArgumentException instead of a later
        // NullReferenceException.
        if (request is not UxAdditionalAccountRequest) throw new ArgumentException("Request must be of type UxAdditionalAccountRequest", nameof(request));

        BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest libsProtoRequest = MapToProtoFrom((UxAdditionalAccountRequest)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        CommonManageResponse _grpcResponse = await GrpcServices.SendCreateAdditionalAccount(channel, libsProtoRequest).ConfigureAwait(false);

        // Only the exact type UxCommonManageResponse is accepted; any other T throws even though
        // the server call has completed.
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
    /// The parameter is already the concrete type here, so this helper only has to convert it and
    /// attach a descriptive message when conversion fails.
    /// </summary>
    private BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest MapToProtoFrom(UxAdditionalAccountRequest request)
    {
        try
        {
            return _mapper.Map<BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map UxAdditionalAccountRequest to AdditionalAccountRequest", exception);
        }
    }
}
