/*
 * Outcomes of a terminal operation; Approved is zero and therefore the default.
 */
namespace PeltaZa.BL.Pos;

public enum PosOutcome
{
    Approved,
    Declined,
    Unknown
}
