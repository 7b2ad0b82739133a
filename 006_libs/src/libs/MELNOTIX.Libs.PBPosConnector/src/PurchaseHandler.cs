/*
 * Approves purchase requests with no device or network call: the reply echoes the request's
 * method, step and amount, sets approvalCode 999999 and responseCode 0000, and leaves every other
 * PurchaseResponseParams field empty. CanHandle matches Purchase in any case; any request that is
 * not a PurchaseRequest throws ArgumentException, which PosListener reports as an internal error.
 */
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;

namespace MELNOTIX.Libs.PBPosConnector;

public sealed class PurchaseHandler : IPosCommandHandler
{
    public bool CanHandle(string method) => string.Equals(method, "Purchase", StringComparison.OrdinalIgnoreCase);

    public Task<object> HandleAsync(object request, CancellationToken ct)
    {
        if (request is not PurchaseRequest req)
            throw new ArgumentException("Request must be PurchaseRequest", nameof(request));

        PurchaseResponse resp = new()
        {
            Method = req.Method,
            Step = req.Step,
            Params = new PurchaseResponseParams
            {
                Amount = req.Params.Amount,
                ApprovalCode = "999999",
                ResponseCode = "0000"
            },
            Error = false,
            ErrorDescription = string.Empty
        };

        return Task.FromResult<object>(resp);
    }
}
