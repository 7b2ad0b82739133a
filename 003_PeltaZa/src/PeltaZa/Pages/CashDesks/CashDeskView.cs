/*
 * Runs a cash desk page whose whole layout is built in code: the constructor builds a
 * three-by-three grid, starts the card reader and begins opening the cash desk shift without
 * waiting for it. Operator actions (Prepay, Return, Pay, PayWithRest, AssignIdentifier) enter an
 * action mode that swaps the bottom button rows for Confirm and Cancel buttons, and ExitActionMode
 * puts the stored buttons back. The four center summary rows (total, balance, input, to pay) are
 * the shared state behind the confirm labels and the checks that enable Confirm. Shift opening
 * retries by recursion up to a configured limit, and panels are enabled only with an open shift
 * and a selected account. Navigation callbacks claim and release the card reader and reload the
 * selected account from the server.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Utils;
using PeltaZa.BL.Utils.CardReaderUtils;
using PeltaZa.Controls;
using PeltaZa.Controls.AddIdentifierDialog;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation;
using PeltaZa.Navigation.NavigationManagement;
using MELNOTIX.Libs.Common.Logging;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.BookKeeping;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;
using UiButton = Wpf.Ui.Controls.Button;

namespace PeltaZa.Pages.CashDesks
{
    internal partial class CashDeskView : Page, INavigationPage
    {
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        /// <summary>
        /// Starting with an empty handler lets the event be raised without a null check; the
        /// constructor then subscribes OnCashDeskTileClicked to it.
        /// </summary>
        public event EventHandler<object> CashDeskTileClicked = (_, _) => { };

        /// <summary>
        /// Holds identifiers per rate id gathered during an action; ExitActionMode clears it only
        /// when the action was left through Cancel, so a confirmed action leaves the entries in
        /// place.
        /// </summary>
        private readonly Dictionary<int, string> _assignIdentifiersByRateId = new();
        /// <summary>
        /// Holds employee ids per cart position, with the same clearing rule as the identifier map:
        /// only a Cancel exit empties it.
        /// </summary>
        private readonly Dictionary<int, int> _assignEmployeesByCartIndex = new();
        private readonly CashDeskViewModel _model = new();
        private readonly Grid _mainGrid = new();

        private readonly Dictionary<int, int> _lastCountByRateId = new();

        /// <summary>
        /// Starts as cash, and EnterActionMode forces it back to cash for PayWithRest and Return,
        /// where card payment is not offered.
        /// </summary>
        private EnumPaymentType _selectedPaymentType = EnumPaymentType.Cash;

        /// <summary>
        /// The four rows are read elsewhere by position through the RowIdx constants, so their
        /// order must match those constants. Values are floats and are widened to double when read.
        /// </summary>
        private readonly ObservableCollection<CenterSummaryRow> _centerSummaryItems =
        [
            new CenterSummaryRow { Name = MessagesRepository.Instance.Get("CashDeskView_Total"), Value = 0f },
            new CenterSummaryRow { Name = MessagesRepository.Instance.Get("CashDeskView_Balance"), Value = 0f },
            new CenterSummaryRow { Name = MessagesRepository.Instance.Get("CashDeskView_Input"), Value = 0f },
            new CenterSummaryRow { Name = MessagesRepository.Instance.Get("CashDeskView_ToPay"), Value = 0f }
        ];

        private string _calcText = string.Empty;

        /// <summary>
        /// Setup order matters: the panels must exist before SetDefaultAccount,
        /// UpdateTotalsFromCart and UpdateControlsEnabled touch them, and the grid becomes the page
        /// content only at the end.
        /// </summary>
        public CashDeskView()
        {
            DataContext = _model;
            CardReader.StartListen();
            // The lambda reads _enteredPin when the model calls it, so the model sees the PIN
            // typed into the dialog during shift opening rather than the value held at
            // construction.
            _model.GetEnteredPin = () => _enteredPin;

            // Rows are a fixed 50 px strip for the top menu, then two star rows in a 2 to 0.8
            // ratio; columns are two equal star columns plus a fixed 300 px column on the right
            // for the calculator.
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) });
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300, GridUnitType.Pixel) });

            CreateTopMenu();
            CreateTopLeftListView();
            CreateCenterButtonsPanel();
            CreateBottomPanel();
            CreateRightCalculatorPanel();
            SetDefaultAccount();

            CashDeskTileClicked += OnCashDeskTileClicked;
            _model.TopLeftItems.CollectionChanged += TopLeftItems_CollectionChanged;

            UpdateTotalsFromCart();
            UpdateControlsEnabled();
            // Not awaited: the constructor returns before the shift is open. Until _isShiftOpen
            // turns true, UpdateControlsEnabled keeps the panels disabled and shows the overlay.
            // Errors inside the call are caught and logged there.
            TryOpenShiftOnEnterAsync();

            Content = _mainGrid;
        }

        /// <summary>
        /// Records the mode first, clears rows 1 and 3, and rebuilds row 2 with a fresh Confirm and
        /// Cancel pair. The steps between do mode-specific preparation of payment type, cart and
        /// center values, so the confirm label computed at the end already reflects them.
        /// </summary>
        private void EnterActionMode(ActionMode mode)
        {
            _currentActionMode = mode;
            // Clear panel but do NOT hide whole bottom grid
            _row1?.Children.Clear();
            _row3?.Children.Clear();

            // With no row 2 the mode stays set, but none of the enabling, cart or payment changes
            // below happen and no buttons are shown.
            if (_row2 == null) return;

            _row2.Children.Clear();

            try
            {
                // General rule: disable the whole left scroller and the entire bottom row while an action is active.
                if (_leftScroller != null) _leftScroller.IsEnabled = false;
                if (_bottomGrid != null) _bottomGrid.IsEnabled = false;

                // Enable bottom-right calculator in Prepay and Return (input modes)
                if (mode == ActionMode.Prepay || mode == ActionMode.Return)
                {
                    if (_rightCalcContainer != null) _rightCalcContainer.IsEnabled = true;
                }
                else
                {
                    if (_rightCalcContainer != null) _rightCalcContainer.IsEnabled = false;
                }
            }
            catch { }

            // PayWithRest and Return always use cash — card payment is never valid for these modes
            if (mode == ActionMode.PayWithRest || mode == ActionMode.Return)
            {
                // Cash is set before UpdatePaymentButtonsState so the refreshed buttons show cash
                // as the selected type.
                _selectedPaymentType = EnumPaymentType.Cash;
                if (_btnCard != null)
                {
                    _btnCard.IsEnabled = false;
                    _btnCard.IsHitTestVisible = false;
                    _btnCard.Visibility = Visibility.Collapsed;
                }
                UpdatePaymentButtonsState();
            }
            else
            {
                if (_btnCard != null)
                {
                    // Outside PayWithRest and Return, the card button is shown again but stays
                    // disabled and ignores clicks unless a POS terminal is configured.
                    _btnCard.IsEnabled = IsPosConfigured(); // disable if POS not configured
                    _btnCard.IsHitTestVisible = IsPosConfigured();
                    _btnCard.Visibility = Visibility.Visible;
                }
                UpdatePaymentButtonsState();
            }

            // For input modes (prepay/return) clear rows 1 and 3
            if (mode == ActionMode.Prepay || mode == ActionMode.Return)
            {
                if (_row1 != null) { _row1.Children.Clear(); }
                if (_row3 != null) { _row3.Children.Clear(); }
            }

            // For Return: reset cart
            if (mode == ActionMode.Return)
            {
                // Return starts from an empty cart; recomputing totals right away makes the
                // summary rows and the confirm amount reflect the cleared cart.
                try { _model.RCartRatesList.Clear(); } catch { }
                UpdateTotalsFromCart();
            }

            // For Pay: ensure prepayment (negative balance) is added as single line item in cart
            if (mode == ActionMode.Pay)
            {
                // When Pay starts with an empty cart and the combined balance is negative, a
                // single prepayment line for the debt is added. Example: Balance -30 and
                // BonusBalance 5 give -25, so the line is priced 25.
                try
                {
                    bool cartEmpty = (_model?.RCartRatesList?.Count ?? 0) == 0;
                    double acctBalance = (_selectedAccount?.Balance ?? 0) + (_selectedAccount?.BonusBalance ?? 0);
                    if (cartEmpty && acctBalance < 0)
                    {
                        double amount = Math.Abs(acctBalance);
                        string prepaymentName = MessagesRepository.Instance.Get("CashDeskView_PrepaymentItemName");
                        var existing = _model.RCartRatesList.FirstOrDefault(r => r != null && (r.RateId == 0 || string.Equals(r.Name, prepaymentName, StringComparison.OrdinalIgnoreCase)));
                        if (existing != null)
                        {
                            existing.Price = amount;
                        }
                        else
                        {
                            // RateId 0, together with the localized prepayment name, is how later
                            // lookups recognize this line as the prepayment item.
                            var prepaymentItem = new UxRate
                            {
                                RateId = 0,
                                Name = prepaymentName,
                                Price = amount,
                                RateType = EnumRateType.Rate
                            };
                            try { _model.RCartRatesList.Add(prepaymentItem); } catch { }
                        }
                        UpdateTotalsFromCart();
                    }
                }
                catch { }

                // If prepayment calculator has value, add it to cart as single line item
                double centerTotal = 0.0;
                double centerInput = 0.0;
                try { centerTotal = _centerSummaryItems[RowIdxToPay].Value; } catch { centerTotal = 0.0; }
                try { centerInput = _centerSummaryItems[RowIdxInput].Value; } catch { centerInput = 0.0; }
                double centerBalance = centerInput - centerTotal;
                if (centerBalance > 0)
                {
                    // Merge into existing prepayment cart item when present so cart grid stays clean
                    var existing = _model.RCartRatesList.FirstOrDefault(r => r != null && (r.RateId == 0 || string.Equals(r.Name, MessagesRepository.Instance.Get("CashDeskView_PrepaymentItemName"), StringComparison.OrdinalIgnoreCase)));
                    if (existing != null)
                    {
                        // Add to existing prepayment amount and re-insert the item at its position
                        existing.Price += centerBalance;
                        // Removing the item and inserting it back at the same index keeps its
                        // place while making the list report a change for it; Math.Min keeps the
                        // insert index within range.
                        int idx = _model.RCartRatesList.IndexOf(existing);
                        if (idx >= 0)
                        {
                            try { _model.RCartRatesList.RemoveAt(idx); } catch { }
                            try { _model.RCartRatesList.Insert(Math.Min(idx, _model.RCartRatesList.Count), existing); } catch { }
                        }
                    }
                    else
                    {
                        var prepaymentItem = new UxRate
                        {
                            RateId = 0,
                            Name = MessagesRepository.Instance.Get("CashDeskView_PrepaymentItemName"),
                            Price = centerBalance,
                            RateType = EnumRateType.Rate
                        };
                        try { _model.RCartRatesList.Add(prepaymentItem); } catch { }
                    }

                    // Reset center input after adding to cart
                    try { _centerSummaryItems[RowIdxInput].Value = 0f; } catch { }
                    UpdateTotalsFromCart();
                }
            }

            // Central label and confirm button behavior per mode
            object confirmContent;
            // PayWithRest shows the input and the change, with change never below zero. Example:
            // input 50 and to-pay 80 give -30, which is shown as 0.
            if (mode == ActionMode.PayWithRest)
            {
                double total0 = 0.0;
                double input0 = 0.0;
                try { total0 = _centerSummaryItems[RowIdxToPay].Value; } catch { total0 = 0.0; }
                try { input0 = _centerSummaryItems[RowIdxInput].Value; } catch { input0 = 0.0; }
                double balance0 = input0 - total0;
                if (balance0 < 0) balance0 = 0;
                confirmContent = BuildPayWithRestContent(input0, balance0);
            }
            else
            {
                // Every other mode shows "label: amount", with the amount formatted by
                // GetActionAmountF2.
                string modeLabel = GetActionLabel(mode);
                confirmContent = $"{modeLabel}: {GetActionAmountF2(mode)}";
            }

            _actionConfirmButton = new UiButton
            {
                Content = confirmContent,
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            // The buttons are created anew on each entry and row 2 is cleared first, so click
            // handlers do not pile up across actions.
            _actionConfirmButton.Click += (_, _) => ConfirmCurrentAction();

            Grid.SetColumn(_actionConfirmButton, 0);

            _actionCancelButton = new UiButton
            {
                Content = MessagesRepository.Instance.Get("CommonCancelButton"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            // The flag is set before ExitActionMode because that method checks it to decide
            // whether to discard the pending identifier and employee assignments, and it resets
            // the flag afterwards.
            _actionCancelButton.Click += (_, _) =>
            {
                _exitedByCancel = true;
                ExitActionMode();
            };
            Grid.SetColumn(_actionCancelButton, 1);

            _row2.Children.Add(_actionConfirmButton);
            _row2.Children.Add(_actionCancelButton);

            // If entering Return mode, ensure Confirm is enabled only when center input <= balance
            UpdateReturnConfirmEnabled();

            // Prepay: ensure Confirm is disabled when input is zero or negative
            UpdatePrepayConfirmEnabled();

            // AssignIdentifier: Confirm disabled until manual name entered
            UpdateAssignIdentifierConfirmEnabled();
        }

        /// <summary>
        /// Leaves the current action: drops assignments only on a Cancel exit, clears the mode,
        /// restores the card button, and lets UpdateControlsEnabled re-enable the panels that
        /// EnterActionMode disabled. It then puts the stored buttons back into their original rows
        /// and columns, and finally refreshes the payment buttons.
        /// </summary>
        private void ExitActionMode()
        {
            if (_exitedByCancel)
            {
                _assignIdentifiersByRateId.Clear();
                _assignEmployeesByCartIndex.Clear();
                _exitedByCancel = false;
            }
            _currentActionMode = null;

            // A failure while redrawing the balance row is ignored so the rest of the restore
            // still runs.
            try { UpdateBalanceRowDisplay(); } catch { }

            // ensure card button enabled state restored
            if (_btnCard != null)
            {
                _btnCard.IsEnabled = IsPosConfigured();
                _btnCard.IsHitTestVisible = IsPosConfigured();
                _btnCard.Visibility = Visibility.Visible;
            }

            // Restore UI elements and shift state
            UpdateControlsEnabled();
            // rebuild rows with original buttons
            if (_row1 != null)
            {
                _row1.Children.Clear();
                if (_btnPrepay != null)
                {
                    Grid.SetColumn(_btnPrepay, 0);
                    _row1.Children.Add(_btnPrepay);
                }
                if (_btnReturn != null)
                {
                    Grid.SetColumn(_btnReturn, 1);
                    _row1.Children.Add(_btnReturn);
                }
            }

            if (_row2 != null)
            {
                _row2.Children.Clear();
                if (_btnPay200 != null)
                {
                    Grid.SetColumn(_btnPay200, 0);
                    _row2.Children.Add(_btnPay200);
                }
                if (_btnPayWithRest != null)
                {
                    Grid.SetColumn(_btnPayWithRest, 1);
                    _row2.Children.Add(_btnPayWithRest);
                }
            }

            if (_row3 != null)
            {
                _row3.Children.Clear();
                if (_btnClearCenter != null)
                {
                    Grid.SetColumn(_btnClearCenter, 0);
                    _row3.Children.Add(_btnClearCenter);
                }
                if (_btnCredit != null)
                {
                    Grid.SetColumn(_btnCredit, 1);
                    _row3.Children.Add(_btnCredit);
                }
            }

            UpdatePaymentButtonsState();
        }

        /// <summary>
        /// In Return mode, Confirm is enabled only for an input above zero and no larger than the
        /// balance row. Example: with balance 40, an input of 40 enables it, while 45 or 0 disables
        /// it. In any other mode the method changes nothing.
        /// </summary>
        private void UpdateReturnConfirmEnabled()
        {
            try
            {
                // Only applicable while action mode is Return and confirm button exists
                if (_currentActionMode is not ActionMode.Return || _actionConfirmButton == null)
                    return;

                double centerInput = 0.0;
                double balance = 0.0;
                try { centerInput = _centerSummaryItems[RowIdxInput].Value; } catch { centerInput = 0.0; }
                try { balance = _centerSummaryItems[RowIdxBalance].Value; } catch { balance = 0.0; }

                bool validToConfirm = centerInput > 0 && centerInput <= balance;
                _actionConfirmButton.IsEnabled = validToConfirm;
            }
            catch { }
        }

        // Prepay-specific gating: disable confirm when center input is zero or negative
        private void UpdatePrepayConfirmEnabled()
        {
            try
            {
                if (_currentActionMode is not ActionMode.Prepay || _actionConfirmButton == null)
                    return;

                double centerInput = 0.0;
                try { centerInput = _centerSummaryItems[RowIdxInput].Value; } catch { centerInput = 0.0; }

                // Example: an input of 0 or -5 disables Confirm, and 0.01 enables it.
                bool enabled = centerInput > 0;
                _actionConfirmButton.IsEnabled = enabled;
            }
            catch { }
        }

        /// <summary>
        /// Called when center values change, to refresh the confirm label with the same formulas
        /// EnterActionMode uses. It does nothing outside an action or when no Confirm button
        /// exists. All three checks that enable Confirm run afterwards, and each returns early
        /// unless its own mode is active.
        /// </summary>
        private void UpdateActionButtonAmount()
        {
            if (_actionConfirmButton == null || !_currentActionMode.HasValue) return;

            if (_currentActionMode.Value == ActionMode.PayWithRest)
            {
                double total = 0.0;
                double input = 0.0;
                try { total = _centerSummaryItems[RowIdxToPay].Value; } catch { total = 0.0; }
                try { input = _centerSummaryItems[RowIdxInput].Value; } catch { input = 0.0; }
                double balance = input - total;
                if (balance < 0) balance = 0;

                _actionConfirmButton.Content = BuildPayWithRestContent(input, balance);
            }
            else
            {
                _actionConfirmButton.Content = $"{GetActionLabel(_currentActionMode.Value)}: {GetActionAmountF2(_currentActionMode.Value)}";
            }

            // Ensure central action button colors update to match action (red for return/credit)
            UpdatePayToPayButtonUI();
            // Also refresh the PayWithRest button UI to keep sub-text layout consistent
            try { UpdatePayWithRestButtonUI(); } catch { }
            // If we're in Return mode, update enabled state of confirm button
            UpdateReturnConfirmEnabled();
            // If we're in Prepay mode, update enabled state of confirm button
            UpdatePrepayConfirmEnabled();
            // If we're in AssignIdentifier mode, update enabled state of confirm button
            UpdateAssignIdentifierConfirmEnabled();
        }

        /// <summary>
        /// Opens the shift with a recursive retry. The limit is CheckBoxNumberOfAttempts when the
        /// checkbox option is on, otherwise 1. Example: with a limit of 3, calls with iteration 0,
        /// 1 and 2 run and the call with 3 gives up. Only iteration 0 records the starting shift
        /// id, which the completion message is compared against.
        /// </summary>
        private async Task<bool> TryOpenShiftInternalAsync(int iteration = 0)
        {
            int maxAttempts = InitUxRepositories.IsChekBoxEnabled ? InitUxRepositories.CheckBoxNumberOfAttempts : 1;
            if (iteration >= maxAttempts)
            {
                _logger.Warn($"TryOpenShift: the attempt limit {maxAttempts} is reached (iteration {iteration}), giving up; shiftOpen={_isShiftOpen}.");
                return false;
            }

            try
            {
                int shiftId = UserSessionInfoRepository.Instance?.CashDeskShiftId ?? 0;
                if (iteration == 0)
                {
                    _initialShiftId = shiftId;
                }

                _logger.Info($"TryOpenShift: iteration {iteration} of {maxAttempts}, local shiftId={shiftId}, checkbox={InitUxRepositories.IsChekBoxEnabled}.");
                iteration++;

                // The PIN is asked for only when no shift id is known locally and the checkbox
                // option is on; cancelling the dialog ends this attempt and returns false without
                // retrying.
                if (shiftId <= 0 && InitUxRepositories.IsChekBoxEnabled)
                {
                    var pinDialog = new PinCodeDialog();
                    bool? dialogResult = pinDialog.ShowDialog();
                    if (!dialogResult.GetValueOrDefault(false))
                    {
                        _logger.Info("TryOpenShift: the PIN dialog was cancelled.");
                        return false;
                    }
                    _enteredPin = pinDialog.Result;
                }

                // Continuing on the captured context matters here because the code after each
                // await updates buttons and may show a dialog.
                var cashDeskOpenResult = await _model.OpenShiftAsync().ConfigureAwait(true);
                // Item1 carries the server action status and Item2 a flag requesting another
                // attempt; the shift counts as open only on a Completed status.
                _isShiftOpen = cashDeskOpenResult.Item1.ActionStatus == EnumCashDeskShiftActionStatusType.Completed;
                _logger.Info($"TryOpenShift: the server answered actionStatus={cashDeskOpenResult.Item1.ActionStatus}, needReopen={cashDeskOpenResult.Item2}, shiftOpen={_isShiftOpen}.");

                try
                {
                    UpdatePaymentButtonsState();
                }
                catch (Exception ex)
                {
                    _logger.Warn("TryOpenShift: UpdatePaymentButtonsState failed: " + ex.Message, ex);
                }

                // Called on every attempt with the shift id read at the start of that attempt.
                CheckCashDeskOpenResultActionStatus(cashDeskOpenResult.Item1.ActionStatus, shiftId);

                if (cashDeskOpenResult.Item2 || !_isShiftOpen)
                {
                    // The counter was already incremented, so this check is true on every retry
                    // and each retry waits 500 ms first.
                    if (iteration != 0)
                    {
                        await Task.Delay(500).ConfigureAwait(true);
                    }
                    _logger.Info($"TryOpenShift: the shift is not open yet (needReopen={cashDeskOpenResult.Item2}), trying again.");
                    // The nested result is not used; this frame continues with _isShiftOpen, which
                    // the nested attempts have updated, so every frame on the way out reapplies
                    // the button states.
                    await TryOpenShiftInternalAsync(iteration).ConfigureAwait(true);
                }

                if (_btnSelectUser != null)
                {
                    _btnSelectUser.IsEnabled = _isShiftOpen;
                }
                // Unlike the buttons around it, these two are not null-checked; an exception here
                // is caught below, and the method returns false.
                _btnCashIn.IsEnabled = _isShiftOpen;
                _btnCashOut.IsEnabled = _isShiftOpen;
                if (_btnCloseShift != null)
                {
                    _btnCloseShift.IsEnabled = _isShiftOpen;
                }
                if (_btnOpenShift != null)
                {
                    _btnOpenShift.IsEnabled = !_isShiftOpen;
                }

                UpdateControlsEnabled();
                _logger.Info($"TryOpenShift: finished, shiftOpen={_isShiftOpen}, shiftId={UserSessionInfoRepository.Instance?.CashDeskShiftId ?? 0}.");
                return _isShiftOpen;
            }
            catch (Exception ex)
            {
                // On an exception the attempt ends with false, and _isShiftOpen keeps whatever
                // value was last assigned.
                _logger.Error($"TryOpenShift failed (iteration {iteration}): {ex.GetType().Name}: {ex.Message}", ex);
                return false;
            }
        }

        private void UpdateControlsEnabled()
        {
            // The main panels need both an open shift and a selected account. Cash in, cash out
            // and the shift buttons depend only on the shift. Each block swallows its own errors
            // so one failure does not stop the others.
            bool enabled = _isShiftOpen && _selectedAccount != null;
            if (_leftScroller != null) _leftScroller.IsEnabled = enabled;
            if (_centerOuterGrid != null) _centerOuterGrid.IsEnabled = enabled;
            if (_bottomGrid != null) _bottomGrid.IsEnabled = enabled;
            if (_rightCalcContainer != null) _rightCalcContainer.IsEnabled = enabled;

            try
            {
                _btnCashIn.IsEnabled = _isShiftOpen;
                _btnCashOut.IsEnabled = _isShiftOpen;
                if (_btnCloseShift != null) _btnCloseShift.IsEnabled = _isShiftOpen;
                if (_btnOpenShift != null) _btnOpenShift.IsEnabled = !_isShiftOpen;
            }
            catch { }

            try
            {
                if (_btnConfirmAccount != null)
                    _btnConfirmAccount.IsEnabled = _isShiftOpen && _selectedAccount != null;
            }
            catch { }

            // Lock the screen while the shift is closed or the POS terminal is busy
            try
            {
                // The overlay blocks the screen while the shift is closed or while _posBusy is
                // set, and is hidden as soon as both conditions clear.
                EnsureOverlay();
                if (!_isShiftOpen || _posBusy)
                    ShowOverlay();
                else
                    HideOverlay();
            }
            catch { }
        }

        /// <summary>
        /// Reloads the session account from the server on return to the page and applies it. Then,
        /// if a guest account is pending, that account is loaded and applied as well, so it ends up
        /// as the selected account. The calls block until the server answers.
        /// </summary>
        public void NavigatedBack()
        {
            try
            {
                UxAccount sessionAccount = UserSessionInfoRepository.Instance.SelectedUxAccount;
                if (sessionAccount != null && sessionAccount.AccountId > 0)
                {
                    UxAccountsResponse response = ServiceProviderSingleton.Instance.ServiceProvider
                        .GetRequiredService<GetAccountService>()
                        .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = sessionAccount.AccountId })
                        .ConfigureAwait(true).GetAwaiter().GetResult();
                    UxAccount refreshed = response?.Accounts?.FirstOrDefault();
                    if (refreshed != null)
                    {
                        ApplySelectedAccount(refreshed);
                        UserSessionInfoRepository.Instance.SelectedUxAccount = refreshed;
                    }
                }

                if (_pendingGuestAccountRef != null && _pendingGuestAccountRef.AccountId > 0)
                {
                    int guestAccountId = _pendingGuestAccountRef.AccountId;
                    UxAccountsResponse guestResponse = ServiceProviderSingleton.Instance.ServiceProvider
                        .GetRequiredService<GetAccountService>()
                        .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = guestAccountId })
                        .ConfigureAwait(true).GetAwaiter().GetResult();
                    // If the server returns no account, the pending guest reference itself is
                    // applied.
                    UxAccount guestAccount = guestResponse?.Accounts?.FirstOrDefault() ?? _pendingGuestAccountRef;
                    ApplySelectedAccount(guestAccount);
                    UserSessionInfoRepository.Instance.SelectedUxAccount = guestAccount;
                    // The pending reference is cleared only after a successful apply; if an
                    // earlier call throws, the catch leaves it set for the next return.
                    _pendingGuestAccountRef = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// On entering the page, the screen claims the card reader, subscribes its handler and then
        /// applies any account from a card already scanned.
        /// </summary>
        public void InitNavigation()
        {
            CardReader.IsHookedByScreen = true;
            AttachCardReaderHandler();
            ApplyScannedCardAccount();
        }

        /// <summary>
        /// Navigation is never blocked, since this always returns true; the reader is released and
        /// the handler unsubscribed so card input stops reaching this page.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            CardReader.IsHookedByScreen = false;
            DetachCardReaderHandler();
            return true;
        }

        private void AttachCardReaderHandler()
        {
            try
            {
                CardReader.RemoveListeners();
                // Subscribing here and unsubscribing in DetachCardReaderHandler pairs one
                // subscription with each visit to the page.
                CardReader.CardDataReceived += HandleCardReaderInput;
            }
            catch { }
        }

        private void DetachCardReaderHandler()
        {
            try
            {
                CardReader.CardDataReceived -= HandleCardReaderInput;
            }
            catch { }
        }

        /// <summary>
        /// Starting at iteration 0 makes the first attempt record _initialShiftId.
        /// </summary>
        private async Task TryOpenShiftOnEnterAsync()
        {
            await TryOpenShiftInternalAsync(0).ConfigureAwait(true);
        }

        /// <summary>
        /// Adds a completion message only for a Completed status with a shift id different from the
        /// one recorded at iteration 0. Example: the first attempt reads id 0, and a retry reads 17
        /// after the server assigned it, so the message appears. On the first attempt the ids
        /// always match.
        /// </summary>
        private void CheckCashDeskOpenResultActionStatus(EnumCashDeskShiftActionStatusType status, int shiftId)
        {
            if (status != EnumCashDeskShiftActionStatusType.Completed)
                return;

            if (_initialShiftId != shiftId)
            {
                InfoMessagesManager.AddCompleted(
                    MessagesRepository.Instance.Get("CashDeskView_ShiftCompleted.Title"),
                    MessagesRepository.Instance.Get("CashDeskView_ShiftCompleted.Text"));
            }
        }
    }
}
