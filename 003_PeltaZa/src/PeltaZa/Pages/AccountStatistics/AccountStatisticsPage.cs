/*
 * Lists accounts in a search grid at the top of the page and shows statistics for the selected
 * account in a frame at the bottom, with a date-range and mode row between them. The constructor
 * builds the grid, the filter row and the three stats sub-pages. The Loaded handler adds the
 * frame, picks a first account (the session account, or an empty search), and claims the global
 * card reader. Grid selection changes, date changes, mode clicks, refreshes, card scans and
 * navigation arguments all end in LoadSelectedAccountStatsDeferred. That method sends the selected
 * account id and the current date range to the active sub-page.
 * UserSessionInfoRepository.SelectedUxAccount is written whenever a concrete account becomes
 * selected, and NavigatingAway and NavigatedBack release and reclaim the card reader.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Utils;
using PeltaZa.Controls;
using PeltaZa.Controls.AddIdentifierDialog;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.AccountStatistics.FrameStaticsPages.RentKits;
using PeltaZa.Pages.AccountStatistics.FrameStaticsPages.Subscriptions;
using PeltaZa.Pages.AccountStatistics.FrameStaticsPages.Transactions;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Sessions;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using CardReaderUtils = PeltaZa.BL.Utils.CardReaderUtils;

namespace PeltaZa.Pages.AccountStatistics
{
    /// <summary>
    /// General stats page built directly on the design system (SearchGridControl + bottom Frame).
    /// Top: filterable account list. Bottom: Frame that swaps between transactions /
    /// subscriptions / rent kits stats pages.
    /// </summary>
    internal class AccountStatisticsPage : Page, INavigationPage, INotifyPropertyChanged
    {
        // ---------------------------------------------------------------------
        //  Layout fields
        // ---------------------------------------------------------------------
        private Grid _rootGrid;
        /// <summary>
        /// The grid's inner _sfDataGrid.SelectedItem is the page's only record of the selected
        /// account: GetSelectedAccount reads it, and every stats load and button action starts from
        /// it.
        /// </summary>
        private SearchGridControl<UxAccount> _searchGrid;
        /// <summary>
        /// Both pickers are created in CreateFilterRow, so FromDate and ToDate yield null before
        /// the constructor reaches that call.
        /// </summary>
        private DatePicker _fromDatePicker;
        private DatePicker _toDatePicker;
        /// <summary>
        /// The mode buttons are styled by UpdateModeButtonsState from _currentMode; each one's
        /// click handler captures its own StatsViewMode value.
        /// </summary>
        private Button _btnTransactions;
        private Button _btnSubscriptions;
        private Button _btnRentKits;
        /// <summary>
        /// Created only in the Loaded handler, so it is null during construction; NavigateStatsPage
        /// returns early while it is null.
        /// </summary>
        private Frame _contentFrame;

        /// <summary>
        /// The three sub-pages are built once in the constructor and reused. Switching modes only
        /// swaps the frame's Content, so each page keeps whatever state it holds between switches.
        /// </summary>
        private TransactionsStatsPage _transactionsPage;
        private SubscriptionsStatsPage _subscriptionsPage;
        private RentKitsStatsPage _rentKitsPage;

        /// <summary>
        /// Chooses which sub-page NavigateStatsPage shows and which one
        /// LoadSelectedAccountStatsDeferred feeds; the default is Transactions.
        /// </summary>
        private enum StatsViewMode { Transactions, Subscriptions, RentKits }
        private StatsViewMode _currentMode = StatsViewMode.Transactions;

        // Account-management buttons (synced from the search grid's selected account).
        private IconicButton _btnCreateUserFromAccount;
        /// <summary>
        /// The account buttons start disabled and are toggled by UpdateButtonsState on every
        /// selection change, items-source change and emptied selection.
        /// </summary>
        private IconicButton _btnEditAccount;
        private IconicButton _btnCreateAccountIdentifier;
        private IconicButton _btnAdjustAccountBalance;
        private IconicButton _btnDeleteAccount;
        /// <summary>
        /// Created after the other buttons, which is why UpdateButtonsState null-checks it alone.
        /// </summary>
        private IconicButton _btnConfirmAccount;

        // ---------------------------------------------------------------------
        //  INavigationPage contract
        // ---------------------------------------------------------------------
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        /// <summary>
        /// Read by InitNavigation, which looks for an "AccountId" key, compared without regard to
        /// case, whose value must be a boxed int greater than zero.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        /// <summary>
        /// Starting with an empty delegate lets OnFilterChanged invoke the event without a null
        /// check, even when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>Bound by inner stats pages.</summary>
        public DateTime? FromDate => _fromDatePicker?.SelectedDate;
        /// <summary>
        /// Both values are read live from the pickers on every get, so a binding refreshed by
        /// OnFilterChanged always sees the current selection.
        /// </summary>
        public DateTime? ToDate => _toDatePicker?.SelectedDate;

        // ---------------------------------------------------------------------
        //  Construction
        // ---------------------------------------------------------------------
        public AccountStatisticsPage()
        {
            // With DataContext set to the page itself, bindings resolved against this page find
            // FromDate and ToDate on it.
            DataContext = this;

            // CreateLayout must run first, because each later builder adds its element to a row of
            // _rootGrid. The frame is left to the Loaded handler, so only rows 0 and 1 are filled
            // during construction.
            CreateLayout();
            CreateSearchGrid();
            CreateFilterRow();
            // The sub-pages exist before any handler can fire; handlers that reach them still use
            // null-conditional calls.
            InitializeStatsPages();

            Content = _rootGrid;
            // The heavier work waits for Loaded: the initial search, the frame, the first stats
            // load and the card-reader hook.
            Loaded += AccountStatisticsPage_Loaded;
        }

        private void AccountStatisticsPage_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded again when the page is re-added to the visual tree.
            // Unsubscribing first makes the initial search, the frame creation and the card-reader
            // claim run once per instance.
            Loaded -= AccountStatisticsPage_Loaded;

            try
            {
                // Auto-search on open: preselect the session account when there is one,
                // otherwise run the initial empty search.
                var items = _searchGrid?.GetCurrentItems();
                // The automatic first load runs only when the grid holds no items yet, so rows
                // already in the grid are left untouched.
                if (items == null || !items.Any())
                {
                    // The null-conditional comparison is false when there is no session account,
                    // so a missing account and an AccountId of 0 both fall through to the empty
                    // search.
                    if (UserSessionInfoRepository.Instance.SelectedUxAccount?.AccountId > 0)
                    {
                        // Started without awaiting; LoadSessionAccountAsync catches its own
                        // exceptions, so a failed fetch leaves the grid empty rather than
                        // surfacing an error.
                        _ = LoadSessionAccountAsync();
                    }
                    else
                    {
                        _searchGrid?.SearchAutoEmpty();
                    }
                }
            }
            catch
            {
                // If anything above throws, the page still tries the empty search once, and a
                // second failure is swallowed.
                try
                {
                    _searchGrid?.SearchAutoEmpty();
                }
                catch { }
            }

            // The frame is built here rather than in the constructor, so NavigateStatsPage below
            // is the first point where _contentFrame is non-null.
            CreateBottomFrame();

            // Default view — show Transactions stats page in the Frame.
            NavigateStatsPage();

            // Initial load for the default-selected account.
            LoadSelectedAccountStatsDeferred();

            // Claim the global card reader for this page.
            CardReaderUtils.CardReader.IsHookedByScreen = true;
            // The flag is set before the handler is attached, and OnGlobalCardScan checks
            // IsHookedByScreen on every scan.
            AttachCardReaderHandler();
        }

        // ---------------------------------------------------------------------
        //  Layout
        // ---------------------------------------------------------------------
        private void CreateLayout()
        {
            // The rows are the grid (star), the 55-pixel filter row and the stats frame (star), so
            // the grid and the frame share the remaining height equally.
            _rootGrid = new Grid();
            _rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1,  GridUnitType.Star) });
            _rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
            _rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1,  GridUnitType.Star) });
        }

        private void CreateSearchGrid()
        {
            // SearchAccountsAsync is the grid's search delegate. The grid passes it a pattern with
            // page index and size, and treats the returned object as the result page.
            _searchGrid = new SearchGridControl<UxAccount>(isAutoSearch: true, EnumPages.AccountStatisticsPage)
            {
                SearchFunction = SearchAccountsAsync
            };

            // A double-click opens the edit flow for the clicked row; when the event object is not
            // a UxAccount, the current selection is used. Any exception is swallowed so the grid's
            // event does not fault.
            _searchGrid.SelectedItemDoubleClicked += async (_, obj) =>
            {
                try { await EditAccountFlowAsync(obj as UxAccount ?? GetSelectedAccount()).ConfigureAwait(true); }
                catch { }
            };
            // On every selection change the buttons are re-enabled for the new account, the
            // session copy is updated and the stats are reloaded.
            _searchGrid.SelectedItemChanged += (_, obj) =>
            {
                var acc = obj as UxAccount;
                UpdateButtonsState(acc);

                // Keep the repository in sync with the grid's selection.
                try
                {
                    // Only a non-null account is written, so clearing the selection keeps the
                    // previous session account.
                    if (acc != null) UserSessionInfoRepository.Instance.SelectedUxAccount = acc;
                }
                catch { }

                LoadSelectedAccountStatsDeferred();
            };

            try
            {
                // Every column has sorting turned off. The account request always sorts by
                // EnumField.UserName ascending in SearchAccountsAsync, so grid-side sorting could
                // only reorder the current page.
                var columns = new Syncfusion.UI.Xaml.Grid.Columns();

                // A read-only checkbox column bound directly to UxAccount.IsMain.
                columns.Add(new GridCheckBoxColumn
                {
                    MappingName = nameof(UxAccount.IsMain),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_IsMain"),
                    AllowSorting = false,
                    AllowEditing = false
                });

                // HasCard is derived from the active identifiers through a converter.
                var hasCardColumn = new GridTemplateColumn
                {
                    MappingName = "HasCard",
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_HasCard"),
                    AllowSorting = false
                };
                // The column builds a disabled, centred CheckBox whose IsChecked is bound to the
                // whole AccountIdentifiers list through HasActiveIdentifiersConverter. For
                // example, a list with one deleted and one live identifier shows ticked, and a
                // list holding only deleted ones shows unticked.
                var hasCardTemplate = new FrameworkElementFactory(typeof(CheckBox));
                hasCardTemplate.SetValue(CheckBox.IsEnabledProperty, false);
                hasCardTemplate.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                hasCardTemplate.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                    new Binding(nameof(UxAccount.AccountIdentifiers)) { Converter = new HasActiveIdentifiersConverter() });
                hasCardColumn.CellTemplate = new DataTemplate { VisualTree = hasCardTemplate };
                columns.Add(hasCardColumn);

                // Only the two balance columns fall back to literal headers when
                // MessagesRepository returns null for the key.
                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.Balance),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Balance") ?? "Balance",
                    AllowSorting = false,
                });
                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.BonusBalance),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_BonusBalance") ?? "BonusBalance",
                    AllowSorting = false,
                });

                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.PersonName),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_PersonName"),
                    AllowSorting = false
                });
                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.Name),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Name"),
                    AllowSorting = false
                });
                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.DayOfBirth),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_DayOfBirth"),
                    AllowSorting = false
                });
                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.PersonPhone),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Phone"),
                    AllowSorting = false
                });
                columns.Add(new GridTextColumn
                {
                    MappingName = nameof(UxAccount.PersonEmail),
                    HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Email"),
                    AllowSorting = false
                });

                // The columns are built completely before being handed to the grid in one call. An
                // exception anywhere while building is swallowed by the outer catch, which would
                // leave the grid without these columns.
                _searchGrid.SetSfDataGridColumns(columns);

                // Auto-sized columns with a horizontal scrollbar when they spill past the right edge.
                try
                {
                    // Auto column sizing with an Auto horizontal scrollbar lets wide contact
                    // columns scroll instead of being squeezed.
                    _searchGrid._sfDataGrid.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
                    _searchGrid._sfDataGrid.ColumnSizer = GridLengthUnitType.Auto;
                }
                catch { }
            }
            catch { }

            {
                // The symbol is passed as a raw SymbolRegular value at 24 pixels; the tooltip text
                // comes from MessagesRepository.
                var btnRefresh = new IconicButton(new SymbolIcon((SymbolRegular)0xF190, 24, false))
                {
                    ToolTip = MessagesRepository.Instance.Get("GroupRightsGroupsPanelFactory_Refresh")
                };
                btnRefresh.Clicked += async (_, _) =>
                {
                    try
                    {
                        // Reload the selected account alone when there is one; otherwise repeat the last search.
                        int accId = GetSelectedAccount()?.AccountId ?? 0;
                        // With a selected account, only that account is fetched again by id. With
                        // no selection, or when the fetch returns nothing, the handler falls
                        // through to repeating the last search.
                        if (accId > 0)
                        {
                            var resp = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountService>()
                                .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = accId })
                                .ConfigureAwait(true);
                            // The response may carry several accounts; only the first is used.
                            var fresh = resp?.Accounts?.FirstOrDefault();
                            if (fresh != null)
                            {
                                // The grid update, the selection and the session write run on the
                                // page's dispatcher thread, the thread that owns the grid.
                                Dispatcher.Invoke(() =>
                                {
                                    try { UserSessionInfoRepository.Instance.SelectedUxAccount = fresh; }
                                    catch { }

                                    // Results are shown as a one-row page. PageSize keeps the
                                    // grid's current size when it is positive and otherwise uses
                                    // 10: a SelectedPageSize of 25 stays 25, and 0 becomes 10.
                                    var single = new UxSearchResult<UxAccount>
                                    {
                                        Items = new List<UxAccount> { fresh },
                                        Page = 1,
                                        PageSize = _searchGrid.SelectedPageSize > 0 ? _searchGrid.SelectedPageSize : 10,
                                        AllItemsCount = 1
                                    };
                                    // Update comes before SetSelection. If Update replaces the
                                    // items source, the ItemsSourceChanged handler below clears
                                    // the selection, and SetSelection then restores it. Stats are
                                    // reloaded last, for the newly selected row.
                                    _searchGrid.Update(single);
                                    _searchGrid.SetSelection(fresh);
                                    LoadSelectedAccountStatsDeferred();
                                });
                                // Returning here skips the fallback SearchWithLastPatternInfo, so
                                // the grid keeps the single refreshed row.
                                return;
                            }
                        }

                        // The fallback path runs when no account is selected or the server
                        // returned no account for the id.
                        await _searchGrid.SearchWithLastPatternInfo().ConfigureAwait(true);
                    }
                    catch { }
                };
                _searchGrid.AddMenuElement(btnRefresh);

                // This button is never disabled by selection; UpdateButtonsState leaves it alone.
                // Its Tag carries the UserCreate permission for the control's permission handling.
                var btnAddGuestUser = new IconicButton(new SymbolIcon((SymbolRegular)0xF5C2, 24, false))
                {
                    ToolTip = MessagesRepository.Instance.Get("CashDeskView_CreateGuestUser"),
                    Tag = new Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.UserCreate }
                };
                btnAddGuestUser.Clicked += (_, _) =>
                {
                    try
                    {
                        // The route receives a brand-new empty UxAccount under "guestAccountRef",
                        // so the action starts from blank data.
                        GlobalNavigationManager.NavigateAction("/createguestuseraction", new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("guestAccountRef", new UxAccount())
                        });
                    }
                    catch { }
                };
                _searchGrid.AddMenuElement(btnAddGuestUser);

                // The handler asks for a name and then calls CreateAdditionalAccountService for
                // the selected account's user, creating a further account under that user.
                _btnCreateUserFromAccount = new IconicButton(new SymbolIcon((SymbolRegular)0xE8F5, 24, false))
                {
                    IsEnabled = false,
                    ToolTip = MessagesRepository.Instance.Get("CashDeskView_CreateUserFromAccount_Title"),
                    Tag = new Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.UserUpdate }
                };
                _btnCreateUserFromAccount.Clicked += async (_, _) =>
                {
                    var acc = GetSelectedAccount();
                    // Does nothing without a selected account with a positive id.
                    if (acc == null || acc.AccountId <= 0) return;

                    try
                    {
                        var dlg = new AddIdentifierDialog(null, MessagesRepository.Instance.Get("AddIdentifierDialog_Name"));
                        try { dlg.Title = MessagesRepository.Instance.Get("CashDeskView_CreateUserFromAccount_Title"); }
                        catch { }
                        // ShowDialog returns a nullable bool, so both a cancel (false) and a null
                        // result end the flow here.
                        if (dlg.ShowDialog() != true) return;

                        var name = dlg.Result?.Trim();
                        if (string.IsNullOrWhiteSpace(name)) return;
                        // Names are trimmed and then cut to 20 characters. For example, a
                        // 26-character entry keeps its first 20 characters, and an entry of spaces
                        // stops at the whitespace check above.
                        if (name.Length > 20) name = name.Substring(0, 20);

                        var sp = ServiceProviderSingleton.Instance.ServiceProvider;
                        // The grid row's UserId is used when it is positive; otherwise the account
                        // is fetched by id and the owner is taken from the first returned account.
                        int userId = acc.UserId;

                        // Accounts without an owner in the grid row: look the owner up before giving up.
                        if (userId <= 0)
                        {
                            try
                            {
                                var resolved = await sp.GetRequiredService<GetAccountService>()
                                    .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(
                                        new UxCommonIdRequest { Id = acc.AccountId }).ConfigureAwait(true);
                                // A failed or empty lookup leaves userId at 0, which the next
                                // check turns into the failure message.
                                userId = resolved?.Accounts?.FirstOrDefault()?.UserId ?? 0;
                            }
                            catch { }
                        }

                        if (userId <= 0)
                        {
                            InfoMessagesManager.AddError("CashDeskView_CreateUserFromAccount_StubFailed.Title", "CashDeskView_CreateUserFromAccount_StubFailed.Text");
                            return;
                        }

                        // Success is judged by the first returned id being positive. A null
                        // response, an empty id list or a first id of 0 all show the failure
                        // message.
                        var resp = await sp.GetRequiredService<CreateAdditionalAccountService>()
                                           .CallApiHubAsync<UxCommonManageResponse, UxAdditionalAccountRequest>(
                                               new UxAdditionalAccountRequest { UserId = userId, Name = name }).ConfigureAwait(true);
                        if ((resp?.Ids?.FirstOrDefault() ?? 0) > 0)
                        {
                            InfoMessagesManager.AddCompleted("CashDeskView_CreateUserFromAccount_Stub.Title", "CashDeskView_CreateUserFromAccount_Stub.Text");
                        }
                        else
                        {
                            InfoMessagesManager.AddError("CashDeskView_CreateUserFromAccount_StubFailed.Title", "CashDeskView_CreateUserFromAccount_StubFailed.Text");
                        }

                        // The grid is re-run with the last pattern whether or not the create
                        // succeeded. An exception from that search is swallowed so it cannot reach
                        // the outer catch and show a second error.
                        try { await _searchGrid.SearchWithLastPatternInfo().ConfigureAwait(true); } catch { }
                    }
                    catch
                    {
                        InfoMessagesManager.AddError("CashDeskView_CreateUserFromAccount_StubFailed.Title", "CashDeskView_CreateUserFromAccount_StubFailed.Text");
                    }
                };
                _searchGrid.AddMenuElement(_btnCreateUserFromAccount);

                // Runs the same flow as a double-click on a row, for the current selection.
                _btnEditAccount = new IconicButton(new SymbolIcon((SymbolRegular)0xF3DD, 24, false))
                {
                    IsEnabled = false,
                    ToolTip = MessagesRepository.Instance.Get("CashDeskView_EditAccount"),
                    Tag = new Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.UserUpdate }
                };
                _btnEditAccount.Clicked += async (_, _) =>
                {
                    await EditAccountFlowAsync(GetSelectedAccount()).ConfigureAwait(true);
                };
                _searchGrid.AddMenuElement(_btnEditAccount);

                // Passes only the int account id to the identifier route; the route receives no
                // other data.
                _btnCreateAccountIdentifier = new IconicButton(new SymbolIcon((SymbolRegular)0xEEC6, 24, false))
                {
                    IsEnabled = false,
                    ToolTip = MessagesRepository.Instance.Get("CashDeskView_CreateAccountIdentifier"),
                    Tag = new Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.AccountIdentifierOverrideCreate }
                };
                _btnCreateAccountIdentifier.Clicked += (_, _) =>
                {
                    int acc = GetSelectedAccount()?.AccountId ?? 0;
                    if (acc <= 0) return;

                    try
                    {
                        GlobalNavigationManager.NavigateAction("/createaccountidentifierview", new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("AccountId", acc)
                        });
                    }
                    catch { }
                };
                _searchGrid.AddMenuElement(_btnCreateAccountIdentifier);

                // Like the identifier button, it passes only the account id and navigates; the
                // balance change is left to the target view.
                _btnAdjustAccountBalance = new IconicButton(new SymbolIcon((SymbolRegular)0xF54F, 24, false))
                {
                    IsEnabled = false,
                    ToolTip = MessagesRepository.Instance.Get("CashDeskView_AdjustBalance"),
                    Tag = new Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.AccountsUpdate }
                };
                _btnAdjustAccountBalance.Clicked += (_, _) =>
                {
                    int acc = GetSelectedAccount()?.AccountId ?? 0;
                    if (acc <= 0) return;

                    try
                    {
                        GlobalNavigationManager.NavigateAction("/adjustaccountbalanceview", new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("AccountId", acc)
                        });
                    }
                    catch { }
                };
                _searchGrid.AddMenuElement(_btnAdjustAccountBalance);

                // Show Confirmation — opens the shared dialog for the selected account.
                _btnConfirmAccount = new IconicButton(new SymbolIcon((SymbolRegular)0xEAC8, 24, false))
                {
                    IsEnabled = false,
                    ToolTip = MessagesRepository.Instance.Get("AccountConfirmation_Button_Tooltip") ?? "Confirm account",
                    Tag = new Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.UserUpdate }
                };
                _btnConfirmAccount.Clicked += async (_, _) =>
                {
                    int accId = GetSelectedAccount()?.AccountId ?? 0;
                    if (accId <= 0) return;

                    // The confirmation flow is awaited before the re-search, so the grid reloads
                    // only after the flow ends.
                    await Controls.AccountConfirmation.AccountConfirmationFlow.RunAsync(accId).ConfigureAwait(true);

                    // Confirmation flags may have changed — re-run the current search so the
                    // grid picks up the fresh UxAccount row.
                    try { await _searchGrid.SearchWithLastPatternInfo().ConfigureAwait(true); } catch { }
                };
                _searchGrid.AddMenuElement(_btnConfirmAccount);

                // The delegate given to SGDeleteButton deletes one identifier of the selected
                // account, not the account itself. The field _btnDeleteAccount holds this button.
                var btnDeleteIdentifier = new SGDeleteButton(async () =>
                {
                    var acc = GetSelectedAccount();
                    if (acc == null) return;

                    // Delete the active identifier.
                    var idToDelete = acc.AccountIdentifiers?.FirstOrDefault(i => i != null && !i.IsDeleted)?.AccountIdentifierId ?? 0;
                    // An account with no active identifier, or one whose active identifier has id
                    // 0, is left unchanged.
                    if (idToDelete <= 0) return;

                    var sp = ServiceProviderSingleton.Instance.ServiceProvider;
                    await sp.GetRequiredService<PeltaZa.BL.Grpc.Accounts.DeleteAccountIdentifierService>()
                        .CallApiHubAsync<UxCommonManageResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = idToDelete })
                        .ConfigureAwait(true);

                    // After the re-search the buttons are recomputed from whatever is selected
                    // then. If nothing is selected, every account button is disabled.
                    await _searchGrid.SearchWithLastPatternInfo().ConfigureAwait(true);
                    UpdateButtonsState(GetSelectedAccount());
                })
                {
                    ToolTip = MessagesRepository.Instance.Get("AccountIdentifier_Delete_Tooltip") ?? "Delete identifier",
                    IsEnabled = false
                };
                _btnDeleteAccount = btnDeleteIdentifier;
                _searchGrid.AddMenuElement(btnDeleteIdentifier);

                // Every new items source clears the selection, the buttons and the statistics.
                try
                {
                    // Whenever the grid gets a new items source, the selection is dropped, the
                    // account buttons are disabled and both data-loading sub-pages are reset.
                    _searchGrid._sfDataGrid.ItemsSourceChanged += (_, _) =>
                    {
                        try
                        {
                            _searchGrid._sfDataGrid.SelectedItem = null;
                            UpdateButtonsState(null);

                            // Account id 0 is the same value LoadSelectedAccountStatsDeferred
                            // passes when nothing is selected.
                            _subscriptionsPage?.LoadForAccount(0);
                            _transactionsPage?.LoadForAccount(0);
                        }
                        catch { }
                    };
                }
                catch { }

                // Clear buttons + statistics when the selection is removed.
                _searchGrid.SelectedItemsArrayChanged += (_, collection) =>
                {
                    try
                    {
                        // Reloading with no selection sends account id 0 to the active sub-page.
                        if (collection == null || collection.Count == 0)
                        {
                            UpdateButtonsState(null);
                            LoadSelectedAccountStatsDeferred();
                        }
                    }
                    catch { }
                };
            }

            // The grid fills row 0, the upper star row.
            _rootGrid.Children.Add(_searchGrid);
            Grid.SetRow(_searchGrid, 0);
        }

        // Main accounts open the user editor; sub-accounts only get a rename prompt.
        private async Task EditAccountFlowAsync(UxAccount acc)
        {
            // A null account is a no-op, so callers can pass GetSelectedAccount without checking
            // it.
            if (acc == null) return;

            try
            {
                // A main account is edited through its user record. The method returns after that
                // branch, so the rename dialog below only ever sees accounts whose IsMain is
                // false.
                if (acc.IsMain)
                {
                    try
                    {
                        var sp = ServiceProviderSingleton.Instance.ServiceProvider;
                        // The user is loaded by the account's UserId. A null User in the response
                        // is reported as a load failure, with no navigation.
                        var userResp = await sp.GetRequiredService<GetUserRequestService>()
                                               .CallApiHubAsync<UxUserResponse, UxUserRequest>(
                                                   new UxUserRequest { UserId = acc.UserId }).ConfigureAwait(true);
                        var editUser = userResp?.User;
                        if (editUser == null)
                        {
                            InfoMessagesManager.AddError("CashDeskView_EditAccount_LoadUserFailed.Title", "CashDeskView_EditAccount_LoadUserFailed.Text");
                            return;
                        }

                        // Editing reuses the guest-creation route, marked by "mode" = "edit" and
                        // carrying the loaded user under "editUser".
                        GlobalNavigationManager.NavigateAction(
                            "/createguestuseraction",
                            new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>("mode", "edit"),
                                new KeyValuePair<string, object>("editUser", editUser)
                            });
                    }
                    catch
                    {
                        InfoMessagesManager.AddError("CashDeskView_EditAccount_LoadUserFailed.Title", "CashDeskView_EditAccount_LoadUserFailed.Text");
                    }
                    return;
                }

                // The rename dialog is prefilled with the current name, or empty text when Name is
                // null.
                var dlg = new AddIdentifierDialog(null, MessagesRepository.Instance.Get("CashDeskView_EditAccount_NameLabel"))
                {
                    TextValue = acc.Name ?? string.Empty
                };
                try { dlg.Title = MessagesRepository.Instance.Get("CashDeskView_EditAccount_Title"); }
                catch { }
                if (dlg.ShowDialog() != true) return;
                var typedName = (dlg.Result ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(typedName)) return;
                // The same trim and 20-character cut as the create-user button. For example, "
                // Savings 2024 holiday fund  " becomes "Savings 2024 holiday" after trimming and
                // truncation.
                if (typedName.Length > 20) typedName = typedName.Substring(0, 20);

                try
                {
                    var sp = ServiceProviderSingleton.Instance.ServiceProvider;
                    // A new UxAccount is sent carrying only the id, user, branch, new name and
                    // IsMain. Because main accounts returned earlier, IsMain is false here.
                    var resp = await sp.GetRequiredService<ManageAccountService>()
                                       .CallApiHubAsync<UxCommonManageResponse, UxAccount>(
                                           new UxAccount
                                           {
                                               AccountId = acc.AccountId,
                                               UserId = acc.UserId,
                                               BranchId = acc.BranchId,
                                               Name = typedName,
                                               IsMain = acc.IsMain
                                           })
                                       .ConfigureAwait(true);
                    // Success here means the response has at least one id, whatever its value.
                    // Only then does the grid re-run its last search to show the new name.
                    if ((resp?.Ids?.Count ?? 0) > 0)
                    {
                        InfoMessagesManager.AddCompleted("CashDeskView_EditAccount_Saved.Title", "CashDeskView_EditAccount_Saved.Text");
                        try { await _searchGrid.SearchWithLastPatternInfo().ConfigureAwait(true); } catch { }
                    }
                    else
                    {
                        InfoMessagesManager.AddError("CashDeskView_EditAccount_SaveFailed.Title", "CashDeskView_EditAccount_SaveFailed.Text");
                    }
                }
                catch
                {
                    // A thrown save is reported with the same message as an empty response.
                    InfoMessagesManager.AddError("CashDeskView_EditAccount_SaveFailed.Title", "CashDeskView_EditAccount_SaveFailed.Text");
                }
            }
            catch { }
        }

        // ---------------------------------------------------------------------
        //  Date filter header (between the grid and the stats frame)
        // ---------------------------------------------------------------------
        private void CreateFilterRow()
        {
            // Five columns: two 180-pixel pickers, a star spacer, and two 140-pixel slots. Buttons
            // are placed in columns 3 and 4.
            var row = new Grid { Margin = new Thickness(8, 0, 8, 0) };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180) });  // From
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180) });  // To
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); // Spacer
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140) });  // Transactions btn
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140) });  // Subscriptions btn

            // From / To date pickers; future dates cannot be selected.
            _fromDatePicker = new DatePicker
            {
                Margin = new Thickness(4, 10, 4, 10),
                SelectedDate = DateTime.Today.AddDays(-1),
                DisplayDateEnd = DateTime.Today
            };
            // Each date change first raises PropertyChanged for both dates, then reloads the
            // active sub-page. The defaults are yesterday and today, and DisplayDateEnd keeps both
            // pickers from offering days after today.
            _fromDatePicker.SelectedDateChanged += (_, _) =>
            {
                OnFilterChanged(); LoadSelectedAccountStatsDeferred();
            };
            row.Children.Add(_fromDatePicker);
            Grid.SetColumn(_fromDatePicker, 0);

            // The To picker's default is today; its change handler does the same as the From
            // picker's.
            _toDatePicker = new DatePicker
            {
                Margin = new Thickness(4, 10, 4, 10),
                SelectedDate = DateTime.Today,
                DisplayDateEnd = DateTime.Today
            };
            _toDatePicker.SelectedDateChanged += (_, _) =>
            {
                OnFilterChanged(); LoadSelectedAccountStatsDeferred();
            };
            row.Children.Add(_toDatePicker);
            Grid.SetColumn(_toDatePicker, 1);

            // The button texts come from MessagesRepository. BuildModeButton wires each button to
            // switch to its own mode.
            _btnTransactions = BuildModeButton(MessagesRepository.Instance.Get("AccountStatistics_Transactions"), StatsViewMode.Transactions);
            _btnSubscriptions = BuildModeButton(MessagesRepository.Instance.Get("AccountStatistics_Subscriptions"), StatsViewMode.Subscriptions);
            _btnRentKits = BuildModeButton(MessagesRepository.Instance.Get("AccountStatistics_RentKits"), StatsViewMode.RentKits);
            row.Children.Add(_btnTransactions);
            Grid.SetColumn(_btnTransactions, 3);
            row.Children.Add(_btnSubscriptions);
            Grid.SetColumn(_btnSubscriptions, 4);
            
            _rootGrid.Children.Add(row);
            Grid.SetRow(row, 1);

            // Sets the first styles while _currentMode is still its default, Transactions.
            UpdateModeButtonsState();
        }

        /// <summary>
        /// Builds one mode switch. Its handler captures the mode it was built for.
        /// </summary>
        private Button BuildModeButton(string text, StatsViewMode mode)
        {
            var btn = new Button
            {
                Content = text,
                Margin = new Thickness(4, 6, 4, 6),
                CornerRadius = new CornerRadius(6),
                Height = 38,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };

            btn.Click += (_, _) =>
            {
                // The order matters: the mode is stored first, so the restyle, the frame swap and
                // the reload inside NavigateStatsPage all see the new mode. OnFilterChanged runs
                // last.
                _currentMode = mode;
                UpdateModeButtonsState();
                NavigateStatsPage();
                OnFilterChanged();
            };

            return btn;
        }

        /// <summary>
        /// The active mode button is not clickable and uses the primary appearance;
        /// the inactive buttons use the secondary style.
        /// </summary>
        private void UpdateModeButtonsState()
        {
            // A local helper that skips a null button, so the restyle also works before every
            // button exists.
            void Apply(Button b, StatsViewMode m)
            {
                if (b == null) return;
                if (_currentMode == m)
                {
                    // Turning off hit testing on the active button means clicking it again cannot
                    // re-run the switch and reload for a mode already shown.
                    b.IsHitTestVisible = false;
                    b.Appearance = ControlAppearance.Primary;
                }
                else
                {
                    b.IsHitTestVisible = true;
                    b.Appearance = ControlAppearance.Secondary;
                }
            }

            Apply(_btnTransactions, StatsViewMode.Transactions);
            Apply(_btnSubscriptions, StatsViewMode.Subscriptions);
            Apply(_btnRentKits, StatsViewMode.RentKits);
        }

        // ---------------------------------------------------------------------
        //  Bottom frame + stats sub-pages
        // ---------------------------------------------------------------------
        private void CreateBottomFrame()
        {
            // Hiding the navigation UI removes the frame's back and forward bar, since pages are
            // swapped by setting Content directly.
            _contentFrame = new Frame
            {
                NavigationUIVisibility = NavigationUIVisibility.Hidden,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            _rootGrid.Children.Add(_contentFrame);
            Grid.SetRow(_contentFrame, 2);
        }

        /// <summary>
        /// Called once from the constructor, so each sub-page instance lives as long as this page.
        /// </summary>
        private void InitializeStatsPages()
        {
            _transactionsPage = new TransactionsStatsPage();
            _subscriptionsPage = new SubscriptionsStatsPage();
            _rentKitsPage = new RentKitsStatsPage();
        }

        /// <summary>
        /// Shows the stats page for the current mode in the Frame and reloads it.
        /// </summary>
        private void NavigateStatsPage()
        {
            // Before Loaded has run there is no frame, so mode handling does nothing until the
            // page is on screen.
            if (_contentFrame == null) return;

            // The discard arm falls back to the transactions page for any other enum value.
            Page target = _currentMode switch
            {
                StatsViewMode.Transactions => _transactionsPage,
                StatsViewMode.Subscriptions => _subscriptionsPage,
                StatsViewMode.RentKits => _rentKitsPage,
                _ => _transactionsPage
            };

            // Content is assigned only when it differs, so showing the same page again does not
            // re-navigate the frame. The stats are still reloaded below in both cases.
            if (!ReferenceEquals(_contentFrame.Content, target))
            {
                _contentFrame.Content = target;
            }

            // Every mode switch reloads the shown page with the current account and dates.
            LoadSelectedAccountStatsDeferred();
        }

        /// <summary>
        /// Passes the grid's selected account and the date range to the active stats page.
        /// </summary>
        private void LoadSelectedAccountStatsDeferred()
        {
            try
            {
                // The selected account is read at call time. The mode and both dates are read
                // later, when the deferred callback runs.
                UxAccount acc = GetSelectedAccount();

                // Deferred so the grid finishes its selection update first.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        // Without a selection the sub-page receives account id 0.
                        var accId = acc?.AccountId ?? 0;

                        // SetDateRange comes before LoadForAccount in each branch, so the load
                        // sees the range currently in the pickers.
                        if (_currentMode == StatsViewMode.Subscriptions)
                        {
                            _subscriptionsPage?.SetDateRange(FromDate, ToDate);
                            _subscriptionsPage?.LoadForAccount(accId);
                        }
                        else if (_currentMode == StatsViewMode.Transactions)
                        {
                            _transactionsPage?.SetDateRange(FromDate, ToDate);
                            _transactionsPage?.LoadForAccount(accId);
                        }
                    }
                    catch { }
                }), System.Windows.Threading.DispatcherPriority.Background);
            }
            catch { }
        }

        /// <summary>
        /// Raising PropertyChanged for both dates makes anything bound to FromDate and ToDate
        /// re-read them from the pickers. Exceptions from a handler are swallowed.
        /// </summary>
        private void OnFilterChanged()
        {
            try
            {
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(FromDate)));
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(ToDate)));
            }
            catch { }
        }

        // ---------------------------------------------------------------------
        //  Converters
        // ---------------------------------------------------------------------
        private class HasActiveIdentifiersConverter : IValueConverter
        {
            /// <summary>
            /// Returns true only for an enumerable of UxAccountIdentifier containing at least one
            /// non-null, non-deleted entry. A null list, any other type, or an exception gives
            /// false.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                try
                {
                    var list = value as System.Collections.Generic.IEnumerable<UxAccountIdentifier>;
                    if (list == null) return false;
                    return list.Any(i => i != null && !i.IsDeleted);
                }
                catch { return false; }
            }
            /// <summary>
            /// The converter is one-way; the checkbox is disabled, so nothing writes back through
            /// it.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }

        // ---------------------------------------------------------------------
        //  Search delegate
        // ---------------------------------------------------------------------
        private async Task<object> SearchAccountsAsync(SearchGridControlPatternInfo patternInfo)
        {
            try
            {
                // Services are resolved from the global provider on each search rather than held
                // in a field.
                var sender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();
                // The grid's free-text pattern is turned into the OR-filter group built by
                // BuildAccountsFilter.
                var filterGroup = BuildAccountsFilter(patternInfo.SearchPattern);

                // Page index and size come straight from the grid's pattern info, so paging is
                // done by the server.
                var req = new UxSearchRequest
                {
                    IsLiteSearch = false,
                    Type = EnumSearchType.Accounts,
                    SearchCriteria = new UxSearchCriteria
                    {
                        Filter = filterGroup,
                        Page = new UxPageRequest
                        {
                            Page = patternInfo.PageIndex,
                            PageSize = patternInfo.PageSize
                        },
                        FieldSortOrder = new List<UxFieldSortOrder>
                        {
                            // Ordered by Name.
                            new UxFieldSortOrder
                            {
                                Field = EnumField.UserName,
                                SortDirection = EnumSortDirection.Asc
                            }
                        }
                    }
                };

                var response = await sender.SendSearchRequest<UxAccount>(req).ConfigureAwait(true);
                // A null response becomes an empty result that keeps the requested page and size,
                // so the grid always receives a result page.
                if (response == null)
                {
                    response = new UxSearchResult<UxAccount>
                    {
                        Items = new List<UxAccount>(),
                        Page = patternInfo.PageIndex,
                        PageSize = patternInfo.PageSize,
                        AllItemsCount = 0
                    };
                }

                return response;
            }
            catch
            {
                // On any exception the grid gets an empty first page with the requested page size.
                return new UxSearchResult<UxAccount> { Items = new List<UxAccount>(), Page = 1, PageSize = patternInfo.PageSize, AllItemsCount = 0 };
            }
        }

        /// <summary>
        /// OR over Identifier + Name + PersonName + PersonTaxNumber.
        /// </summary>
        private UxFilterGroup BuildAccountsFilter(string pattern)
        {
            // A null pattern becomes an empty string, and surrounding spaces are removed: "  Ann "
            // is searched as "Ann".
            pattern = (pattern ?? string.Empty).Trim();

            // The same pattern is matched with Like against identifier, user name, person name and
            // person id, and a row matching any one of them is returned.
            var orGroup = new UxFilterGroup
            {
                JoinOperator = EnumJoinOperator.Or,
                Filters = new List<UxFilter>
                {
                    new UxFieldFilter(EnumField.Identifier, EnumOperator.Like, pattern),
                    new UxFieldFilter(EnumField.UserName, EnumOperator.Like, pattern),
                    new UxFieldFilter(EnumField.PersonName, EnumOperator.Like, pattern),
                    new UxFieldFilter(EnumField.PersonId, EnumOperator.Like, pattern)
                }
            };

            // The OR group is wrapped as the only member of an AND group, which becomes the
            // request's top-level filter.
            return new UxFilterGroup
            {
                JoinOperator = EnumJoinOperator.And,
                Filters = new List<UxFilter> { orGroup }
            };
        }

        /// <summary>
        /// Loads the session account on first entry and preselects it in the grid.
        /// </summary>
        private async Task LoadSessionAccountAsync()
        {
            try
            {
                // Reads the session account again, so the check below uses its current value
                // rather than the one seen by the Loaded handler.
                var fresh = UserSessionInfoRepository.Instance.SelectedUxAccount;

                if (fresh?.AccountId > 0)
                {
                    // Fetch the full account; fall back to the session copy.
                    var resp = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountService>()
                        .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = fresh.AccountId })
                        .ConfigureAwait(true);
                    // When the fetch returns no account, the session copy is shown as it is.
                    var myAccount = resp?.Accounts?.FirstOrDefault() ?? fresh;

                    var singleResult = new UxSearchResult<UxAccount>
                    {
                        Items = new System.Collections.Generic.List<UxAccount> { myAccount },
                        Page = 1,
                        PageSize = _searchGrid.SelectedPageSize > 0 ? _searchGrid.SelectedPageSize : 10,
                        AllItemsCount = 1
                    };

                    // Update must precede SetSelection, for the same reason as in the refresh
                    // button.
                    _searchGrid.Update(singleResult);
                    _searchGrid.SetSelection(myAccount);

                    LoadSelectedAccountStatsDeferred();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null when nothing is selected, when the selected item is not a UxAccount, or
        /// when reading it throws.
        /// </summary>
        private UxAccount GetSelectedAccount()
        {
            try { return _searchGrid._sfDataGrid?.SelectedItem as UxAccount; }
            catch { return null; }
        }

        /// <summary>
        /// Every account button is enabled exactly when an account is selected, except delete,
        /// which also needs an active identifier. An exception here leaves the buttons in their
        /// previous state.
        /// </summary>
        private void UpdateButtonsState(UxAccount acc)
        {
            try
            {
                bool hasSelection = acc != null;
                _btnCreateUserFromAccount.IsEnabled = hasSelection;
                _btnEditAccount.IsEnabled = hasSelection;
                _btnCreateAccountIdentifier.IsEnabled = hasSelection;
                _btnAdjustAccountBalance.IsEnabled = hasSelection;
                if (_btnConfirmAccount != null) _btnConfirmAccount.IsEnabled = hasSelection;

                // Delete is only available when the account has an active identifier.
                _btnDeleteAccount.IsEnabled = hasSelection && (acc?.AccountIdentifiers?.Any(i => i != null && !i.IsDeleted) ?? false);
            }
            catch { }
        }

        // ---------------------------------------------------------------------
        //  INavigationPage lifecycle
        // ---------------------------------------------------------------------
        public void InitNavigation()
        {
            // Returns at once when no navigation arguments were passed.
            try
            {
                if (AnotherArgs == null) return;

                // Optional "AccountId" argument: load that account and preselect it.
                var accIdArg = AnotherArgs.FirstOrDefault(x => string.Equals(x.Key, "AccountId", StringComparison.OrdinalIgnoreCase));
                // Only a boxed int is accepted; a long, a string or a non-positive value leaves
                // the page unchanged.
                if (accIdArg.Value is int incomingAccId && incomingAccId > 0)
                {
                    // The account fetch is waited on synchronously, so InitNavigation returns only
                    // after the grid holds the requested account.
                    var accResp = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.GetAccountService>()
                        .CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = incomingAccId })
                        .GetAwaiter().GetResult();

                    var acc = accResp?.Accounts?.FirstOrDefault();
                    if (acc != null)
                    {
                        var singleResult = new UxSearchResult<UxAccount>
                        {
                            Items = new List<UxAccount> { acc },
                            Page = 1,
                            PageSize = _searchGrid.SelectedPageSize > 0 ? _searchGrid.SelectedPageSize : 10,
                            AllItemsCount = 1
                        };

                        _searchGrid.Update(singleResult);
                        _searchGrid.SetSelection(acc);

                        // The session account follows the navigated-to account, just as it does
                        // for a grid selection.
                        try { UserSessionInfoRepository.Instance.SelectedUxAccount = acc; }
                        catch { }

                        LoadSelectedAccountStatsDeferred();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// On return the grid repeats its last search, the stats are reloaded and the card reader
        /// is claimed again.
        /// </summary>
        public void NavigatedBack()
        {
            try
            {
                try
                {
                    // The search task is started without being awaited, so the stats reload below
                    // runs before the new results arrive.
                    _searchGrid?.SearchWithLastPatternInfo();
                }
                catch { }
                LoadSelectedAccountStatsDeferred();

                // Reclaim the global card reader released in NavigatingAway.
                CardReaderUtils.CardReader.IsHookedByScreen = true;
                AttachCardReaderHandler();
                // Only the subscriptions page is told about the return, and only while it is the
                // active mode.
                if (_currentMode == StatsViewMode.Subscriptions)
                {
                    (_contentFrame.Content as SubscriptionsStatsPage)?.NavigatedBack();
                }
            }
            catch { }
        }

        /// <summary>
        /// Always allows the navigation; its only job is to release the card reader.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            // Release the global card reader so this page's handler can't fire after navigation.
            CardReaderUtils.CardReader.IsHookedByScreen = false;
            DetachCardReaderHandler();
            return true;
        }

        // ---------------------------------------------------------------------
        //  Scan-to-select
        // ---------------------------------------------------------------------
        private void AttachCardReaderHandler()
        {
            try
            {
                // Called from Loaded and from NavigatedBack. RemoveListeners is called on the
                // shared reader before OnGlobalCardScan is added.
                CardReaderUtils.CardReader.RemoveListeners();
                CardReaderUtils.CardReader.CardDataReceived += OnGlobalCardScan;
            }
            catch { }
        }

        /// <summary>
        /// Unsubscribing a handler that is not attached does nothing, so calling this twice is
        /// harmless.
        /// </summary>
        private void DetachCardReaderHandler()
        {
            try { CardReaderUtils.CardReader.CardDataReceived -= OnGlobalCardScan; } catch { }
        }

        /// <summary>
        /// An async void handler: the outer catch keeps any exception from escaping into the
        /// reader's event call.
        /// </summary>
        private async void OnGlobalCardScan(string raw)
        {
            // Select the first account matching the scanned card token.
            try
            {
                // The gates are checked in order: empty data, a window holding the reader, the
                // page not holding it, a token too short, and a scan already in progress. Only
                // after all five pass is BeginProcessing claimed.
                if (string.IsNullOrWhiteSpace(raw)) return;
                if (CardReaderUtils.CardReader.IsHookedByWindow) return;   // a dialog owns the reader
                if (!CardReaderUtils.CardReader.IsHookedByScreen) return;   // on another screen/page
                var token = raw.Trim();
                // For example, "ab" is ignored, and " 12345 " is searched as "12345".
                if (token.Length < 3) return;                               // ignore tracks/noise
                if (!CardReaderUtils.CardReader.BeginProcessing()) return;  // a scan is already being processed

                // The finally block pairs every successful BeginProcessing with EndProcessing,
                // also when no account matches or the search throws.
                try
                {
                var sender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();
                // Uses the same four Like fields as BuildAccountsFilter, matched against the
                // scanned token.
                var filter = new UxFilterGroup
                {
                    JoinOperator = EnumJoinOperator.Or,
                    Filters = new List<UxFilter>
                    {
                        new UxFieldFilter(EnumField.Identifier, EnumOperator.Like, token),
                        new UxFieldFilter(EnumField.UserName, EnumOperator.Like, token),
                        new UxFieldFilter(EnumField.PersonName, EnumOperator.Like, token),
                        new UxFieldFilter(EnumField.PersonId, EnumOperator.Like, token)
                    }
                };
                // PageSize 1 asks only for the first match in ascending UserName order. The outer
                // group sets no JoinOperator, which is harmless with a single member.
                var req = new UxSearchRequest
                {
                    IsLiteSearch = false,
                    Type = EnumSearchType.Accounts,
                    SearchCriteria = new UxSearchCriteria
                    {
                        Filter = new UxFilterGroup { Filters = new List<UxFilter> { filter } },
                        Page = new UxPageRequest { Page = 1, PageSize = 1 },
                        FieldSortOrder = new List<UxFieldSortOrder>
                        {
                            new UxFieldSortOrder
                            {
                                Field = EnumField.UserName,
                                SortDirection = EnumSortDirection.Asc
                            }
                        }
                    }
                };
                var result = await sender.SendSearchRequest<UxAccount>(req).ConfigureAwait(true);
                // No match leaves the grid and the selection unchanged.
                var acc = result?.Items?.FirstOrDefault();
                if (acc == null) return;

                // As with the other single-account loads, the session account is set, the grid
                // shows the one row, and that row is selected before the stats reload.
                Dispatcher.Invoke(() =>
                {
                    try
                    {
                        try { UserSessionInfoRepository.Instance.SelectedUxAccount = acc; }
                        catch { }
                        var single = new UxSearchResult<UxAccount>
                        {
                            Items = new List<UxAccount> { acc },
                            Page = 1,
                            PageSize = _searchGrid.SelectedPageSize > 0 ? _searchGrid.SelectedPageSize : 10,
                            AllItemsCount = 1
                        };
                        _searchGrid.Update(single);
                        _searchGrid.SetSelection(acc);
                        LoadSelectedAccountStatsDeferred();
                    }
                    catch { }
                });
                }
                finally
                {
                    // Releases the reader's processing flag so the next scan can pass the
                    // BeginProcessing gate.
                    CardReaderUtils.CardReader.EndProcessing();
                }
            }
            catch { }
        }
    }
}
