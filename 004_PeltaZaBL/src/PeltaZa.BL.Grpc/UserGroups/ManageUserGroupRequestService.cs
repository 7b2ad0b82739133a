/*
 * Creates or edits a user group. It maps a UxUserGroup to the proto UserGroup, wraps that in a
 * ManageUserGroupRequest, and sends it over a new channel. The reply is then mapped to
 * UxCommonManageResponse, and mapping failures become InvalidOperationException.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.UserGroups;

public class ManageUserGroupRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern and throws ArgumentException before MapToProto runs.
        if (request is not UxUserGroup uxRequest)
            throw new ArgumentException("Request must be of type UxUserGroup", nameof(request));

        var grpcRequest = MapToProto(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendManageUserGroupRequestAsync(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the request has been sent.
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

    // Ensure request is not null before mapping
    private ManageUserGroupRequest MapToProto(UxUserGroup requestItem)
    {
        if (requestItem == null)
        {
            throw new ArgumentNullException(nameof(requestItem), "Request cannot be null");
        }

        try
        {
            // AutoMapper maps only the inner UserGroup; the outer request is built by hand with
            // that group as its only set field.
            return new ManageUserGroupRequest
            {
                UserGroup = _mapper.Map<UserGroup>(requestItem)
            };
        }
        catch (Exception ex)
        {
            // Any exception from mapping the group is kept as the inner exception.
            throw new InvalidOperationException("Failed to map UxUserGroup to UserGroup", ex);
        }
    }
}
