/*
 * Copies a user group. The UI request is mapped to the proto CopyUserGroupRequest and sent over a
 * new channel, and the reply is mapped to UxCommonManageResponse. Each mapping failure is rethrown
 * as InvalidOperationException with the cause attached.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.UserGroups;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.UserGroups;

public class CopyUserGroupRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxCopyUserGroupRequest uxRequest)
            throw new ArgumentException("Request must be of type UxCopyUserGroupRequest", nameof(request));

        var grpcRequest = MapToProto(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendCopyUserGroupRequestAsync(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the server call, so the copy is sent even when T is wrong.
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
    /// Wraps AutoMapper errors so that callers see InvalidOperationException carrying the original
    /// exception as its inner exception.
    /// </summary>
    private CopyUserGroupRequest MapToProto(UxCopyUserGroupRequest request)
    {
        try
        {
            return _mapper.Map<CopyUserGroupRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map CopyUserGroupRequest", ex);
        }
    }
}
