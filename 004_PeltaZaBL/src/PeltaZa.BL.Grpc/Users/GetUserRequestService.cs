/*
 * Fetches one user. The UI request is mapped to the proto UserRequest and sent over a new channel,
 * and the reply is mapped to UxUserResponse. A wrong request type throws ArgumentException, and
 * mapping failures throw InvalidOperationException.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Users;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.Users;

public class GetUserRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxUserRequest uxRequest)
            throw new ArgumentException("Request must be of type UxUserRequest", nameof(request));

        var grpcRequest = MapToProtoFrom(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendGetUserRequest(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the server call has returned.
        if (typeof(T) != typeof(UxUserResponse))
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
    /// Wraps AutoMapper errors so that callers get InvalidOperationException with the inner cause.
    /// </summary>
    private UserRequest MapToProtoFrom(UxUserRequest request)
    {
        try
        {
            return _mapper.Map<UserRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map CopyUserGroupRequest", ex);
        }
    }
}
