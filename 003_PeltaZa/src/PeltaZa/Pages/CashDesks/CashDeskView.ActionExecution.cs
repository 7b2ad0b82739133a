/*
 * Carries out the cash-desk action the operator has chosen (pay, pay with rest, prepay, return or
 * credit) by reading amounts from the center summary rows, building a receipt from the cart model
 * and registering it. Pay can ask for a second confirmation above a configured amount. For card
 * payments it first runs a purchase on the POS terminal and keeps the page in a busy state until
 * the receipt is registered. Each completed branch resets the calculator, recomputes totals from
 * the cart and leaves action mode, while the outer catch releases the busy state and leaves action
 * mode on failure. SetDefaultAccount refreshes the session's selected account from the server and
 * applies it to the page.
 */
using System.Windows.Controls;
using System.Windows;
using Wpf.Ui.Controls;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.BL.Pos;
using BRIRAREN.Libs.Admission;
using Microsoft.Extensions.DependencyInjection;
using BRIRAREN.Libs.BookKeeping;
using System.ComponentModel;

namespace PeltaZa.Pages.CashDesks;

/// <summary>
/// Interaction logic for CashDeskView.xaml
/// </summary>
internal partial class CashDeskView : Page, INavigationPage
{

    /// <summary>
    /// Declared async void, so callers cannot await it or see its exceptions; the outer catch is
    /// the only handler for anything that escapes a branch.
    /// </summary>
    private async void ExecuteCurrentActionAsync()
    {
        try
        {
            if (_currentActionMode == ActionMode.Pay)
            {
                // Any exception inside this confirmation step is swallowed by the empty catch
                // below, and execution then continues into the payment as if it had been
                // confirmed.
                try
                {
                    // The threshold comes from the app settings and defaults to 10000.0 when the
                    // key is absent; a value of zero or less turns the second confirmation off.
                    var confirmAbove = MELNOTIX.Libs.Common.Logging.ConfigUtils.GetAppSetting("DoubleConfirmPaymentIfAmountGreaterThen", 10000.0d);
                    if (confirmAbove > 0)
                    {
                        double total = 0.0d;
                        // If the ToPay row cannot be read, the total falls back to 0, which stays
                        // below any positive threshold, so no dialog is shown.
                        try { total = _centerSummaryItems[RowIdxToPay].Value; } catch { total = 0.0d; }

                        // The comparison includes equality: with a threshold of 10000, totals of
                        // 10000 and 12500 both open the dialog, while 9999.99 does not.
                        if (total >= confirmAbove)
                        {
                            var title = MessagesRepository.Instance.Get("CashDeskView_ConfirmPay_Title") ?? "Confirm payment";
                            var text = MessagesRepository.Instance.Get("CashDeskView_ConfirmPay_Text") ?? "Do you want to proceed with the payment?";
                            var msg = new Wpf.Ui.Controls.MessageBox
                            {
                                Title = title,
                                Content = text,
                                CloseButtonText = MessagesRepository.Instance.Get("CommonNoButton") ?? "No",
                                PrimaryButtonText = MessagesRepository.Instance.Get("CommonYesButton") ?? "Yes",
                                IsPrimaryButtonEnabled = true
                            };
                            var res = await msg.ShowDialogAsync();
                            // Closing the dialog or choosing No returns before any cart
                            // processing, so the cart and the action mode stay as they were.
                            if (res != Wpf.Ui.Controls.MessageBoxResult.Primary)
                                return;
                        }
                    }
                }
                catch { }
            }

            switch (_currentActionMode)
            {
                case ActionMode.Pay:
                    {
                        // When the pre-payment actions do not all complete, the branch stops
                        // without a receipt and stays in action mode; only the enabled state of
                        // the identifier-confirm control is refreshed.
                        if (!await ProcessPrePaymentActionsSequentiallyAsync().ConfigureAwait(true))
                        {
                            UpdateAssignIdentifierConfirmEnabled();
                            break;
                        }
                        // An account id of 0 is passed when no account is selected, and the
                        // assigned identifiers and employees collected before payment go into the
                        // receipt.
                        var receipt = _model.BuildReceipt(_selectedAccount?.AccountId ?? 0, _assignIdentifiersByRateId, _assignEmployeesByCartIndex);
                        double receiptAmount = 0.0d;
                        try { receiptAmount = _centerSummaryItems[RowIdxToPay].Value; } catch { receiptAmount = 0.0d; }
                        // Card payment via the POS terminal (skipped when the POS is not allowed/configured).
                        bool cardPaymentApproved = true;      // always true on other payment type
                        // Records whether this call set the busy state, so that both release
                        // points clear only a state this call applied.
                        bool posBusyStateApplied = false;
                        // The terminal gets the amount rounded to two decimals with midpoints away
                        // from zero, so 10.005 becomes 10.01. The receipt below keeps the
                        // unrounded double.
                        var paymentAmount = decimal.Round((decimal)receiptAmount, 2, MidpointRounding.AwayFromZero);
                        if (_selectedPaymentType == EnumPaymentType.Card)
                        {
                            // From here a card payment counts as approved only after the terminal
                            // reports approval; a missing client, an exception or a decline leaves
                            // it false.
                            cardPaymentApproved = false;      // only set to true when the POS approves the payment
                            SetPosBusyState(true);
                            posBusyStateApplied = true;
                            try
                            {
                                // A null client means no purchase is sent. Only a warning is
                                // logged, and the break below then ends Pay without registering a
                                // receipt.
                                var posClient = await PosTerminalManager.GetClientAsync().ConfigureAwait(true);
                                if (posClient != null)
                                {
                                    _logger.Info($"CardPayment: sending {paymentAmount} UAH to the terminal ({posClient.Implementation}), accountId={_selectedAccount?.AccountId ?? 0}, shiftId={UserSessionInfoRepository.Instance.CashDeskShiftId}.");
                                    // Each attempt gets a fresh transaction id formatted as 32 hex
                                    // digits without dashes, so a retry after a decline is sent as
                                    // a new transaction.
                                    var posResult = await posClient.PurchaseAsync(new PosPurchaseRequest
                                    {
                                        Amount = paymentAmount,
                                        MerchantId = PosTerminalManager.MerchantId,
                                        TransactionUid = Guid.NewGuid().ToString("N"),
                                    }).ConfigureAwait(true);
                                    _logger.Info($"CardPayment: the terminal finished: outcome={posResult.Outcome}, responseCode='{posResult.ResponseCode}', rrn='{posResult.Rrn}', error='{posResult.ErrorMessage}'.");

                                    if (posResult.IsApproved)
                                    {
                                        InfoMessagesManager.AddCompleted("CardPayment_Purchase_Success.Title",
                                            $"{MessagesRepository.Instance.Get("CashDeskView_CardPaymentApproved")}. RRN={posResult.Rrn}");
                                        cardPaymentApproved = true;
                                        // The RRN and raw terminal message are kept in fields
                                        // until they are copied into the receipt's bank
                                        // transaction info.
                                        _pendingCardRrn = posResult.Rrn;
                                        _pendingCardRawMessage = posResult.RawMessage;
                                    }
                                    else if (posResult.Outcome == PosOutcome.Unknown)
                                    {
                                        // An Unknown outcome is shown as an error and is not
                                        // treated as approved, so no receipt is registered for it.
                                        InfoMessagesManager.AddError("CardPayment_Purchase_Unknown.Title",
                                            MessagesRepository.Instance.Get("CashDeskView_CardPaymentUnknown"));
                                    }
                                    else
                                    {
                                        // The decline text shown is the terminal's error message
                                        // if present, otherwise its response code, and the
                                        // localized generic text if both are blank.
                                        var declineReason = !string.IsNullOrWhiteSpace(posResult.ErrorMessage) ? posResult.ErrorMessage : posResult.ResponseCode;
                                        InfoMessagesManager.AddError("CardPayment_Purchase_Declined.Title",
                                            string.IsNullOrWhiteSpace(declineReason)
                                                ? MessagesRepository.Instance.Get("CashDeskView_CardPaymentDeclined")
                                                : declineReason);
                                    }
                                }
                                else
                                {
                                    _logger.Warn($"CardPayment: there is no POS client (allowed={PosTerminalManager.IsAllowed}, configured={PosTerminalManager.IsConfigured}, implementation={PosTerminalManager.Implementation}), the card payment was not sent.");
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // The exception is logged and not rethrown; approval stays false,
                                // so the finally block releases the busy state and no receipt is
                                // registered.
                                _logger.Error($"CardPayment failed: {ex.GetType().Name}: {ex.Message}", ex);
                            }
                            finally
                            {
                                // on success the state is released after the payment is registered (below), so the receipt printing happens while the app is still locked
                                if (!cardPaymentApproved && posBusyStateApplied)
                                    SetPosBusyState(false);
                            }
                        }

                        // Ends Pay without exiting action mode, so the cart and the entered data
                        // remain and the operator can try again.
                        if (!cardPaymentApproved)
                            break;

                        if (receipt?.CartItems != null)
                        {
                            foreach (var it in receipt.CartItems)
                            {
                                // Cart lines with RateId 0, such as the prepayment line added by
                                // Prepay, are registered as deposits and all others as purchases.
                                it.TransactionType = it.RateId == 0 ? EnumCashDeskTransactionType.Deposit : EnumCashDeskTransactionType.Purchase;
                                // Identifiers are looked up by rate id, so every cart line with
                                // the same RateId gets the same identifier; blank entries are
                                // skipped.
                                if (_assignIdentifiersByRateId.TryGetValue(it.RateId, out var asid) && !string.IsNullOrWhiteSpace(asid))
                                {
                                    it.AttachedActionData ??= new UxCashDeskReceiptAttachedActionData();
                                    it.AttachedActionData.Identifier = asid;
                                }
                            }
                        }

                        // For a card payment the bank info carries the RRN as transaction id and
                        // the local time of registration; other payment types send no bank info.
                        receipt.ReceiptPaymentInfo = new UxCashDeskReceiptPaymentInfo
                        {
                            PaymentType = _selectedPaymentType,
                            Amount = receiptAmount,
                            Description = string.Empty,
                            BankTransactionInfo = _selectedPaymentType == EnumPaymentType.Card && cardPaymentApproved
                                ? new UxCashDeskReceiptBankTransactionInfo
                                {
                                    TransactionId = _pendingCardRrn ?? string.Empty,
                                    TransactionTime = DateTime.Now,
                                    Message = _pendingCardRawMessage ?? string.Empty,
                                }
                                : null,
                        };
                        // The pending card data is cleared before registration so that it cannot
                        // be attached to a later receipt.
                        _pendingCardRrn = null;
                        _pendingCardRawMessage = null;
                        await RegisterReceiptAsync(receipt).ConfigureAwait(true);
                        // Releases the busy state only after registration, so the page stays
                        // locked while the receipt is registered.
                        if (_selectedPaymentType == EnumPaymentType.Card && posBusyStateApplied)
                            SetPosBusyState(false);
                        // A failure while clearing the cart is ignored, so the rest of the reset
                        // still runs.
                        try { _model.RCartRatesList.Clear(); } catch { }
                        _assignIdentifiersByRateId.Clear();
                        _assignEmployeesByCartIndex.Clear();
                        // Only the Input row is set to zero here; the other summary rows are
                        // recomputed from the emptied cart by UpdateTotalsFromCart.
                        _centerSummaryItems[RowIdxInput].Value = 0.0f;
                        _calcText = string.Empty;
                        _calcFloat = 0.0f;
                        ClearCalculator();
                        UpdateTotalsFromCart();
                        ExitActionMode();
                        break;
                    }

                // Follows Pay with no confirmation dialog and no terminal call; the amount
                // registered is still the ToPay row value.
                case ActionMode.PayWithRest:
                    {
                        if (!await ProcessPrePaymentActionsSequentiallyAsync().ConfigureAwait(true))
                        {
                            UpdateAssignIdentifierConfirmEnabled();
                            break;
                        }
                        var receipt = _model.BuildReceipt(_selectedAccount?.AccountId ?? 0, _assignIdentifiersByRateId, _assignEmployeesByCartIndex);
                        double receiptAmount = 0.0d;
                        try { receiptAmount = _centerSummaryItems[RowIdxToPay].Value; } catch { receiptAmount = 0.0d; }
                        if (receipt?.CartItems != null)
                        {
                            foreach (var ci in receipt.CartItems)
                            {
                                ci.TransactionType = ci.RateId == 0 ? EnumCashDeskTransactionType.Deposit : EnumCashDeskTransactionType.Purchase;
                                if (_assignIdentifiersByRateId.TryGetValue(ci.RateId, out var assignedId) && !string.IsNullOrWhiteSpace(assignedId))
                                {
                                    ci.AttachedActionData ??= new UxCashDeskReceiptAttachedActionData();
                                    ci.AttachedActionData.Identifier = assignedId;
                                }
                            }
                        }
                        receipt.ReceiptPaymentInfo = new UxCashDeskReceiptPaymentInfo
                        {
                            PaymentType = _selectedPaymentType,
                            Amount = receiptAmount,
                            Description = string.Empty,
                            BankTransactionInfo = _selectedPaymentType == EnumPaymentType.Card ? new UxCashDeskReceiptBankTransactionInfo { } : null,
                        };
                        await RegisterReceiptAsync(receipt).ConfigureAwait(true);
                        // the paid cart and the entered amount are cleared, as after Pay
                        try { _model.RCartRatesList.Clear(); } catch { }
                        _assignIdentifiersByRateId.Clear();
                        _assignEmployeesByCartIndex.Clear();
                        _centerSummaryItems[RowIdxInput].Value = 0.0f;
                        _calcText = string.Empty;
                        _calcFloat = 0.0f;
                        ClearCalculator();
                        UpdateTotalsFromCart();
                        ExitActionMode();
                        break;
                    }

                // Prepay registers nothing; it only adds the entered amount to a prepayment line
                // in the cart, which later payment modes register as a deposit.
                case ActionMode.Prepay:
                    {
                        double prepayAmount = 0.0d;
                        try { prepayAmount = _centerSummaryItems[RowIdxInput].Value; } catch { prepayAmount = 0.0d; }
                        // A zero, negative or unreadable input leaves action mode without touching
                        // the cart.
                        if (prepayAmount <= 0.0d)
                        {
                            ExitActionMode();
                            break;
                        }

                        // find the prepayment rate with RateId == 0 or by its localized name
                        var acc = _model.RCartRatesList.FirstOrDefault(r => r.RateId == 0 || string.Equals(r.Name, MessagesRepository.Instance.Get("CashDeskView_PrepaymentItemName"), StringComparison.OrdinalIgnoreCase));
                        // An existing prepayment line grows by the new amount: 200 already in the
                        // cart plus an input of 50 gives a price of 250.
                        if (acc != null)
                        {
                            // accumulate
                            acc.Price += prepayAmount;
                            // Removing the item and inserting it again keeps it at the same
                            // position; Math.Min keeps the insert index within the list if it
                            // became shorter.
                            int idx = _model.RCartRatesList.IndexOf(acc);
                            if (idx >= 0)
                            {
                                try { _model.RCartRatesList.RemoveAt(idx); } catch { }
                                try { _model.RCartRatesList.Insert(Math.Min(idx, _model.RCartRatesList.Count), acc); } catch { }
                            }
                        }
                        else
                        {
                            // The new line uses RateId 0, which the payment branches turn into a
                            // deposit transaction.
                            var newAcc = new UxRate
                            {
                                RateId = 0,
                                Name = MessagesRepository.Instance.Get("CashDeskView_PrepaymentItemName"),
                                Price = prepayAmount,
                                RateType = EnumRateType.Rate,
                            };
                            try { _model.RCartRatesList.Add(newAcc); } catch { }
                        }

                        // Unlike the payment branches, the cart and the assignment dictionaries
                        // are kept here; only the entered amount and the calculator are reset.
                        _centerSummaryItems[RowIdxInput].Value = 0.0f;
                        _calcText = string.Empty;
                        _calcFloat = 0.0f;
                        ClearCalculator();
                        UpdateTotalsFromCart();
                        ExitActionMode();
                        break;
                    }

                case ActionMode.Return:
                    {
                        double retAmount = 0.0d; // RETURN sum
                        double total = 0.0d; // TOTAL sum
                        try { retAmount = _centerSummaryItems[RowIdxInput].Value; } catch { retAmount = 0.0d; }
                        try { total = _centerSummaryItems[RowIdxBalance].Value; } catch { total = 0.0d; }

                        // The return must be positive and must not exceed the Balance row: with a
                        // balance of 300, an input of 350 just exits, while 100 registers a
                        // withdrawal of 100.
                        if (retAmount <= 0.0d || retAmount > total)
                        {
                            ExitActionMode();
                            break;
                        }

                        // No identifiers or employees are passed, since a return attaches no
                        // assignments to its lines.
                        var recData = _model.BuildReceipt(_selectedAccount?.AccountId ?? 0, null, null);
                        if (recData.CartItems != null && recData.CartItems.Count > 0)
                        {
                            foreach (var it in recData.CartItems)
                            {
                                // Every existing cart line becomes a withdrawal, and each line's
                                // price is overwritten with the whole return amount.
                                it.TransactionType = EnumCashDeskTransactionType.Withdrawal;
                                it.Price = retAmount; // display amount
                            }
                        }
                        else
                        {
                            // With an empty cart the return is registered as a single RateId 0
                            // line of quantity 1 priced at the return amount.
                            recData.CartItems = new List<UxCashDeskReceiptCartItem>
                            {
                                new UxCashDeskReceiptCartItem { RateId = 0, Quantity = 1, Price = retAmount, TransactionType = EnumCashDeskTransactionType.Withdrawal }
                            };
                        }

                        // The payment info carries the full return amount with the localized
                        // return text as its description.
                        recData.ReceiptPaymentInfo = new UxCashDeskReceiptPaymentInfo
                        {
                            PaymentType = _selectedPaymentType,
                            Amount = retAmount,
                            Description = MessagesRepository.Instance.Get("CashDeskView_Return"),
                            BankTransactionInfo = _selectedPaymentType == EnumPaymentType.Card ? new UxCashDeskReceiptBankTransactionInfo { } : null,
                        };

                        // The cart is not cleared after a return; only the input, the calculator
                        // and the totals are reset.
                        await RegisterReceiptAsync(recData).ConfigureAwait(true);
                        _centerSummaryItems[RowIdxInput].Value = 0.0f;
                        _calcText = string.Empty;
                        _calcFloat = 0.0f;
                        ClearCalculator();
                        UpdateTotalsFromCart();
                        ExitActionMode();
                        break;
                    }

                // Credit charges the cart to the account balance instead of taking a payment.
                case ActionMode.Credit:
                    {
                        if (!await ProcessPrePaymentActionsSequentiallyAsync().ConfigureAwait(true))
                        {
                            UpdateAssignIdentifierConfirmEnabled();
                            break;
                        }
                        var receipt = _model.BuildReceipt(_selectedAccount?.AccountId ?? 0, _assignIdentifiersByRateId, _assignEmployeesByCartIndex);
                        double receiptAmount = 0.0d;
                        // The amount is read from the Total row, not from ToPay as in Pay and
                        // PayWithRest.
                        try { receiptAmount = _centerSummaryItems[RowIdxTotal].Value; } catch { receiptAmount = 0.0d; }
                        receipt.ReceiptPaymentInfo = new UxCashDeskReceiptPaymentInfo
                        {
                            PaymentType = EnumPaymentType.Balance,
                            Amount = receiptAmount,
                            Description = string.Empty,
                            BankTransactionInfo = null,
                        };
                        await RegisterReceiptAsync(receipt).ConfigureAwait(true);

                        // clear list and summary
                        try { _model.RCartRatesList.Clear(); } catch { }
                        _assignIdentifiersByRateId.Clear();
                        _assignEmployeesByCartIndex.Clear();
                        _centerSummaryItems[RowIdxInput].Value = 0.0f;
                        _calcText = string.Empty;
                        _calcFloat = 0.0f;
                        ClearCalculator();
                        UpdateTotalsFromCart();
                        ExitActionMode();
                        break;
                    }

                // Any other mode just leaves action mode.
                default:
                    ExitActionMode();
                    break;
            }
        }
        catch
        {
            // The busy state is released unconditionally here, because a failure may happen while
            // a card payment still holds it; the exception itself is discarded.
            SetPosBusyState(false);
            ExitActionMode();
        }
    }

    // reloads the session's selected account from the server and applies it
    private async System.Threading.Tasks.Task SetDefaultAccount()
    {
        try
        {
            var acc = UserSessionInfoRepository.Instance.SelectedUxAccount;
            // Nothing happens when the session has no account or its id is zero or less, so the
            // page keeps its current account.
            if (acc?.AccountId > 0)
            {
                // The account is fetched again by its id through GetAccountService, so the page
                // shows the server's current data and not the cached copy.
                var resp = await ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<GetAccountService>()
                    .CallApiHubAsync<UxAccountsResponse, BL.DTO.Common.UxCommonIdRequest>(new BL.DTO.Common.UxCommonIdRequest { Id = acc.AccountId })
                    .ConfigureAwait(true);

                // Only the first account in the response is used; an empty or null response leaves
                // the session copy unchanged.
                var defAccount = resp?.Accounts?.FirstOrDefault();
                if (defAccount != null)
                {
                    // The fresh account replaces the session copy before the page applies it, so
                    // later reads of the session see the same account.
                    UserSessionInfoRepository.Instance.SelectedUxAccount = defAccount;
                    ApplySelectedAccount(defAccount);
                }
                else { ApplySelectedAccount(acc); }
            }
        }
        catch
        {
            // loading default account is optional
        }
    }
}
