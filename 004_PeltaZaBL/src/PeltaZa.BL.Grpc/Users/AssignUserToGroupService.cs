/*
 * Assigns a user to a group. The UI request is mapped to the proto AssignUserToGroupRequest and
 * sent over a new channel, and the reply is mapped to UxCommonManageResponse. A wrong request type
 * becomes ArgumentException, and mapping failures become InvalidOperationException.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Users;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.Users;

public class AssignUserToGroupService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxAssignUserToGroupRequest uxRequest)
            throw new ArgumentException("Request must be of type UxAssignUserToGroupRequest", nameof(request));

        var grpcRequest = MapToProtoFrom(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendAssignUserToGroupAsync(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the assignment has been sent, so a wrong T still issues the server call.
        if (typeof(T) != typeof(UxCommonManageResponse))
            throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(response); // Explicit mapping
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map CommonManageResponse to UxCommonManageResponse", ex);
        }
    }

    /// <summary>
    /// Wraps AutoMapper errors so that callers see InvalidOperationException with the inner cause
    /// kept.
    /// </summary>
    private AssignUserToGroupRequest MapToProtoFrom(UxAssignUserToGroupRequest request)
    {
        try
        {
            return _mapper.Map<AssignUserToGroupRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map UxAssignUserToGroupRequest to AssignUserToGroupRequest", ex);
        }
    }
}
