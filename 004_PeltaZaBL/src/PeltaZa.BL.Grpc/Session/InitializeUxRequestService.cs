/*
 * Maps a UxCommonIdRequest to the proto CommonIdRequest, sends it over a fresh channel, and maps
 * the reply to UxInitializeUxResponse. Mapping failures on the reply are wrapped in
 * InvalidOperationException.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using AutoMapper;
using Grpc.Net.Client;


namespace PeltaZa.BL.Grpc.Session;

public class InitializeUxRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request fails this check as well.
        if (request is not UxCommonIdRequest uxRequest)
            throw new InvalidOperationException("Unsupported request type.");

        // This mapping sits outside any try block, so its exceptions reach the caller unwrapped.
        var grpcRequest = _mapper.Map<BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest>(uxRequest);
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendInitializeUx(channel, grpcRequest).ConfigureAwait(false);

        // Checked only after the server call has completed.
        if (typeof(T) != typeof(UxInitializeUxResponse))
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
}
