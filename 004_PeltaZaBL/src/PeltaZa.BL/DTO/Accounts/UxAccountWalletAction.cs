namespace PeltaZa.BL.DTO.Accounts
{
    /// <summary>
    /// A wallet action offered for the selected account at the cash desk.
    /// </summary>
    public class UxAccountWalletAction
    {
        /// <summary>
        /// Nullable, so "no action" stays distinct from DailyCredit, the enum's zero value.
        /// </summary>
        public AccountWalletActionType? Action { get; set; }
    }

    public enum AccountWalletActionType
    {
        DailyCredit,
        EntryDayRemaining,
        TotalTemptedAmountPay
    }
}
