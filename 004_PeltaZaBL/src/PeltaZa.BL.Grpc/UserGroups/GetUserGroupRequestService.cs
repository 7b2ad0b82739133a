/*
 * Fetches user groups for one request. The UI request is mapped to the proto UserGroupRequest and
 * sent over a new channel, and the reply is mapped to UxGetUserGroupsResponse. Mapping failures
 * become InvalidOperationException, and a wrong request type becomes ArgumentException.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.UserGroups;
using AutoMapper;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Users;


namespace PeltaZa.BL.Grpc.UserGroups;

public class GetUserGroupRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern and throws ArgumentException before MapToProto runs.
        if (request is not UxUserGroupRequest uxRequest)
            throw new ArgumentException("Request must be of type UserGroupRequest", nameof(request));

        var grpcRequest = MapToProto(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendGetGroupRequestAsync(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the server call, so the request is sent even when T is wrong.
        if (typeof(T) != typeof(UxGetUserGroupsResponse))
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
    private UserGroupRequest MapToProto(UxUserGroupRequest request)
    {
        if (request == null)
        {
            throw new ArgumentNullException(nameof(request), "Request cannot be null");
        }

        // Only exceptions thrown during mapping are wrapped here; the ArgumentNullException above
        // passes through as is.
        try
        {
            return _mapper.Map<UserGroupRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map UxUserGroupRequest to UserGroupRequest", ex);
        }
    }
}
