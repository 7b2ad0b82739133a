namespace PeltaZa.BL.DTO.Accounts
{
    /// <summary>
    /// A wallet action offered for the selected account at the cash desk.
    /// </summary>
    public class UxAccountDuroType
    {
        public AccountDuroTypeAction? Action { get; set; }
    }

    public enum AccountDuroTypeAction
    {
        DailyCredit,
        EntryDayRemaining,
        TotalTemptedAmountPay
    }
}
