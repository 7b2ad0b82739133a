/*
 * Card payment result: a success flag, the Rrn, a message and a separate error message, each
 * string starting empty.
 */
namespace MELNOTIX.Libs.PBPosConnector.DTO;

public class CardPaymentResponse
{
    public bool Success { get; set; }
    public string Rrn { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
    public string ErrorMessage { get; set; } = string.Empty;
}
