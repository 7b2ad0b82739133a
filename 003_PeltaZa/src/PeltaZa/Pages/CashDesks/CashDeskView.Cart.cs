/*
 * Routes cash desk tile clicks into the cart model, recomputes the center summary rows (total,
 * balance, to pay) from the cart and the selected account, resets the account-related controls
 * after a client is unbound or cleared, and closes the shift. UpdateTotalsFromCart reads
 * _model.RCartRatesList and _selectedAccount, writes the results into the _centerSummaryItems
 * rows, whose change notifications refresh the bound view, and then calls the button-state
 * updaters. Closing a shift polls the model until the server reports completion, resets the
 * session and button state, and clears the busy state in a finally block on every exit path.
 */
using MELNOTIX.Libs.Common.Logging;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.BookKeeping;
using PeltaZa.BL.DTO;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Pos;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.CashDesks;
using Syncfusion.Windows.Controls.Input;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Windows.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Wpf.Ui.Controls;
using Wpf.Ui.Extensions;
using Button = System.Windows.Controls.Button;
using MessageBox = System.Windows.MessageBox;
using Window = System.Windows.Window;

namespace PeltaZa.Pages.CashDesks;

/// <summary>
/// Interaction logic for CashDeskView.xaml
/// </summary>
internal partial class CashDeskView : Page, INavigationPage
{
    /// <summary>
    /// The argument's runtime type picks the action: the back token reloads the rate groups, an
    /// enumerable of rates opens that group while in group mode, and a single UxRate is added to
    /// the cart otherwise. An argument of any other type does nothing.
    /// </summary>
    private async void OnCashDeskTileClicked(object sender, Object? e)
    {
        // Sentinel: footer "back" tile pressed in rate-group context.
        if (e is string s && s == CashDeskViewModel.BackToken)
        {
            // Returning here keeps the sentinel string out of the group and rate branches below.
            await _model.LoadActiveRateGroupsAsync().ConfigureAwait(true);
            return;
        }

        if (_model.IsRateGroup)
        {
            if (e is IEnumerable<UxRate> rates)
                _model.ShowRatesForGroup(rates);
        }
        else
        {
            if (e is UxRate rate)
                _model.AddRateToCart(rate);
        }
    }
    
    /// <summary>
    /// Fills the Total, Balance and To Pay rows. Example without prepayment: total 30 and displayed
    /// balance 12 give to pay 18, while total 30 and balance -5 give 30, because a negative balance
    /// counts as zero. With prepayment: total 25, prepayment 10 and balance 8 give regular max(0,
    /// 25 - 8 - 10) = 7, so to pay is 7 + 10 = 17.
    /// </summary>
    private void UpdateTotalsFromCart()
    {
        double totalSum = 0.0d;
        try
        {
            var cart = _model?.RCartRatesList;
            if (cart != null)
            {
                foreach (var r in cart)
                    totalSum += r.Price;
            }
        }
        catch
        {
            // A failure while summing sets the total to zero rather than leaving a partial sum.
            totalSum = 0.0d;
        }

        // Post the Total row update asynchronously so it won't block the balance update
        if (Dispatcher.CheckAccess())
            _centerSummaryItems[RowIdxTotal].Value = (float)totalSum;
        else
            Dispatcher.BeginInvoke(new System.Action(() => _centerSummaryItems[RowIdxTotal].Value = (float)totalSum), DispatcherPriority.Render);

        // Prefer to fetch balances from the selected account if available
        double accBalance = _selectedAccount?.Balance ?? 0.0d;
        double bonus = _selectedAccount?.BonusBalance ?? 0.0d;
        // The Balance row and the to-pay math use the displayed balance, while panel blocking and
        // the debt branch below use account balance plus bonus balance.
        var balanceDisplay = GetDisplayedBalance();

        try
        {
            _centerSummaryItems[RowIdxBalance].Value = (float)balanceDisplay;
            var totalAvailable = accBalance + bonus;
            // Blocking happens only when balance plus bonus is below zero. With no selected
            // account both are 0, so the panel stays unblocked.
            SetBottomPanelBlocked(totalAvailable < 0.0d);
        }
        catch
        {
            // ignored
        }

        // Compute "Pay with rest" per new rules: showResT = (cart empty) AND (balance negative)
        bool cartEmpty;
        try
        {
            // A null model or cart gives a count of 0 and counts as empty; an exception counts as
            // not empty, which skips the debt branch.
            cartEmpty = (_model?.RCartRatesList?.Count).GetValueOrDefault() == 0;
        }
        catch
        {
            cartEmpty = false;
        }

        var balanceForBonus = accBalance + bonus;
        // Debt branch: balance -20 and bonus 5 give -15, so To Pay shows 15. The early return
        // skips the pay-with-rest, return and credit button updates that the normal path runs.
        if (cartEmpty && balanceForBonus < 0.0d)
        {
            var bonusDebt = Math.Abs(balanceForBonus);
            try
            {
                _centerSummaryItems[RowIdxToPay].Value = (float)bonusDebt;
            }
            catch
            {
                // ignored
            }

            UpdatePayToPayButtonUI();
            UpdateActionButtonAmount();
            return;
        }

        // Sum of prepayment items (by RateID or localized name). A prepayment is
        // paid in cash/card and should not be decremented by the account balance.
        double cartPrepaymentSum = 0.0d;
        try
        {
            var cart = _model?.RCartRatesList;
            if (cart != null)
            {
                var prepaymentName = MessagesRepository.Instance.Get("CashDeskView_PrepaymentItemName");
                // Prepayment rows are those with RateId 0 or -1, or whose name matches the
                // localized prepayment name ignoring case; null entries are skipped.
                cartPrepaymentSum = cart
                    .Where(r => r != null && (r.RateId == 0 || r.RateId == -1 || string.Equals(r.Name, prepaymentName, StringComparison.OrdinalIgnoreCase)))
                    .Sum(r => r.Price);
            }
        }
        catch
        {
            cartPrepaymentSum = 0.0d;
        }

        // To what to pay
        double cartToPayComputed;
        // Only the non-prepayment part is reduced by a positive displayed balance, and it never
        // drops below zero.
        if (cartPrepaymentSum > 0.0d)
        {
            var positiveBalance = Math.Max(0.0d, balanceDisplay);
            // Non-prepayment rates are reduced by the available account balance, prepayment rates keep
            // their full price. Example: total 10, prepayment 10, balance 5 → 0 + 10 = 10.
            var regularPortion = Math.Max(0.0d, totalSum - positiveBalance - cartPrepaymentSum);
            cartToPayComputed = regularPortion + cartPrepaymentSum;
        }
        else
        {
            cartToPayComputed = Math.Max(0.0d, totalSum - Math.Max(0.0d, balanceDisplay));
        }

        try
        {
            _centerSummaryItems[RowIdxToPay].Value = (float)cartToPayComputed;
        }
        catch
        {
            // ignored
        }

        // The three amount rows are all set before these updaters run; the debt branch above runs
        // only the last two of these five calls.
        UpdatePayWithRestButtonUI();
        UpdatePayToPayButtonUI();
        UpdateActionButtonAmount();

        UpdateReturnButtonState();

        UpdateCreditButtonState();
    }

    /// <summary>
    /// One static logger is shared by every instance of the page.
    /// </summary>
    private static readonly Logger _logger = new(typeof(CashDeskView));

    private void OnActionConfirmClicked(object _, RoutedEventArgs __) => ConfirmCurrentAction();

    /// <summary>
    /// Marks the exit as a cancel before leaving action mode; the confirm button goes through
    /// ConfirmCurrentAction instead.
    /// </summary>
    private void OnCancelActionClicked(object _, RoutedEventArgs __)
    {
        _exitedByCancel = true;
        ExitActionMode();
    }

    /// <summary>
    /// One row of the center summary. Each setter raises PropertyChanged only when the stored value
    /// actually changes, so repeated recalculations with the same figures cause no extra
    /// notifications.
    /// </summary>
    private class CenterSummaryRow : INotifyPropertyChanged
    {
        private string _name;
        private float _value;

        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }

        public float Value
        {
            get => _value;
            set
            {
                // float.Epsilon is the smallest positive float, so in effect any difference
                // notifies and only an equal value is ignored.
                if (Math.Abs(_value - value) > float.Epsilon)
                {
                    _value = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    #region Local Override (Client RTM debt / text changes)

    /// <summary>
    /// Clears the selected account both in the session repository and in the local field, then
    /// hides the account indicators and disables the account buttons. Each step has its own try, so
    /// a failure on one control does not stop the rest, and UpdateControlsEnabled runs last.
    /// </summary>
    private void ResetAccountSelectionStateAfterRtmUnbind()
    {
        UserSessionInfoRepository.Instance.SelectedUxAccount = null;
        _selectedAccount = null;

        try
        {
            if (_nameHeaderColumn != null)
                _nameHeaderColumn.HeaderText = string.Empty;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnHasCardIndicator != null)
                _btnHasCardIndicator.Visibility = Visibility.Collapsed;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnIsActiveIndicator != null)
                _btnIsActiveIndicator.Visibility = Visibility.Collapsed;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnIsMainIndicator != null)
                _btnIsMainIndicator.Visibility = Visibility.Collapsed;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnRefreshAccount != null)
                _btnRefreshAccount.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnCreateUserFromAccount != null)
                _btnCreateUserFromAccount.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnEditAccount != null)
                _btnEditAccount.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnAdjustAccountBalance != null)
                _btnAdjustAccountBalance.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnCreateAccountIdentifier != null)
                _btnCreateAccountIdentifier.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        UpdateControlsEnabled();
    }

    #endregion

    #region Local Override (Client clear)

    /// <summary>
    /// Runs the same steps in the same order as the reset after an RTM unbind; a change to one of
    /// the two should be checked against the other.
    /// </summary>
    private void ResetAccountSelectionStateAfterClientClear()
    {
        UserSessionInfoRepository.Instance.SelectedUxAccount = null;
        _selectedAccount = null;

        try
        {
            if (_nameHeaderColumn != null)
                _nameHeaderColumn.HeaderText = string.Empty;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnHasCardIndicator != null)
                _btnHasCardIndicator.Visibility = Visibility.Collapsed;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnIsActiveIndicator != null)
                _btnIsActiveIndicator.Visibility = Visibility.Collapsed;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnIsMainIndicator != null)
                _btnIsMainIndicator.Visibility = Visibility.Collapsed;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnRefreshAccount != null)
                _btnRefreshAccount.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnCreateUserFromAccount != null)
                _btnCreateUserFromAccount.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnEditAccount != null)
                _btnEditAccount.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnAdjustAccountBalance != null)
                _btnAdjustAccountBalance.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        try
        {
            if (_btnCreateAccountIdentifier != null)
                _btnCreateAccountIdentifier.IsEnabled = false;
        }
        catch
        {
            // ignored
        }

        UpdateControlsEnabled();
    }

    #endregion

    #region CLOSE SHIFT

    /// <summary>
    /// Handles Close Shift button click: asks the server to close the shift, retrying up to ten times,
    /// and resets the local shift state once it is closed. Exceptions are caught and logged — never propagated.
    /// Sets POS-busy state for the entire duration of the operation.
    /// </summary>
    private async void OnCloseShiftClickAsync()
    {
        // Busy is set before the try so that the finally block always pairs it with a reset.
        SetPosBusyState(true);
        _logger.Info($"CloseShift: the button was clicked, local shiftId={UserSessionInfoRepository.Instance.CashDeskShiftId}.");
        try
        {
            const int maxAttempts = 10;
            // Each attempt that does not complete waits 500 ms, the tenth included, so up to about
            // 5 seconds of delay come on top of the ten server calls.
            for (int attempt = 1; attempt <= maxAttempts; attempt++)
            {
                _logger.Info($"CloseShift: attempt {attempt} of {maxAttempts}.");
                var result = await _model.CloseShiftAsync().ConfigureAwait(true);

                // Any server error ends the operation at once with no retry. A null result is not
                // treated as an error and falls through to the retry path.
                if (result?.Errors is { Count: > 0 })
                {
                    _logger.Warn($"CloseShift: the server returned errors [{string.Join(", ", result.Errors.Select(e => e.ErrorName))}], aborting; the shift stays open locally.");
                    return;
                }

                // Only the Completed status resets local state; every other status, or a null
                // result, retries.
                if (result != null && result.ActionStatus == EnumCashDeskShiftActionStatusType.Completed)
                {
                    _logger.Info("CloseShift: the shift was closed, resetting the local state.");

                    // Handle the prepared receipt, if the server returned one.
                    if (result.PreparedReceipt != null)
                        PreparedReceiptHandler.Handle(result.PreparedReceipt);

                    // Reset shift state.
                    UserSessionInfoRepository.Instance.CashDeskShiftId = 0;
                    // The session shift id and the local flag are both cleared, so later checks of
                    // either one see the shift as closed.
                    _isShiftOpen = false;

                    if (_btnSelectUser != null)
                        _btnSelectUser.IsEnabled = false;
                    _btnCashIn.IsEnabled = false;
                    _btnCashOut.IsEnabled = false;
                    _btnCloseShift.IsEnabled = false;
                    // Open Shift is enabled here so a new shift can be started, while the cash and
                    // account operations are disabled.
                    if (_btnOpenShift != null)
                        _btnOpenShift.IsEnabled = true;
                    if (_btnAdjustAccountBalance != null)
                        _btnAdjustAccountBalance.IsEnabled = false;
                    if (_btnConfirmAccount != null)
                        _btnConfirmAccount.IsEnabled = false;
                    try { if (_btnResetBalance != null) _btnResetBalance.IsEnabled = false; } catch { }
                    UpdateControlsEnabled();

                    return;
                }

                _logger.Info($"CloseShift: the shift is not closed yet (actionStatus={result?.ActionStatus}), retrying.");
                await Task.Delay(500).ConfigureAwait(true);
            }

            // After the last attempt only a warning is logged; the local state still shows the
            // shift as open.
            _logger.Warn($"CloseShift: the shift was not closed after {maxAttempts} attempts.");
        }
        catch (Exception ex)
        {
            // The method is async void, so an exception is logged here and never reaches the
            // caller.
            _logger.Error($"CloseShift failed: {ex.GetType().Name}: {ex.Message}", ex);
        }
        finally
        {
            // Runs on every path, including the early returns for errors and success, so the busy
            // state is always released and the controls are re-evaluated.
            SetPosBusyState(false);
            UpdateControlsEnabled();
        }
    }

    #endregion
}
