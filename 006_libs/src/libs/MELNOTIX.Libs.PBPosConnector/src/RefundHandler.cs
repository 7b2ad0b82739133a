/*
 * Approves refund requests with no device or network call: the reply echoes method, step and
 * amount, sets approvalCode 999999 and responseCode 0000, and sets TxnType to "2" and TrnStatus to
 * "1". CanHandle matches Refund in any case; any request that is not a RefundRequest throws
 * ArgumentException, which PosListener reports as an internal error.
 */
using MELNOTIX.Libs.PBPosConnector.DTO.Request;
using MELNOTIX.Libs.PBPosConnector.DTO.Response;

namespace MELNOTIX.Libs.PBPosConnector;

public sealed class RefundHandler : IPosCommandHandler
{
    public bool CanHandle(string method) => string.Equals(method, "Refund", StringComparison.OrdinalIgnoreCase);

    public Task<object> HandleAsync(object request, CancellationToken ct)
    {
        if (request is not RefundRequest req)
            throw new ArgumentException("Request must be RefundRequest", nameof(request));

        RefundResponse resp = new()
        {
            Method = req.Method,
            Step = req.Step,
            Params = new RefundResponseParams
            {
                Amount = req.Params.Amount,
                ApprovalCode = "999999",
                ResponseCode = "0000",
                TxnType = "2",
                TrnStatus = "1"
            },
            Error = false,
            ErrorDescription = string.Empty
        };
        return Task.FromResult<object>(resp);
    }
}
