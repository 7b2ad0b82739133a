/*
 * Answers ping requests without any device or network call by echoing the request's method and
 * step in a PingResponse marked successful with code "00" and responseCode "0000". CanHandle
 * accepts "Ping" and "PingDevice" in any letter case, the same two names PosListener routes down
 * its ping path.
 */
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;

namespace MELNOTIX.Libs.PBPosConnector;

public sealed class PingHandler : IPosCommandHandler
{
    private static readonly HashSet<string> Supported =
        new(StringComparer.OrdinalIgnoreCase) { "Ping", "PingDevice" };

    public bool CanHandle(string method) => Supported.Contains(method);

    public Task<object> HandleAsync(object request, CancellationToken ct)
    {
        // PosListener passes a deserialized PingMessage here; any other type throws, and the
        // listener's catch turns that into a 1998 error reply.
        if (request is not PingMessage req)
            throw new ArgumentException("Request must be PingMessage", nameof(request));

        PingResponse resp = new()
        {
            Method = req.Method,
            Step = req.Step,
            Params = new PingResponseParams
            {
                Code = "00",
                ResponseCode = "0000"
            },
            Error = false,
            ErrorDescription = string.Empty
        };
        return Task.FromResult<object>(resp);
    }
}
