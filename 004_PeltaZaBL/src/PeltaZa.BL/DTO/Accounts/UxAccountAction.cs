namespace PeltaZa.BL.DTO.Accounts
{
    /// <summary>
    /// An action the cash desk asks for on the account's wallet before a payment
    /// (daily credit, entry days remaining, tempted amount).
    /// The server's contract has no account-action call yet (see AccountActionService).
    /// </summary>
    public class UxAccountAction
    {
        public int AccountId { get; set; }

        public int ActionCode { get; set; }

        public double? Amount { get; set; }

        public int? Delta { get; set; }

        public static UxAccountAction Create(UxAccount account, int actionCode, double? amount = null, int? delta = null)
        {
            if (account == null)
            {
                return null;
            }

            return new UxAccountAction
            {
                AccountId = account.AccountId,
                ActionCode = actionCode,
                Amount = amount,
                Delta = delta
            };
        }
    }
}
