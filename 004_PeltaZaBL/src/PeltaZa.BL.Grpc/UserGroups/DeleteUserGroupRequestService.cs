/*
 * Deletes a user group. The UI request is mapped to the proto DeleteUserGroupRequest and sent over
 * a new channel, and the reply is mapped to UxCommonManageResponse. Mapping failures in either
 * direction surface as InvalidOperationException with the cause attached.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.UserGroups;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.UserGroups;

public class DeleteUserGroupRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxDeleteUserGroupRequest uxRequest)
            throw new ArgumentException("Request must be of type DeleteUserGroupRequest", nameof(request));

        var grpcRequest = MapToProto(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendDeleteUserGroupRequestRequestAsync(channel, grpcRequest).ConfigureAwait(false);

        // Checked only after the delete has been sent, so a wrong T still issues the server call.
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
    /// Wraps AutoMapper errors so that callers see InvalidOperationException with the inner
    /// exception kept.
    /// </summary>
    private DeleteUserGroupRequest MapToProto(UxDeleteUserGroupRequest request)
    {
        try
        {
            return _mapper.Map<DeleteUserGroupRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map DeleteUserGroupRequest", ex);
        }
    }
}
