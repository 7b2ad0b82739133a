/*
 * Confirms an account over gRPC. The UxConfirmAccountRequest is mapped to the proto
 * ConfirmAccountRequest and sent on a channel that lives only for this call. The
 * ConfirmAccountResponse is then mapped back to UxConfirmAccountResponse. Only the response-side
 * mapping is wrapped in an InvalidOperationException.
 */
using AutoMapper;
using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Accounts;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;

namespace PeltaZa.BL.Grpc.Accounts;

public class ConfirmAccountService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public ConfirmAccountService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        if (request is not UxConfirmAccountRequest) throw new ArgumentException("Request must be of type UxConfirmAccountRequest", nameof(request));

        ConfirmAccountRequest libsProtoRequest = _mapper.Map<ConfirmAccountRequest>(request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        ConfirmAccountResponse _grpcResponse = await GrpcServices.SendConfirmAccountAsync(channel, libsProtoRequest).ConfigureAwait(false);

        // The comparison is exact, so a subclass of UxConfirmAccountResponse passed as T is
        // rejected as well.
        if (typeof(T) != typeof(UxConfirmAccountResponse)) throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(_grpcResponse);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map ConfirmAccountResponse to UxConfirmAccountResponse", exception);
        }
    }
}
