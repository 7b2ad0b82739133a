/*
 * Data carriers for POS operations. The request types have init-only fields whose strings default
 * to empty. The result type derives IsApproved from Outcome.
 */
using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.BL.Pos;

/// <summary>Purchase / refund request — mirrors <see cref="IPosClient"/>'s inputs. Amount in UAH.</summary>
public sealed class PosPurchaseRequest
{
    public decimal Amount { get; init; }
    public string MerchantId { get; init; } = string.Empty;
    public string TransactionUid { get; init; } = string.Empty;
}

public sealed class PosRefundRequest
{
    public decimal Amount { get; init; }
    public string MerchantId { get; init; } = string.Empty;
    public string TransactionUid { get; init; } = string.Empty;
    public string Rrn { get; init; } = string.Empty;
    public string AuthCode { get; init; } = string.Empty;
}

/// <summary>Result of one POS operation.</summary>
public sealed class PosOperationResult
{
    public PosOutcome Outcome { get; init; }
    /// <summary>
    /// True only for the Approved outcome; Declined and Unknown both give false.
    /// </summary>
    public bool IsApproved => Outcome == PosOutcome.Approved;

    /// <summary>Retrieval Reference Number.</summary>
    public string Rrn { get; init; } = string.Empty;
    public string RawMessage { get; init; } = string.Empty;
    public string ResponseCode { get; init; } = string.Empty;
    public string ErrorMessage { get; init; } = string.Empty;

    /// <summary>
    /// Builds a declined result carrying only the error message, with Rrn, RawMessage and
    /// ResponseCode left empty.
    /// </summary>
    public static PosOperationResult Declined(string message = "") => new()
    {
        Outcome = PosOutcome.Declined,
        ErrorMessage = message
    };
}
