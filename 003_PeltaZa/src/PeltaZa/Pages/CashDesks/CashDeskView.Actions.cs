using PeltaZa.BL.DTO.Accounts;

namespace PeltaZa.Pages.CashDesks;

internal partial class CashDeskView
{
    #region Actions

    /// <summary>
    /// The action the cashier has started in the center panel and confirms or cancels there.
    /// </summary>
    private enum ActionMode
    {
        Prepay,
        Return,
        Pay,
        PayWithRest,
        Credit,
    }

    /// <summary>
    /// Confirms the current action. A sale (pay, pay with rest, credit) first asks for the identifiers
    /// and employees the rates in the cart require; when the cashier cancels one, nothing is sold.
    /// </summary>
    private async void ConfirmCurrentAction()
    {
        // Only sales collect assignments, so prepay and return never open these dialogs. If
        // collection fails or the cashier cancels, the action stays open and nothing executes.
        if (_currentActionMode is ActionMode.Pay or ActionMode.PayWithRest or ActionMode.Credit
            && !await TryCollectAssignmentsAsync().ConfigureAwait(true))
        {
            return;
        }

        ExecuteCurrentActionAsync();
    }

    /// <summary>
    /// The wallet actions done on the account before the payment is registered.
    /// </summary>
    private static bool IsPrePaymentAction(AccountWalletActionType action) =>
        action is AccountWalletActionType.DailyCredit
            or AccountWalletActionType.EntryDayRemaining
            or AccountWalletActionType.TotalTemptedAmountPay;

    #endregion
}
