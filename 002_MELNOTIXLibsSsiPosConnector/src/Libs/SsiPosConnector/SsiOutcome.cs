namespace MELNOTIX.Libs.SsiPosConnector;

/// <summary>
/// Outcome of an SSI exchange against a terminal, reduced from the terminal's raw response.
///
/// <para><see cref="Unknown"/> means the result could not be established. For a void, UNKNOWN means
/// the void may have gone through.</para>
/// </summary>
public enum SsiOutcome
{
    Approved,
    Declined,
    /// <summary>
    /// Not the same as Declined, because a void reported here may have gone through.
    /// </summary>
    Unknown,
}
