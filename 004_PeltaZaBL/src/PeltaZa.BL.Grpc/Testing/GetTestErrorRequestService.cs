/*
 * Sends the parameterless test-error call and maps whatever comes back to T; the request argument
 * is not used.
 */
using PeltaZa.BL.Common;
using AutoMapper;
using Grpc.Net.Client;


namespace PeltaZa.BL.Grpc.Testing;

public class GetTestErrorRequestService(IMapper mapper) : ApiHubConnectorBase
{
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
        var response = await GrpcServices.SendGetTestError(channel).ConfigureAwait(true);
        return _mapper.Map<T>(response);
    }
}
