/*
 * Updates a user. The UI request is mapped to the proto UpdateUserRequest and sent over a new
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

public class UpdateUserRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails the pattern too and throws ArgumentException.
        if (request is not UxUpdateUserRequest uxRequest)
            throw new ArgumentException("Request must be of type UxUpdateUserRequest", nameof(request));

        var grpcRequest = MapToProtoFrom(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendUpdateUserRequest(channel, grpcRequest).ConfigureAwait(false);

        // Checked after the update has been sent, so a wrong T still applies the change.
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
    private UpdateUserRequest MapToProtoFrom(UxUpdateUserRequest request)
    {
        try
        {
            return _mapper.Map<UpdateUserRequest>(request);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Failed to map UpdateUserRequest", ex);
        }
    }
}
