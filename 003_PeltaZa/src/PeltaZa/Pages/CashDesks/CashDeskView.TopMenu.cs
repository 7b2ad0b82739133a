/*
 * Builds the cash desk page's top toolbar and keeps it in step with the selected account and the
 * shift state. CreateTopMenu creates each button, wires its Clicked handler, tags permission-gated
 * buttons with an ElementTagDataModel, and adds them to a MenuStack in row 0 of _mainGrid. It ends
 * by preloading the session's selected account. The refresh, search, edit and confirm paths all
 * end in ApplySelectedAccount, which stores the account and then redraws the name header, balance
 * row, indicators and button enablement. The selection lives both in _selectedAccount and in
 * UserSessionInfoRepository.SelectedUxAccount, and handlers usually set the two together.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.AccountConfirmation;
using PeltaZa.Controls.AddIdentifierDialog;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Controls.Menu;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.CashDesks
{
    internal partial class CashDeskView : System.Windows.Controls.Page, INavigationPage
    {
        /// <summary>
        /// The initial IsEnabled values set here reflect _selectedAccount and _isShiftOpen only as
        /// they are at build time. ApplySelectedAccount and UpdateControlsEnabled recompute them
        /// afterwards.
        /// </summary>
        private void CreateTopMenu()
        {

            var topMenuStack = new MenuStack();

            #region Manage Account Buttons

            // Refresh fetches the selected account again by id through GetAccountService and
            // applies the first account returned, so the balance and flags on screen match the
            // server.
            _btnRefreshAccount = new IconicButton(new SymbolIcon(SymbolRegular.PersonTag24));
            _btnRefreshAccount.ToolTip = MessagesRepository.Instance.Get("CashDeskView_RefreshAccount");
            _btnRefreshAccount.IsEnabled = _selectedAccount != null;
            _btnRefreshAccount.Clicked += async (_, _) =>
            {
                try
                {
                    // With no selection the id falls back to 0, and any id of 0 or less ends the
                    // click before a service call is made.
                    var accountId = _selectedAccount?.AccountId ?? 0;
                    if (accountId <= 0) return;

                    var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.GetAccountService>();
                    // ConfigureAwait(true) resumes on the UI thread, which ApplySelectedAccount
                    // needs because it changes WPF controls.
                    var response = await svc.CallApiHubAsync<UxAccountsResponse, PeltaZa.BL.DTO.Common.UxCommonIdRequest>(new PeltaZa.BL.DTO.Common.UxCommonIdRequest { Id = accountId }).ConfigureAwait(true);
                    if (response != null)
                    {
                        ApplySelectedAccount(response.Accounts.FirstOrDefault());
                        // The session copy is updated as well, so the next build of this view
                        // preloads the same account.
                        UserSessionInfoRepository.Instance.SelectedUxAccount = response.Accounts.FirstOrDefault();
                    }
                }
                catch { }
            };
            topMenuStack.AddElement(_btnRefreshAccount);

            _btnSelectUser = new IconicButton(new SymbolIcon(SymbolRegular.PersonSwap24));
            _btnSelectUser.ToolTip = MessagesRepository.Instance.Get("CashDeskView_SelectUser");
            // Unlike the account buttons, this one starts disabled whatever the current selection
            // is.
            _btnSelectUser.IsEnabled = false;
            _btnSelectUser.Clicked += (_, _) =>
            {
                var account = LiteSearchModalController.ShowAccountSearchWindowDialog();
                // A null result from the search dialog leaves the current selection unchanged.
                if (account != null)
                {
                    ApplySelectedAccount(account);
                    UserSessionInfoRepository.Instance.SelectedUxAccount = account;
                }
            };
            topMenuStack.AddElement(_btnSelectUser);
            topMenuStack.AddElement(new MenuStackSeparator());

            _btnCreateGuest = new IconicButton(new SymbolIcon(SymbolRegular.Person48));
            _btnCreateGuest.ToolTip = MessagesRepository.Instance.Get("CashDeskView_CreateGuestUser");
            _btnCreateGuest.Clicked += (_, _) =>
            {
                // The same new instance is kept in _pendingGuestAccountRef and passed as the
                // "guestAccountRef" parameter, so the view and the navigated action hold one
                // shared object.
                _pendingGuestAccountRef = new UxAccount();
                var parameters = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>("guestAccountRef", _pendingGuestAccountRef)
                };
                GlobalNavigationManager.NavigateAction("/createguestuseraction", parameters);
            };
            // The Tag's ElementTagDataModel records the permission tied to this button. The
            // buttons below follow the same pattern, with their own permission values.
            _btnCreateGuest.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.CashDesksAccess };
            topMenuStack.AddElement(_btnCreateGuest);

            _btnCreateUserFromAccount = new IconicButton(new SymbolIcon(SymbolRegular.PersonBoard24));
            _btnCreateUserFromAccount.IsEnabled = _selectedAccount != null;
            _btnCreateUserFromAccount.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.UserAccess };
            // The create-user flow runs only for an account with a positive id.
            _btnCreateUserFromAccount.Clicked += async (_, _) =>
            {
                try
                {
                    var accountId = _selectedAccount?.AccountId ?? 0;
                    if (accountId <= 0) return;
                    // ConfigureAwait(true) keeps the continuation on the UI thread so the account
                    // can be applied to controls afterwards.
                    await _model.CreateUserFromAccountFlowAsync(accountId).ConfigureAwait(true);

                    // Refresh the full account data (UserId, IsMain, FullName, etc.) so subsequent actions (like Edit) don't require a search.
                    try
                    {
                        // The view does not fetch the account again here. It reapplies whatever
                        // the session repository holds as SelectedUxAccount once the flow has
                        // finished.
                        var refreshed = PeltaZa.BL.Repository.UserSessionInfoRepository.Instance.SelectedUxAccount;
                        if (refreshed != null) ApplySelectedAccount(refreshed);
                    }
                    catch { }
                }
                catch { }
            };
            topMenuStack.AddElement(_btnCreateUserFromAccount);

            _btnEditAccount = new IconicButton(new SymbolIcon(SymbolRegular.PersonEdit24));
            _btnEditAccount.ToolTip = MessagesRepository.Instance.Get("CashDeskView_EditAccount");
            _btnEditAccount.IsEnabled = _selectedAccount != null;
            _btnEditAccount.Clicked += async (_, _) =>
            {
                try
                {
                    var account = _selectedAccount;
                    if (account == null) return;

                    // Main accounts open the full user-edit action. Any other account only gets a
                    // rename prompt.
                    if (account.IsMain)
                    {
                        await _model.OpenEditUserActionFromAccountAsync(account).ConfigureAwait(true);
                        return;
                    }

                    // The identifier dialog is used here as a single text prompt, prefilled with
                    // the current account name.
                    var dialog = new AddIdentifierDialog(null, MessagesRepository.Instance.Get("CashDeskView_EditAccount_NameLabel"));
                    dialog.TextValue = account.Name ?? string.Empty;
                    try { dialog.Title = MessagesRepository.Instance.Get("CashDeskView_EditAccount_Title"); } catch { }

                    var result = dialog.ShowDialog();
                    // ShowDialog returns bool?, so both false and null count as a cancel.
                    if (result != true)
                        return;

                    // Example: "  Very long nickname for the kid  " trims to 30 characters, and
                    // the cut below keeps its first 20, "Very long nickname f". A blank entry ends
                    // the edit.
                    var newName = (dialog.Result ?? string.Empty).Trim();
                    if (string.IsNullOrWhiteSpace(newName))
                        return;
                    if (newName.Length > 20)
                        newName = newName.Substring(0, 20);

                    try
                    {
                        var manageAccountService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.ManageAccountService>();
                        // The update request copies only the ids, IsMain and the new name from the
                        // current account. Every other field keeps its default.
                        var updateRequest = new UxAccount
                        {
                            AccountId = account.AccountId,
                            UserId = account.UserId,
                            BranchId = account.BranchId,
                            Name = newName,
                            IsMain = account.IsMain
                        };

                        var updateResponse = await manageAccountService.CallApiHubAsync<PeltaZa.BL.DTO.Common.UxCommonManageResponse, UxAccount>(updateRequest).ConfigureAwait(true);
                        // Success is judged by a non-empty Ids list. A null response or null Ids
                        // makes the comparison false through null propagation, and then no message
                        // is shown.
                        if (updateResponse?.Ids?.Count > 0)
                        {
                            InfoMessagesManager.AddCompleted("CashDeskView_EditAccount_Saved.Title", "CashDeskView_EditAccount_Saved.Text");
                            // Reloading the account makes the header show the new name.
                            await RefreshSelectedAccountNowAsync().ConfigureAwait(true);
                        }
                    }
                    catch
                    {
                    }
                }
                catch { }
            };
            _btnEditAccount.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.UserAccess };
            topMenuStack.AddElement(_btnEditAccount);

            topMenuStack.AddElement(new MenuStackSeparator());

            _btnAdjustAccountBalance = new IconicButton(new SymbolIcon(SymbolRegular.MoneyHand24));
            _btnAdjustAccountBalance.ToolTip = MessagesRepository.Instance.Get("CashDeskView_AdjustBalance");
            _btnAdjustAccountBalance.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.AccountsUpdate };
            // Balance adjustment needs both a selected account and an open shift. The handler
            // checks _isShiftOpen again because the shift state can change after this enablement
            // was set.
            _btnAdjustAccountBalance.IsEnabled = _selectedAccount != null && _isShiftOpen;
            _btnAdjustAccountBalance.Clicked += (_, _) =>
            {
                try
                {
                    var accountId = _selectedAccount?.AccountId ?? 0;
                    if (accountId <= 0) return;
                    if (!_isShiftOpen) return;

                    var parameters = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("AccountId", accountId),
                    };
                    // Only the account id is passed, under the key "AccountId"; the identifier and
                    // reset buttons below pass it the same way.
                    GlobalNavigationManager.NavigateAction("/adjustaccountbalanceview", parameters);
                }
                catch { }
            };
            topMenuStack.AddElement(_btnAdjustAccountBalance);

             _btnCreateAccountIdentifier = new IconicButton(new SymbolIcon(SymbolRegular.Key24));
            _btnCreateAccountIdentifier.ToolTip = MessagesRepository.Instance.Get("CashDeskView_CreateAccountIdentifier");
            _btnCreateAccountIdentifier.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.AccountIdentifierOverrideCreate };
            _btnCreateAccountIdentifier.IsEnabled = _selectedAccount != null;
            _btnCreateAccountIdentifier.Clicked += (_, _) =>
            {
                try
                {
                    var accountId = _selectedAccount?.AccountId ?? 0;
                    if (accountId <= 0) return;

                    var parameters = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("AccountId", accountId),
                    };
                    GlobalNavigationManager.NavigateAction("/createaccountidentifierview", parameters);
                }
                catch { }
            };
            topMenuStack.AddElement(_btnCreateAccountIdentifier);

            _btnResetBalance = new IconicButton(new SymbolIcon(SymbolRegular.ArrowReset24));
            _btnResetBalance.ToolTip = MessagesRepository.Instance.Get("CashDeskView_ResetBalance");
            // Reset balance is gated by the BranchAdmin admin level rather than by a user
            // permission. Its IsEnabled is not set here; ApplySelectedAccount sets it from the
            // selection.
            _btnResetBalance.Tag = new ElementTagDataModel { AdminLevelPermission = BRIRAREN.Libs.Sessions.EnumUserType.BranchAdmin };
            _btnResetBalance.Clicked += (_, _) =>
            {
                try
                {
                    var accountId = _selectedAccount?.AccountId ?? 0;
                    if (accountId <= 0) return;

                    var parameters = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("AccountId", accountId),
                    };
                    GlobalNavigationManager.NavigateAction("/resetbalanceactionview", parameters);
                }
                catch { }
            };
            topMenuStack.AddElement(_btnResetBalance);

            _btnConfirmAccount = new IconicButton(new SymbolIcon(SymbolRegular.PersonAccounts24))
            {
                IsEnabled = _selectedAccount != null && _isShiftOpen,
                ToolTip = MessagesRepository.Instance.Get("AccountConfirmation_Button_Tooltip") ?? "Confirm account",
                Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.UserAccess }
            };
            _btnConfirmAccount.Clicked += async (_, _) =>
            {
                var accountId = _selectedAccount?.AccountId ?? 0;
                if (accountId <= 0 || !_isShiftOpen) return;

                // After the confirmation flow, the account is fetched again so the status
                // indicators reflect any change.
                await AccountConfirmationFlow.RunAsync(accountId).ConfigureAwait(true);
                await RefreshSelectedAccountNowAsync().ConfigureAwait(true);
            };
            topMenuStack.AddElement(_btnConfirmAccount);

            topMenuStack.AddElement(new MenuStackSeparator());

            // The three indicator buttons are disabled and collapsed, so they act only as status
            // icons. ApplySelectedAccount switches their Visibility for each account.
            _btnHasCardIndicator = new IconicButton(new SymbolIcon(SymbolRegular.CreditCard24))
            {
                IsEnabled = false,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };
            _btnHasCardIndicator.ToolTip = MessagesRepository.Instance.Get("CashDeskView_HasCardIndicator");
            _btnHasCardIndicator.Visibility = System.Windows.Visibility.Collapsed;
            // The brush assignment is wrapped so that a failure keeps the default colour instead
            // of stopping the menu build.
            try
            {
                // Green tint
                _btnHasCardIndicator.OverrideForegroundBrush =
                    new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(40, 167, 69));
            }
            catch { }
            topMenuStack.AddElement(_btnHasCardIndicator);

            _btnIsActiveIndicator = new IconicButton(new SymbolIcon(SymbolRegular.CheckmarkCircle24))
            {
                IsEnabled = false,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };
            _btnIsActiveIndicator.ToolTip = MessagesRepository.Instance.Get("CashDeskView_IsActiveIndicator");
            _btnIsActiveIndicator.Visibility = System.Windows.Visibility.Collapsed;
            try
            {
                _btnIsActiveIndicator.OverrideForegroundBrush =
                    new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(40, 167, 69));
            }
            catch { }
            topMenuStack.AddElement(_btnIsActiveIndicator);

            _btnIsMainIndicator = new IconicButton(new SymbolIcon(SymbolRegular.Star24))
            {
                IsEnabled = false,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };
            _btnIsMainIndicator.ToolTip = MessagesRepository.Instance.Get("CashDeskView_IsMainIndicator");
            _btnIsMainIndicator.Visibility = System.Windows.Visibility.Collapsed;
            try
            {
                // Star tint: gold
                _btnIsMainIndicator.OverrideForegroundBrush =
                    new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(212, 175, 55));
            }
            catch { }
            topMenuStack.AddElement(_btnIsMainIndicator);

            // Cash in and cash out depend only on the open shift. They use the session's shift and
            // cash desk ids, not the selected account.
            _btnCashIn = new IconicButton(new SymbolIcon(SymbolRegular.ArrowDownload24)) { IsEnabled = _isShiftOpen };
            _btnCashIn.ToolTip = MessagesRepository.Instance.Get("CashDeskView_CashIn");
            _btnCashIn.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.CashDesksCashInPerform };
            _btnCashOut = new IconicButton(new SymbolIcon(SymbolRegular.ArrowUpload24)) { IsEnabled = _isShiftOpen };
            _btnCashOut.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.CashDesksCashOutPerform };
            _btnCashOut.ToolTip = MessagesRepository.Instance.Get("CashDeskView_CashOut");
            _btnCashIn.Clicked += async (_, _) =>
            {
                try
                {
                    var shiftId = UserSessionInfoRepository.Instance.CashDeskShiftId;
                    // With no current cash desk the id falls back to 0, and that value is still
                    // passed to the model.
                    var cashDeskId = UserSessionInfoRepository.Instance.CurrentCashDesk?.CashDeskId ?? 0;

                    var dialog = new PeltaZa.Controls.AddIdentifierDialog.NumberBoxDialog(
                        MessagesRepository.Instance.Get("CashDeskView_CashInDialogTitle"),
                        MessagesRepository.Instance.Get("CashDeskView_EnterAmount"),
                        min: 0);

                    // A cancel, an empty result or an amount of zero or less ends the click before
                    // anything is logged or sent.
                    if (dialog.ShowDialog() != true || dialog.Result == null || dialog.Result <= 0)
                        return;

                    _logger.Info($"CashIn: cashDeskId={cashDeskId}, shiftId={shiftId}, amount={dialog.Result.Value}.");
                    // The last argument true selects cash in; the cash-out handler passes false to
                    // the same model method.
                    await _model.CashInOutAsync(cashDeskId, shiftId, dialog.Result.Value, true)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Failures are only logged, with the exception type and message; no message is
                    // shown to the user.
                    _logger.Error($"CashIn failed: {ex.GetType().Name}: {ex.Message}", ex);
                }
            };
            topMenuStack.AddElement(_btnCashIn);

            _btnCashOut.Clicked += async (_, _) =>
            {
                try
                {
                    var shiftId = UserSessionInfoRepository.Instance.CashDeskShiftId;
                    var cashDeskId = UserSessionInfoRepository.Instance.CurrentCashDesk?.CashDeskId ?? 0;

                    var dialog = new PeltaZa.Controls.AddIdentifierDialog.NumberBoxDialog(
                        MessagesRepository.Instance.Get("CashDeskView_CashOutDialogTitle"),
                        MessagesRepository.Instance.Get("CashDeskView_EnterAmount"),
                        min: 0);

                    // The same rules as cash in apply: the dialog must be confirmed and the amount
                    // must be positive.
                    if (dialog.ShowDialog() != true || dialog.Result == null || dialog.Result <= 0)
                        return;

                    _logger.Info($"CashOut: cashDeskId={cashDeskId}, shiftId={shiftId}, amount={dialog.Result.Value}.");
                    await _model.CashInOutAsync(cashDeskId, shiftId, dialog.Result.Value, false)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _logger.Error($"CashOut failed: {ex.GetType().Name}: {ex.Message}", ex);
                }
            };
            topMenuStack.AddElement(_btnCashOut);

            topMenuStack.AddElement(new MenuStackSeparator());

            // The open-shift and close-shift buttons start in opposite enabled states, both taken
            // from _isShiftOpen.
            _btnOpenShift = new IconicButton(new SymbolIcon(SymbolRegular.DoorArrowRight24))
            {
                IsEnabled = !_isShiftOpen
            };
            _btnOpenShift.ToolTip = MessagesRepository.Instance.Get("CashDeskView_OpenShift");
            _btnOpenShift.Clicked += async (_, _) =>
            {
                _logger.Info("OpenShift: the button was clicked.");
                await TryOpenShiftInternalAsync(0).ConfigureAwait(true);
            };

            _btnCloseShift = new IconicButton(new SymbolIcon(SymbolRegular.DoorArrowLeft24)) { IsEnabled = _isShiftOpen };
            _btnCloseShift.ToolTip = MessagesRepository.Instance.Get("CashDeskView_CloseShift");
            // The open-shift button goes into the stack before the close-shift button, which is
            // added only after its handler is wired.
            topMenuStack.AddElement(_btnOpenShift);

            _btnCloseShift.Clicked += async (_, _) =>
            {
                try
                {
                    // Prevent closing a shift if there are unpaid sessions in the center grid.
                    if (_model.RCartRatesList.Count > 0)
                    {
                        // The fallback text is used when the messages repository returns null for
                        // the key.
                        var msg = MessagesRepository.Instance.Get("CashDeskView_CloseShift_HasItemsInGrid")
                                  ?? "Please pay all active sessions before closing the shift.";
                        InfoMessagesManager.AddError(
                            MessagesRepository.Instance.Get("ActionResult_Question")!,
                            msg);
                        return;
                    }

                    // The shift id is captured before closing because, on success, the session id
                    // is reset to 0, and the report below still needs the closed shift's id.
                    var closedShiftId = UserSessionInfoRepository.Instance.CashDeskShiftId;
                    var response = await _model.CloseShiftAsync().ConfigureAwait(true);


                    // Only a Completed status clears the view state. A null response or any other
                    // status leaves the shift marked open and goes straight to finally.
                    if (response != null && response.ActionStatus == BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionStatusType.Completed)
                    {
                        // Closing clears the open flag, the session shift id, the selected session
                        // account and the action mode, so the next shift starts with no selection.
                        _isShiftOpen = false;
                        UserSessionInfoRepository.Instance.CashDeskShiftId = 0;
                        UserSessionInfoRepository.Instance.SelectedUxAccount = null;
                        _currentActionMode = null;
                        if (response.PreparedReceipt != null)
                            PeltaZa.Handlers.PreparedReceiptHandler.Handle(response.PreparedReceipt);

                        // Navigate to close shift report
                        var parameters = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("CashDeskId", UserSessionInfoRepository.Instance.CurrentCashDesk?.CashDeskId ?? 0),
                            new KeyValuePair<string, object>("CashDeskShiftId", closedShiftId),
                            new KeyValuePair<string, object>("Data", response),
                            new KeyValuePair<string, object>("AutoClosed", false)
                        };
                        // The report view receives the close response under "Data", and AutoClosed
                        // is false because the user closed this shift.
                        GlobalNavigationManager.NavigateAction("/bookkeeping/cashdesksreports/cashdeskshiftsview/cashdeskshiftslistview/cashdeskshiftreportview", parameters);

                    }
                }
                catch (Exception ex)
                {
                    _logger.Error($"CloseShift failed: {ex.GetType().Name}: {ex.Message}", ex);
                }
                finally
                {
                    // finally runs on every path, including the early return for unpaid items, so
                    // enablement is always recomputed. The total row is zeroed only once the shift
                    // is closed.
                    UpdateControlsEnabled();
                    if (!_isShiftOpen)
                        _centerSummaryItems[RowIdxTotal].Value = 0f;
                }   
            };
            topMenuStack.AddElement(_btnCloseShift);


            // Row 0, spanning two columns, places the menu above both columns of the page grid.
            _mainGrid.Children.Add(topMenuStack);

            System.Windows.Controls.Grid.SetRow(topMenuStack, 0);
            System.Windows.Controls.Grid.SetColumnSpan(topMenuStack, 2);

            // Preload selected account from session (if any) so the view shows it immediately
            try
            {
                // The preload runs after every button exists, so ApplySelectedAccount finds them
                // all and sets their enablement.
                var selectedAccount = UserSessionInfoRepository.Instance.SelectedUxAccount;
                if (selectedAccount != null)
                {
                    ApplySelectedAccount(selectedAccount);
                }
            }
            catch { }
            #endregion

        }

        /// <summary>
        /// Every selection path ends here. The field is set first because the balance, totals and
        /// enablement helpers all read _selectedAccount.
        /// </summary>
        private void ApplySelectedAccount(UxAccount account)
        {
            _selectedAccount = account;

            // Header = full_name : name (for users), otherwise name
            var fullName = string.IsNullOrWhiteSpace(account.PersonName) ? account.Name : account.PersonName;
            var nickname = account.Name;
            var header = (string.IsNullOrWhiteSpace(fullName) || string.IsNullOrWhiteSpace(nickname)
                          || string.Equals(fullName, nickname, StringComparison.OrdinalIgnoreCase))
                ? fullName ?? string.Empty
                : $"{fullName} : {nickname}";

            // The header column may not exist yet, and then only the field and the buttons are
            // updated.
            if (_nameHeaderColumn != null)
                _nameHeaderColumn.HeaderText = header;

            // Refresh left "Saldo" / balance row with latest account balance
            try { UpdateBalanceRowDisplay(); } catch { }

            // Each button is null-checked, so this method also works when it is called before the
            // menu has been built.
            if (_btnRefreshAccount != null)
                _btnRefreshAccount.IsEnabled = _selectedAccount != null;
            if (_btnCreateUserFromAccount != null)
                _btnCreateUserFromAccount.IsEnabled = _selectedAccount != null;

            if (_btnEditAccount != null)
                _btnEditAccount.IsEnabled = _selectedAccount != null;

            if (_btnAdjustAccountBalance != null)
                _btnAdjustAccountBalance.IsEnabled = _selectedAccount != null && _isShiftOpen;

            if (_btnResetBalance != null)
                _btnResetBalance.IsEnabled = _selectedAccount != null;

            if (_btnConfirmAccount != null)
                _btnConfirmAccount.IsEnabled = _selectedAccount != null && _isShiftOpen;

            // Identifiers indicator (HasCard) - green icon if account has non-deleted identifiers
            try
            {
                // The card indicator shows when at least one non-null identifier has IsDeleted
                // false. A null list, or one where every identifier is deleted, hides it.
                bool hasIdentifiers = account?.AccountIdentifiers != null &&
                                      account.AccountIdentifiers.Any(id => id != null && id.IsDeleted == false);

                if (_btnHasCardIndicator != null)
                    _btnHasCardIndicator.Visibility = hasIdentifiers ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                // Both Active and PendingKyc count as active for this indicator. Any other status
                // hides it.
                if (_btnIsActiveIndicator != null)
                    _btnIsActiveIndicator.Visibility = (account?.AccountStatus == BRIRAREN.Libs.Accounts.EnumAccountStatus.Active ||
                                                        account?.AccountStatus == BRIRAREN.Libs.Accounts.EnumAccountStatus.PendingKyc)
                        ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                if (_btnIsMainIndicator != null)
                    _btnIsMainIndicator.Visibility = account?.IsMain == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                if (_btnCreateAccountIdentifier != null)
                    _btnCreateAccountIdentifier.IsEnabled = _selectedAccount != null;
            }
            catch { }

            // Totals and overall enablement are recomputed last, so they see the new account and
            // the updated buttons.
            UpdateTotalsFromCart();
            UpdateControlsEnabled();
        }

        /// <summary>
        /// This follows the same steps as the refresh button. The edit and confirm flows await it
        /// to reload the account once their change is done.
        /// </summary>
        private async Task RefreshSelectedAccountNowAsync()
        {
            try
            {
                var accountId = _selectedAccount?.AccountId ?? 0;
                if (accountId <= 0) return;

                var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.GetAccountService>();
                var response = await svc.CallApiHubAsync<UxAccountsResponse, PeltaZa.BL.DTO.Common.UxCommonIdRequest>(new PeltaZa.BL.DTO.Common.UxCommonIdRequest { Id = accountId }).ConfigureAwait(true);

                if (response != null)
                {
                    ApplySelectedAccount(response.Accounts.FirstOrDefault());
                    UserSessionInfoRepository.Instance.SelectedUxAccount = response.Accounts.FirstOrDefault();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Left-side balance shown in the center list (Saldo).
        /// YES if ActionMode.Return -> only current Account balance,
        /// NO -> Account + Bonus.
        /// </summary>
        private double GetDisplayedBalance()
        {
            try
            {
                // Example: Balance 50 and BonusBalance 10 show 60 normally and 50 in Return mode.
                // With no selection both parts are 0.
                double main = _selectedAccount?.Balance ?? 0.0;
                double bonus = _selectedAccount?.BonusBalance ?? 0.0;

                // A null _currentActionMode counts as not Return, so the bonus is included.
                if (_currentActionMode.HasValue && _currentActionMode.Value == ActionMode.Return)
                {
                    // Only current account balance (no bonus)
                    return main;
                }

                // Include bonus balance
                return main + bonus;
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Enable/disable the bottom panel (starts enabled = true).
        /// When blocked = true, bottom panel is disabled (cannot add items).
        /// </summary>
        private void SetBottomPanelBlocked(bool blocked)
        {
            try
            {
                // IsHitTestVisible is turned off together with IsEnabled, so the panel also
                // ignores mouse input while blocked.
                if (_bottomGrid != null)
                {
                    _bottomGrid.IsEnabled = !blocked;
                    _bottomGrid.IsHitTestVisible = !blocked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Updates the "Saldo" row and blocks the bottom panel
        /// while (Balance + BonusBalance) is below zero.
        /// </summary>
        private void UpdateBalanceRowDisplay()
        {
            try
            {
                // 1) Update "Saldo" display row (keeps existing behavior).
                double shownBalance = GetDisplayedBalance();
                // The value is narrowed to float because the summary rows hold floats.
                _centerSummaryItems[RowIdxBalance].Value = (float)shownBalance;

                // 2) Enable/disable bottom panel based on (Balance + Bonus) < 0
                double totalBalance = (_selectedAccount?.Balance ?? 0.0) + (_selectedAccount?.BonusBalance ?? 0.0);
                bool block = totalBalance < 0.0;
                SetBottomPanelBlocked(block);
            }
            catch { }
        }

        private async void OnCartClicked(object sender, object e)
        {
            // Arguments that are not a UxRate are ignored.
            if (e is UxRate rate)
            {
                // Only the first cart entry with a matching RateId is removed, so several entries
                // with the same rate need one click each. The totals are recomputed only when
                // something was removed.
                var existing = _model.RCartRatesList.FirstOrDefault(x => x.RateId == rate.RateId);
                if (existing != null)
                {
                    _model.RCartRatesList.Remove(existing);
                    UpdateTotalsFromCart();
                }
            }
        }

    }
}
