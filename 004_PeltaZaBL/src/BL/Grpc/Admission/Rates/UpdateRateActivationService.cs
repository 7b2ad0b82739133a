/*
 * Maps a UxCommonActionRequest to the proto CommonActionRequest, sends it to the rate activation
 * endpoint on a per-call gRPC channel, and maps the CommonManageResponse to
 * UxCommonManageResponse.
 */
using AutoMapper;

using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.Rates;

public class UpdateRateActivationService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public UpdateRateActivationService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        if (request is not UxCommonActionRequest) throw new ArgumentException("Request must be of type UxRateActionRequest", nameof(request));

        // This mapping is not wrapped in a try block, so mapper exceptions reach the caller
        // unchanged.
        CommonActionRequest libsProtoRequest = _mapper.Map<CommonActionRequest>(request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
        CommonManageResponse grpcResponse = await GrpcServices.SendManageRateActivation(channel, libsProtoRequest).ConfigureAwait(false);

        // T must be exactly UxCommonManageResponse.
        if (typeof(T) != typeof(UxCommonManageResponse)) throw new InvalidOperationException("Unsupported response type.");

        return _mapper.Map<T>(grpcResponse);
    }
}
