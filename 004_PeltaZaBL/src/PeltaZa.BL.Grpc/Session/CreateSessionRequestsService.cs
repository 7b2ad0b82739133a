/*
 * Performs the login call. It resets the shared headers to the device-only set, sends the mapped
 * session request over a new channel and maps the reply to UxSessionInfoResponse. It then
 * re-initializes the headers with the returned session id and language.
 */
using PeltaZa.BL.Common;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Sessions;
using AutoMapper;
using Grpc.Core;
using Grpc.Net.Client;


namespace PeltaZa.BL.Grpc.Session;

public class CreateSessionRequestsService(IMapper mapper) : ApiHubConnectorBase
{
    private static readonly Logger _logger = new(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
    private readonly IMapper _mapper = mapper;

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        try
        {
            // Must come before the call so that any earlier session's headers are dropped before
            // the new session exists.
            JTHeaders.Initialize();
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer!);
            // A null request also fails this pattern and throws ArgumentException.
            if (request is not UxSessionRequest sessionRequest) throw new ArgumentException("Invalid request type.");
            var protoRequest = CreateSessionRequestFactory.Create(sessionRequest);
            var response = await GrpcServices.SendRequestAsync(channel, protoRequest).ConfigureAwait(true);

            // Explicit mapping to ensure T is UxSessionInfoResponse
            if (typeof(T) != typeof(UxSessionInfoResponse))
                throw new InvalidOperationException("Unsupported response type.");

            // The cast through object is needed because T is generic; the earlier typeof check
            // ensures it is UxSessionInfoResponse.
            var userSession = _mapper.Map<T>(response);
            if (userSession is not null)
                JTHeaders.Initialize(((UxSessionInfoResponse)(object)userSession)!.SessionId,
                    ((UxSessionInfoResponse)(object)userSession)!.LanguageCode);
            return userSession;
        }
        catch (Exception exc)
        {
            // Only RpcExceptions whose status is not Unauthenticated are logged. Every exception,
            // logged or not, is rethrown unchanged.
            if (exc is RpcException { StatusCode: not StatusCode.Unauthenticated })
                _logger.Error(exc.Message, exc);

            throw;
        }
    }
}
