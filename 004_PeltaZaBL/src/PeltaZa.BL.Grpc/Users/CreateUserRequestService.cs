/*
 * Creates a user. The UI request is mapped to the proto CreateUserRequest and sent over a new
 * channel, and the reply is mapped to UxCommonManageResponse. A wrong request type throws
 * ArgumentException, and mapping failures throw InvalidOperationException.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Users;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.Users;

public class CreateUserRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxCreateUserRequest uxRequest)
            throw new ArgumentException("Request must be of type UxCreateUserRequest", nameof(request));

        var grpcRequest = MapToProtoFrom(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendCreateUserRequest(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the create call has been sent, so a wrong T still creates the user.
        if (typeof(T) != typeof(UxCommonManageResponse))
            throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(response); // Explicit mapping
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map GetUserGroupsResponse to UxGetUserGroupsResponse", ex);
        }
    }

    /// <summary>
    /// Wraps AutoMapper errors so that callers get InvalidOperationException with the original
    /// exception inside.
    /// </summary>
    private CreateUserRequest MapToProtoFrom(UxCreateUserRequest request)
    {
        try
        {
            return _mapper.Map<CreateUserRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map UpdateUserRequest", ex);
        }
    }
}
