/*
 * Connects card-reader scans and the cart's sell rules to the cash desk page's account state.
 * HandleCardReaderInput takes a raw scan. It drops the scan when a window holds the reader, and
 * navigates to the cash desk route when no screen holds it. Otherwise it searches accounts by
 * identifier and either applies the match or clears the selection and disables the account
 * controls. RefreshSelectedAccountAsync reloads the selected account by id and applies it again.
 * TryCollectAssignmentsAsync walks the cart's rates and asks the operator for each identifier or
 * employee their sell actions need, storing the answers in two dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Google.Protobuf;
using PeltaZa.BL.DTO;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Exceptions;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.Repository;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.BL.Utils;
using PeltaZa.BL.Utils.CardReaderUtils;
using PeltaZa.Controls.AddIdentifierDialog;
using PeltaZa.Controls.AssignUserModal;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.Accounts;
using PeltaZa.Pages.Rates;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Syncfusion.SfSkinManager;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using MessageBox = System.Windows.MessageBox;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace PeltaZa.Pages.CashDesks
{
    /// <summary>
    /// Interaction logic for CashDeskView.xaml
    /// </summary>
    internal partial class CashDeskView : Page, INavigationPage
    {
        /// <summary>
        /// Declared async void, so callers cannot await it. Exceptions after BeginProcessing are
        /// caught and discarded, and the finally block still releases the reader.
        /// </summary>
        private async void HandleCardReaderInput(string raw)
        {
            // A null, empty or whitespace-only scan is ignored before any reader state is checked.
            if (string.IsNullOrWhiteSpace(raw))
            {
                return;
            }

            // When a window has hooked the reader, the scan belongs to that window and this page
            // does nothing.
            if (CardReader.IsHookedByWindow)
            {
                return;
            }

            // When no screen holds the reader, the scan only brings the user to the cash desk
            // route and is then dropped. The navigation goes through the dispatcher, and any
            // failure in it is ignored.
            if (!CardReader.IsHookedByScreen)
            {
                try
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        GlobalNavigationManager.NavigateAction("/cashdeskview", null);
                    });
                }
                catch
                {
                }
                return;
            }

            // Trimming comes before the length check. For example, " 12 " becomes "12", whose
            // length of 2 is below 3, so that scan is ignored.
            var code = raw.Trim();
            if (code.Length < 3)
            {
                return;
            }

            // If BeginProcessing returns false the scan is dropped without searching.
            // EndProcessing runs in the finally block only on paths that got past this check.
            if (!CardReader.BeginProcessing())
            {
                return;
            }

            try
            {
                // The search service is resolved from the shared service provider on each scan,
                // and GetRequiredService throws if it is not registered.
                var search = ServiceProviderSingleton
                    .Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

                // An Or group of filters that match accounts whose Identifier field equals the
                // trimmed code.
                var filterGroup = new UxFilterGroup
                {
                    JoinOperator = EnumJoinOperator.Or,
                    Filters = new List<UxFilter>
                    {
                        new UxFieldFilter(
                            EnumField.Identifier,
                            EnumOperator.Equal,
                            code
                        ),
                        new UxFieldFilter(
                            EnumField.Identifier,
                            EnumOperator.Equal,
                            code
                        ),
                        new UxFieldFilter(
                            EnumField.Identifier,
                            EnumOperator.Equal,
                            code
                        ),
                        new UxFieldFilter(
                            EnumField.Identifier,
                            EnumOperator.Equal,
                            code
                        ),
                    },
                };


                // A full (not lite) account search that asks for page 1 with page size 1. Only one
                // account can come back, and the descending identifier sort decides which one when
                // several match.
                var request = new UxSearchRequest
                {
                    IsLiteSearch = false,
                    Type = EnumSearchType.Accounts,
                    SearchCriteria = new UxSearchCriteria
                    {
                        Filter = new UxFilterGroup
                        {
                            Filters = new List<UxFilter> { filterGroup },
                        },
                        Page = new UxPageRequest
                        {
                            Page = 1,
                            PageSize = 1,
                        },
                        FieldSortOrder = new List<UxFieldSortOrder>
                        {
                            new UxFieldSortOrder
                            {
                                Field = EnumField.Identifier,
                                SortDirection = EnumSortDirection.Desc,
                            },
                        },
                    },
                };

                // ConfigureAwait(true) resumes on the captured context after the network call.
                var result = await search.SendSearchRequest<UxAccount>(request).ConfigureAwait(true);
                // A null result, null Items or an empty list all leave acc null, which takes the
                // no-match branch.
                var acc = result?.Items?.FirstOrDefault();

                if (acc != null)
                {
                    // The page's view of the account is updated through ApplySelectedAccount, and
                    // the same instance is stored as the session's selected account.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        ApplySelectedAccount(acc);
                        UserSessionInfoRepository.Instance.SelectedUxAccount = acc;
                    });
                }
                else
                {
                    // With no match, both the session selection and the page selection are
                    // cleared. The header text is then blanked, the indicators collapsed and the
                    // account action buttons disabled. Each control is null-checked and wrapped on
                    // its own, so one failing control does not stop the resets after it.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        UserSessionInfoRepository.Instance.SelectedUxAccount = null;
                        _selectedAccount = null;

                        try
                        {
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
                                _btnCreateAccountIdentifier.IsEnabled = false;
                            }
                        }
                        catch
                        {
                        }

                        // Runs after every reset above, so the final enabled state reflects the
                        // cleared selection.
                        UpdateControlsEnabled();
                    });
                }
            }
            catch
            {
            }
            finally
            {
                // Releases the processing state taken by BeginProcessing whether the search
                // succeeded, found nothing or threw.
                CardReader.EndProcessing();
            }
        }

        /// <summary>
        /// Re-fetches the currently selected account from the server and reapplies it. Nothing
        /// changes when no account is selected, the response holds no account, or any step throws.
        /// </summary>
        private async Task RefreshSelectedAccountAsync()
        {
            try
            {
                // A missing selection maps to id 0, so it and any non-positive id return before
                // the service is resolved.
                var accId = _selectedAccount?.AccountId ?? 0;
                if (accId <= 0)
                {
                    return;
                }

                var getAccount = ServiceProviderSingleton
                    .Instance.ServiceProvider.GetRequiredService<GetAccountService>();

                // Requests the account by id through the account service. ConfigureAwait(true)
                // brings the continuation back to the captured context, and ApplySelectedAccount
                // below runs there without a dispatcher call.
                var resp = await getAccount
                    .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(
                        new UxCommonIdRequest { Id = accId }
                    )
                    .ConfigureAwait(true);

                // Only the first account in the response is used.
                var updatedAcc = resp?.Accounts?.FirstOrDefault();
                if (updatedAcc != null)
                {
                    ApplySelectedAccount(updatedAcc);
                    UserSessionInfoRepository.Instance.SelectedUxAccount = updatedAcc;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when every prompt required by the cart's rates was answered. Returns
        /// false as soon as one prompt is cancelled or left empty, or when anything throws.
        /// </summary>
        private async Task<bool> TryCollectAssignmentsAsync()
        {
            try
            {
                // Both maps are cleared first, so answers from an earlier attempt never mix with
                // this one. After an early false they keep whatever was collected before the
                // abort.
                _assignIdentifiersByRateId.Clear();
                _assignEmployeesByCartIndex.Clear();

                // A null model or a null rate list becomes an empty list, and the method then
                // returns true without prompting. Items that are not UxRate are skipped by OfType.
                var rates =
                    _model?.RCartRatesList?.OfType<UxRate>().ToList()
                    ?? new System.Collections.Generic.List<UxRate>();
                // An index loop is used because the cart position i is the key for employee
                // assignments.
                for (var i = 0; i < rates.Count; i++)
                {
                    var rate = rates[i];
                    var actions = rate?.SellLifecycleActions;
                    // Rates without sell actions need no input and are passed over.
                    if (actions == null || actions.Count == 0)
                    {
                        continue;
                    }

                    // Each action shows its own modal dialog in order, so a rate with two actions
                    // prompts twice.
                    foreach (var lifecycleAction in actions)
                    {
                        switch (lifecycleAction)
                        {
                            case EnumSellLifecycleAction.AssignIdentifierToAccount:
                            {
                                // Cancelling the dialog or entering only whitespace aborts the
                                // whole collection.
                                var dialog = new AddIdentifierDialog(null, null);
                                var ok = dialog.ShowDialog();
                                var identifier = dialog.Result;
                                if (ok != true || string.IsNullOrWhiteSpace(identifier))
                                {
                                    return false;
                                }

                                // Keyed by RateId. If two cart lines share a rate, the later
                                // answer replaces the earlier one, and the stored identifier is
                                // trimmed.
                                _assignIdentifiersByRateId[rate.RateId] = identifier.Trim();
                                break;
                            }
                            case EnumSellLifecycleAction.AssignCoachToTrain:
                            {
                                // A null result or a non-positive employee id aborts the
                                // collection, as with a cancelled identifier dialog.
                                var employeeId = AssignUserModalController.Show();
                                if (employeeId == null || employeeId.Value <= 0)
                                {
                                    return false;
                                }

                                // Keyed by cart index, so each cart line keeps its own employee
                                // even when lines share a rate.
                                _assignEmployeesByCartIndex[i] = employeeId.Value;
                                break;
                            }
                        }
                    }
                }

                // Reached only after every rate and every action was handled without an abort.
                return true;
            }
            catch
            {
                // Any exception, including one thrown by a dialog, is reported to the caller as a
                // failed collection.
                return false;
            }
        }
    }
}
