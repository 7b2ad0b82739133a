/*
 * Takes a UxAdjustAccountBalanceRequest, converts it with the injected IMapper into the shared
 * proto AdjustAccountBalanceRequest, and sends it over a gRPC channel opened for this one call to
 * the configured API server. The CommonManageResponse that comes back is mapped to the caller's
 * result type. Mapping errors on either side are not wrapped, so they reach the caller as the
 * mapper raised them.
 */
using AutoMapper;

using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Accounts;

public class AdjustAccountBalanceService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public AdjustAccountBalanceService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // A null request also lands here, because null never matches the type pattern.
        if (request is not UxAdjustAccountBalanceRequest) throw new ArgumentException("Request must be of type UxAdjustAccountBalanceRequest", nameof(request));

        BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest libsProtoRequest = _mapper.Map<BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest>(request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
        CommonManageResponse grpcResponse = await GrpcServices.SendAdjustAccountBalance(channel, libsProtoRequest).ConfigureAwait(false);

        if (typeof(T) != typeof(UxCommonManageResponse)) throw new InvalidOperationException("Unsupported response type.");
        return _mapper.Map<T>(grpcResponse);
    }
}
