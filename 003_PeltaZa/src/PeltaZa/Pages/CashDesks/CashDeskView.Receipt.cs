/*
 * Registers a finished cash desk receipt on the server and reacts to the result, and selects the
 * account that matches a scanned card. RegisterReceiptAndPrintAsync sends the receipt through a
 * registration service taken from the shared service provider. It logs the request and the reply,
 * reports completion, passes any prepared receipt data to a handler and then refreshes the
 * selected account. ApplyScannedCardAccount searches accounts by the scanned identifier and, on
 * the UI dispatcher, either applies the found account or clears the selection and disables the
 * account controls. Both methods catch every exception: the first logs it, the second drops it
 * silently.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Handlers;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PeltaZa.Pages.CashDesks;

/// <summary>
/// Interaction logic for CashDeskView.xaml
/// </summary>
internal partial class CashDeskView
{
    #region RegisterReceiptAndPrint

    /// <summary>
    /// Registers the receipt on the server, shows and prints the prepared receipt the server
    /// returns and refreshes the selected account. A failure is logged and never thrown.
    /// When a card payment could not be registered, the cashier is told the transaction id
    /// of the card charge.
    /// Returns true only when the server accepted the receipt.
    /// </summary>
    private async Task<bool> RegisterReceiptAndPrintAsync(UxCashDeskReceipt receipt)
    {
        // Computed before the try block so the card check after the catch still has it when the
        // server call throws; a null receipt or payment info gives false.
        var isCardPayment =
            receipt?.ReceiptPaymentInfo?.PaymentType is EnumPaymentType.Card;
        // Starts false, so a thrown exception or a reply that is not Completed leaves it false,
        // triggers the card warning below and becomes the return value.
        var registered = false;
        try
        {
            _logger.Info($"RegisterReceipt: cashDeskId={receipt?.CashDeskId}, shiftId={receipt?.CashDeskShiftId}, accountId={receipt?.AccountId}, " +
                         $"items={receipt?.CartItems?.Count ?? 0}, paymentType={receipt?.ReceiptPaymentInfo?.PaymentType}, amount={receipt?.ReceiptPaymentInfo?.Amount}, " +
                         $"bankRrn='{receipt?.ReceiptPaymentInfo?.BankTransactionInfo?.TransactionId}'.");

            // Times only the server round trip, which the next log line reports.
            var stopwatch = Stopwatch.StartNew();
            // ConfigureAwait(true) resumes on the captured context, so the message and receipt
            // handling that follow run where the call started.
            var shiftActionResponse = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<RegisterCashDeskReceiptService>()
                .CallApiHubAsync<UxCashDeskShiftActionResponse, UxRegisterCashDeskReceiptRequest>(
                    new() { CashDeskReceipt = receipt })
                .ConfigureAwait(true);

            // A null response or a null error list logs as empty brackets instead of throwing.
            _logger.Info($"RegisterReceipt: the server answered in {stopwatch.ElapsedMilliseconds} ms: actionStatus={shiftActionResponse?.ActionStatus}, " +
                         $"errors=[{string.Join(", ", shiftActionResponse?.Errors?.Select(e => e?.ToString()) ?? Enumerable.Empty<string>())}].");

            // The property pattern fails on a null response, so only an explicit Completed status
            // counts as registered; every other status gives false.
            registered = shiftActionResponse is
            {
                ActionStatus: EnumCashDeskShiftActionStatusType.Completed
            };
            if (registered)
            {
                InfoMessagesManager.AddCompleted(
                    MessagesRepository.Instance.Get("CashDeskView_ReceiptCompleted.Title"),
                    MessagesRepository.Instance.Get("CashDeskView_ReceiptCompleted.Text"));

                // The prepared receipt is handled only when it carries non-empty base64 data; a
                // completed registration without it still returns true.
                if (!string.IsNullOrEmpty(shiftActionResponse.PreparedReceipt?.Base64Data))
                {
                    PreparedReceiptHandler.Handle(shiftActionResponse.PreparedReceipt);
                }
            }

            // Runs whether or not the receipt was registered, but is skipped when an earlier step
            // threw. If the refresh itself throws, the catch keeps the value already set, so the
            // method can log an error and still return true.
            await RefreshSelectedAccountAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            _logger.Error($"RegisterReceipt failed: {ex.GetType().Name}: {ex.Message}", ex);
        }

        // Kept outside the try so it also runs after an exception. Example: a card payment whose
        // reply has a status other than Completed reaches here with registered false.
        if (isCardPayment && !registered)
        {
            var bankRrn = receipt?.ReceiptPaymentInfo?.BankTransactionInfo?.TransactionId;
            _logger.Error("RegisterReceipt: the card was charged by the terminal (RRN='" + bankRrn + "') but the receipt was NOT registered on the server.");
            // string.Format puts the bank transaction id into the message text; a null id formats
            // as an empty string.
            InfoMessagesManager.AddError(
                "CardPayment_Register_Failed.Title",
                string.Format(MessagesRepository.Instance.Get("CashDeskView_CardPaymentRegisterFailed"), bankRrn));
        }

        return registered;
    }

    #endregion

    #region ApplyScannedCardAccount

    /// <summary>
    /// Looks up the account identified by the scanned card and puts that account into the
    /// same state a manual select produces. A card with no matching account clears the
    /// selection. A missing or too short card value is ignored.
    /// </summary>
    private async void ApplyScannedCardAccount()
    {
        // The method is async void, so an escaping exception would not reach any caller; the empty
        // catch at the end keeps every failure inside.
        try
        {
            // The scanned value is read once into this local, and all checks below use the local.
            var scannedCard = CardScanNavigateHelper.Consume();
            // Blank values and values shorter than three characters, for example "12", return
            // before any search and leave the current selection unchanged.
            if (string.IsNullOrWhiteSpace(scannedCard) || scannedCard.Length < 3)
            {
                return;
            }

            var requestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

            // The account is matched by any of its card identifiers.
            var criteria = new UxFilterGroup
            {
                JoinOperator = EnumJoinOperator.Or,
                Filters =
                [
                    new UxFieldFilter(EnumField.Identifier,                       EnumOperator.Equal,        scannedCard),
                ]
            };

            // The card filter group is nested inside an outer group. Page 1 with page size 1 asks
            // for at most one account from a full, not lite, search.
            var searchRequest = new UxSearchRequest
            {
                IsLiteSearch = false,
                Type = EnumSearchType.Accounts,
                SearchCriteria = new()
                {
                    Filter = new UxFilterGroup()
                    {
                        Filters = new List<UxFilter>
                        {
                            criteria
                        }
                    },
                    Page = new()
                    {
                        Page = 1,
                        PageSize = 1,
                    },
                    FieldSortOrder = new List<UxFieldSortOrder>
                    {
                        new UxFieldSortOrder
                        {
                            // Sorting by identifier decides which account comes first when several
                            // match.
                            Field = EnumField.Identifier,
                            SortDirection = EnumSortDirection.Asc
                        }
                    },
                }
            };
            // Resumes on the captured context before the result is applied through the dispatcher.
            var response = await requestsSender
                .SendSearchRequest<UxAccount>(searchRequest)
                .ConfigureAwait(true);

            // A null response, null items or an empty page all give null here and lead to the
            // clearing branch.
            var acc = response?.Items?.FirstOrDefault();

            if (acc is not null)
            {
                // Dispatcher.Invoke runs synchronously on the UI thread. The view applies the
                // account before the session repository records it.
                Application.Current.Dispatcher.Invoke(() => { ApplySelectedAccount(acc); UserSessionInfoRepository.Instance.SelectedUxAccount = acc; });
            }
            else
            {
                // The clearing branch resets both the session-wide selection and the view's own
                // field.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    UserSessionInfoRepository.Instance.SelectedUxAccount = null;
                    _selectedAccount = null;

                    try
                    {
                        // Each control is updated in its own try so a failure on one does not stop
                        // the rest; the null checks skip controls that are not set.
                        if (_nameHeaderColumn != null)
                        {
                            _nameHeaderColumn.HeaderText = string.Empty;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnHasCardIndicator != null)
                        {
                            // Collapsed also removes the indicator from the layout, not just from
                            // view.
                            _btnHasCardIndicator.Visibility = Visibility.Collapsed;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnIsActiveIndicator != null)
                        {
                            _btnIsActiveIndicator.Visibility = Visibility.Collapsed;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnIsMainIndicator != null)
                        {
                            _btnIsMainIndicator.Visibility = Visibility.Collapsed;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnRefreshAccount != null)
                        {
                            // The account action buttons are disabled while no account is
                            // selected.
                            _btnRefreshAccount.IsEnabled = false;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnCreateUserFromAccount != null)
                        {
                            _btnCreateUserFromAccount.IsEnabled = false;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnEditAccount != null)
                        {
                            _btnEditAccount.IsEnabled = false;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnAdjustAccountBalance != null)
                        {
                            _btnAdjustAccountBalance.IsEnabled = false;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_btnCreateAccountIdentifier != null)
                        {
                            // This is the last control in the sequence before enablement is
                            // re-evaluated.
                            _btnCreateAccountIdentifier.IsEnabled = false;
                        }
                    }
                    catch
                    {
                    }

                    // Re-evaluate button enablement.
                    UpdateControlsEnabled();
                });
            }
        }
        catch
        {
        }
    }

    #endregion
}
