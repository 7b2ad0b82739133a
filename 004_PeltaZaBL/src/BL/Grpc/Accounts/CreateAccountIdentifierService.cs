/*
 * Asks the API server to create an account identifier. ExecuteApiCallAsync checks the input type
 * and has MapToProtoFrom build the proto CreateAccountIdentifierRequest. It then sends that
 * request on a channel created for this call alone and maps the CommonManageResponse to
 * UxCommonManageResponse. A failure in either mapping step comes out as InvalidOperationException,
 * with the mapper's exception kept as the inner exception.
 */
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Accounts;

public class CreateAccountIdentifierService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public CreateAccountIdentifierService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        if (request is not UxCreateAccountIdentifierRequest) throw new ArgumentException("Request must be of type UxCreateAccountIdentifierRequest", nameof(request));

        // The detour through object lets the unconstrained TT be cast to the concrete class, and
        // the type check above guarantees the cast succeeds.
        CreateAccountIdentifierRequest libsProtoRequest = MapToProtoFrom((UxCreateAccountIdentifierRequest)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        CommonManageResponse _grpcResponse = await GrpcServices.SendCreateAccountIdentifier(channel, libsProtoRequest).ConfigureAwait(false);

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
    /// Request-side mapping gets its own try block and message, so a failure here can be told apart
    /// from a failure in response mapping.
    /// </summary>
    private CreateAccountIdentifierRequest MapToProtoFrom(UxCreateAccountIdentifierRequest request)
    {
        try
        {
            return _mapper.Map<CreateAccountIdentifierRequest>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map CreateAccountIdentifierRequest", exception);
        }
    }
}
