/*
 * Lists the users in a group. The UI request is mapped to the proto UsersInGroupRequest and sent
 * over a new channel, and the reply is mapped to UxUsersInGroupResponse. Mapping failures in
 * either direction become InvalidOperationException with the original exception attached.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.UserGroups;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.UserGroups;

public class GetUsersInGroupRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxUsersInGroupRequest uxRequest)
            throw new ArgumentException("Request must be of type UxUsersInGroupRequest", nameof(request));

        var grpcRequest = MapToProto(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendGetUsersInGroupRequestAsync(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the server call has returned.
        if (typeof(T) != typeof(UxUsersInGroupResponse))
            throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(response); // Explicit mapping
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map UsersInGroupResponse to UxUsersInGroupResponse", ex);
        }
    }

    /// <summary>
    /// Wraps AutoMapper errors so that callers get InvalidOperationException with the inner cause.
    /// </summary>
    private UsersInGroupRequest MapToProto(UxUsersInGroupRequest request)
    {
        try
        {
            return _mapper.Map<UsersInGroupRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map UsersInGroupRequest", ex);
        }
    }
}
