/*
 * Ties an account to its rental kits through one chain. Any selection path (search dialog, card
 * scan or the session account at navigation) goes through SelectAccountAsync, which stores
 * _account, updates the header and calls LoadRentInfoAsync. That call refills both grids with
 * KitRow objects built from the server's rent info. Selecting a row enables its button, and
 * RegisterRentalEventAsync sends that row's prepared Registration as Enter or Exit, then reloads.
 * The page subscribes to the card reader in InitNavigation and must unsubscribe in NavigatingAway,
 * so scans reach it only while it is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.BL.Utils.CardReaderUtils;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Controls.Menu;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Accounts;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using Grid = System.Windows.Controls.Grid;
using TextBlock = System.Windows.Controls.TextBlock;

namespace PeltaZa.Pages.RentDesk
{
    /// <summary>
    /// The rent desk: the rent info of the selected account (the kits its rates and subscriptions
    /// allow, the kits it holds), issuing a rental kit to it and taking a kit back.
    /// The account is picked by search, by a card scan or comes from the session (the cash desk,
    /// the rental kits in use report).
    /// </summary>
    internal class RentDeskView : Page, INavigationPage
    {
        /// <summary>
        /// Set by the navigation code and not read here.
        /// </summary>
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        /// <summary>
        /// Shows the selected account's name in the top row, beside the menu buttons.
        /// </summary>
        private readonly TextBlock _accountHeader = new()
        {
            FontSize = 18,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(10, 0, 10, 0)
        };
        /// <summary>
        /// Left column: kits the account may take, each row carrying the rate or subscription
        /// detail it is issued against.
        /// </summary>
        private readonly SfDataGrid _availableGrid = CreateGrid();
        /// <summary>
        /// Right column: kits the account currently holds.
        /// </summary>
        private readonly SfDataGrid _issuedGrid = CreateGrid();
        /// <summary>
        /// Enabled only while a KitRow is selected in _availableGrid; LoadRentInfoAsync disables it
        /// again on each reload.
        /// </summary>
        private readonly IconicButton _btnIssue;
        /// <summary>
        /// Enabled only while a KitRow is selected in _issuedGrid; LoadRentInfoAsync disables it
        /// again on each reload.
        /// </summary>
        private readonly IconicButton _btnReturn;

        /// <summary>
        /// The account the grids show and events are registered for. It is null until one is chosen
        /// or when a scan finds no match.
        /// </summary>
        private UxAccount _account;

        public RentDeskView()
        {
            var topMenuStack = new MenuStack();

            var btnSelectAccount = new IconicButton(new SymbolIcon(SymbolRegular.PersonSwap24));
            btnSelectAccount.ToolTip = MessagesRepository.Instance.Get("RentDeskView_SelectAccount");
            btnSelectAccount.Clicked += async (_, _) =>
            {
                // A closed dialog returns null, which keeps the current account.
                var account = LiteSearchModalController.ShowAccountSearchWindowDialog();
                if (account != null)
                {
                    await SelectAccountAsync(account).ConfigureAwait(true);
                }
            };
            topMenuStack.AddElement(btnSelectAccount);

            var btnRefresh = new IconicButton(new SymbolIcon(SymbolRegular.ArrowClockwise24));
            btnRefresh.ToolTip = MessagesRepository.Instance.Get("CommonRefreshButton");
            // Reloads for the current _account; with none, it only clears the grids.
            btnRefresh.Clicked += async (_, _) => await LoadRentInfoAsync().ConfigureAwait(true);
            topMenuStack.AddElement(btnRefresh);
            topMenuStack.AddElement(new MenuStackSeparator());

            _btnIssue = new IconicButton(new SymbolIcon(SymbolRegular.ArrowUpload24)) { IsEnabled = false };
            _btnIssue.ToolTip = MessagesRepository.Instance.Get("RentDeskView_IssueKit");
            _btnIssue.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.RentalKitActionPerform };
            // Issuing registers an Enter event for the row picked in the available grid.
            _btnIssue.Clicked += async (_, _) => await RegisterRentalEventAsync(_availableGrid.SelectedItem as KitRow, EnumSubscriptionEventType.Enter).ConfigureAwait(true);
            topMenuStack.AddElement(_btnIssue);

            _btnReturn = new IconicButton(new SymbolIcon(SymbolRegular.ArrowDownload24)) { IsEnabled = false };
            _btnReturn.ToolTip = MessagesRepository.Instance.Get("RentDeskView_ReturnKit");
            _btnReturn.Tag = new ElementTagDataModel { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.RentalKitActionPerform };
            // Returning registers an Exit event for the row picked in the issued grid.
            _btnReturn.Clicked += async (_, _) => await RegisterRentalEventAsync(_issuedGrid.SelectedItem as KitRow, EnumSubscriptionEventType.Exit).ConfigureAwait(true);
            topMenuStack.AddElement(_btnReturn);

            // The `is KitRow` test keeps the button off when the selection is cleared or holds
            // something other than a kit row.
            _availableGrid.SelectionChanged += (_, _) => _btnIssue.IsEnabled = _availableGrid.SelectedItem is KitRow;
            _issuedGrid.SelectionChanged += (_, _) => _btnReturn.IsEnabled = _issuedGrid.SelectedItem is KitRow;

            var root = new Grid();
            // Three rows: a fixed 50-pixel header row, an auto-height row for the grid titles, and
            // a row filling the rest with the grids. Two equal star columns split the grids left
            // and right.
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Pixel) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var header = new StackPanel { Orientation = Orientation.Horizontal };
            header.Children.Add(topMenuStack);
            header.Children.Add(_accountHeader);
            root.Children.Add(header);
            // The header spans both columns, so the buttons and account name sit above both grids.
            Grid.SetColumnSpan(header, 2);

            AddTitledGrid(root, 0, MessagesRepository.Instance.Get("RentDeskView_AvailableKits"), _availableGrid);
            AddTitledGrid(root, 1, MessagesRepository.Instance.Get("RentDeskView_IssuedKits"), _issuedGrid);

            Content = root;
        }

        /// <summary>
        /// Static because it runs in the field initializers, before the constructor body. Each grid
        /// shows rate, kit and assets, and only the assets column stretches to fill the width.
        /// </summary>
        private static SfDataGrid CreateGrid()
        {
            var grid = new SfDataGrid
            {
                AutoGenerateColumns = false,
                AllowEditing = false,
                AllowSorting = false,
                Margin = new Thickness(10, 0, 10, 10)
            };
            grid.Columns.Add(new GridTextColumn { MappingName = nameof(KitRow.RateName), HeaderText = MessagesRepository.Instance.Get("RentDeskView_Rate") });
            grid.Columns.Add(new GridTextColumn { MappingName = nameof(KitRow.RentalKitName), HeaderText = MessagesRepository.Instance.Get("RentDeskView_Kit") });
            grid.Columns.Add(new GridTextColumn { MappingName = nameof(KitRow.Assets), HeaderText = MessagesRepository.Instance.Get("RentDeskView_Assets"), ColumnSizer = GridLengthUnitType.Star });
            return grid;
        }

        /// <summary>
        /// Puts the title in row 1 and the grid in row 2 of the given column (0 for available, 1
        /// for issued).
        /// </summary>
        private static void AddTitledGrid(Grid root, int column, string title, SfDataGrid grid)
        {
            var titleBlock = new TextBlock { Text = title, FontSize = 16, FontWeight = FontWeights.SemiBold, Margin = new Thickness(14, 6, 10, 6) };
            root.Children.Add(titleBlock);
            Grid.SetRow(titleBlock, 1);
            Grid.SetColumn(titleBlock, column);
            root.Children.Add(grid);
            Grid.SetRow(grid, 2);
            Grid.SetColumn(grid, column);
        }

        /// <summary>
        /// RemoveListeners clears whatever handlers were attached before this one is added, so a
        /// scan goes only to this page.
        /// </summary>
        public void InitNavigation()
        {
            CardReader.IsHookedByScreen = true;
            CardReader.RemoveListeners();
            CardReader.CardDataReceived += OnCardScanned;

            // A card scanned just before navigating here is handled as if scanned on this page.
            // Without one, the account already in the session is shown.
            var scannedCard = CardScanNavigateHelper.Consume();
            if (!string.IsNullOrWhiteSpace(scannedCard))
            {
                OnCardScanned(scannedCard);
            }
            else
            {
                // The task is not awaited, so navigation completes while the rent info loads.
                _ = SelectAccountAsync(UserSessionInfoRepository.Instance.SelectedUxAccount);
            }
        }

        public void NavigatedBack()
        {
            // Reloads for the same account, so returning to the page shows kits issued or returned
            // elsewhere.
            _ = LoadRentInfoAsync();
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // Detaching here matters because InitNavigation attaches again on each visit;
            // otherwise the handler would accumulate.
            CardReader.IsHookedByScreen = false;
            CardReader.CardDataReceived -= OnCardScanned;
            return true;
        }

        /// <summary>
        /// async void because it is an event handler for CardDataReceived.
        /// </summary>
        private async void OnCardScanned(string scannedCard)
        {
            // Blank scans, scans shorter than 3 characters once trimmed, and scans while
            // CardReader.IsHookedByWindow is set are ignored.
            if (string.IsNullOrWhiteSpace(scannedCard) || scannedCard.Trim().Length < 3 || CardReader.IsHookedByWindow)
            {
                return;
            }

            // When BeginProcessing refuses, the scan is dropped rather than queued.
            if (!CardReader.BeginProcessing())
            {
                return;
            }

            try
            {
                // The account is matched by its card identifier, as at the cash desk.
                var searchRequest = new UxSearchRequest
                {
                    IsLiteSearch = false,
                    Type = EnumSearchType.Accounts,
                    SearchCriteria = new UxSearchCriteria
                    {
                        Filter = new UxFilterGroup
                        {
                            Filters = new List<UxFilter> { new UxFieldFilter(EnumField.Identifier, EnumOperator.Equal, scannedCard.Trim()) }
                        },
                        Page = new UxPageRequest { Page = 1, PageSize = 1 },
                    }
                };
                // PageSize 1 asks for a single match, so only the first account with this
                // identifier is used.
                var response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>()
                    .SendSearchRequest<UxAccount>(searchRequest)
                    .ConfigureAwait(true);

                // The selection runs on the page's Dispatcher thread, where the header and grids
                // can be changed, and the task it returns is awaited. No match passes null, which
                // clears the page.
                await Dispatcher.Invoke(() => SelectAccountAsync(response?.Items?.FirstOrDefault())).ConfigureAwait(true);
            }
            catch
            {
            }
            finally
            {
                // In finally so a failing search still ends processing and later scans are not
                // blocked.
                CardReader.EndProcessing();
            }
        }

        private async Task SelectAccountAsync(UxAccount account)
        {
            _account = account;
            if (account != null)
            {
                // The session account is replaced only by a real account, so a scan with no match
                // clears this page but leaves the session account as it was.
                UserSessionInfoRepository.Instance.SelectedUxAccount = account;
            }

            // The person name is preferred and the account name is the fallback. With PersonName
            // "Ann Lee" and Name "A123" the header reads "Ann Lee : A123". With PersonName empty
            // it reads just "A123", because fullName then equals Name.
            var fullName = string.IsNullOrWhiteSpace(account?.PersonName) ? account?.Name : account.PersonName;
            _accountHeader.Text = string.IsNullOrWhiteSpace(fullName) || string.Equals(fullName, account?.Name, StringComparison.OrdinalIgnoreCase)
                ? fullName ?? string.Empty
                : $"{fullName} : {account.Name}";

            await LoadRentInfoAsync().ConfigureAwait(true);
        }

        private async Task LoadRentInfoAsync()
        {
            // Clearing first means stale rows from the previous account are not shown, and cannot
            // be acted on, while the server call runs or after it fails.
            _availableGrid.ItemsSource = null;
            _issuedGrid.ItemsSource = null;
            _btnIssue.IsEnabled = false;
            _btnReturn.IsEnabled = false;

            // No account, or an id of 0 or less, leaves both grids empty without calling the
            // server.
            var accountId = _account?.AccountId ?? 0;
            if (accountId <= 0)
            {
                return;
            }

            var response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRentServiceInfoService>()
                .CallApiHubAsync<UxAccountRentInfoResponse, UxAccountRentServiceInfoRequest>(new UxAccountRentServiceInfoRequest { AccountId = accountId })
                .ConfigureAwait(true);
            var info = response?.AccountRentServiceInfo;
            // A null response or missing info leaves the grids empty and the buttons off.
            if (info == null)
            {
                return;
            }

            // A kit allowed by a rate is registered with the rate detail, by a subscription with the subscription detail.
            var byRates = (info.AvailableRent?.AvailableRentByRates ?? new List<UxAvailableRentBy>())
                .SelectMany(rent => rent.RentalKitInfos.Select(kit => new KitRow(rent.RateName, kit, rent.DetailId, 0)));
            var bySubscriptions = (info.AvailableRent?.AvailableRentBySubscriptions ?? new List<UxAvailableRentBy>())
                .SelectMany(rent => rent.RentalKitInfos.Select(kit => new KitRow(rent.RateName, kit, 0, rent.DetailId)));
            // Rate rows are listed before subscription rows.
            _availableGrid.ItemsSource = byRates.Concat(bySubscriptions).ToList();

            // Issued rows have no rate name. Returning a kit registers it with the subscription
            // detail id it was issued under, or 0.
            _issuedGrid.ItemsSource = info.IssuedRentalIKitInfos
                .Select(issued => new KitRow(string.Empty, issued.RentalKitInfo, 0, issued.SubscriptionDetailId))
                .ToList();
        }

        /// <summary>
        /// Issues (Enter) the kit of the row to the account or takes it back (Exit), then reloads the rent info.
        /// </summary>
        private async Task RegisterRentalEventAsync(KitRow row, EnumSubscriptionEventType eventType)
        {
            // Guards the selected-item casts in the button handlers, which give null when no
            // KitRow is selected.
            if (row == null || _account == null)
            {
                return;
            }

            var request = new UxRegisterRentalEventRequest
            {
                AccountId = _account.AccountId,
                SubscriptionEventType = eventType,
                RentalKitsForRegistration = new List<UxRentalKitForRegistration> { row.Registration }
            };
            // The response is not read. The reload that follows shows whatever the server now
            // holds.
            await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<RegisterRentalEventService>()
                .CallApiHubAsync<UxCommonManageResponse, UxRegisterRentalEventRequest>(request)
                .ConfigureAwait(true);

            await LoadRentInfoAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// One grid row. The three text properties feed the grid columns by name, and Registration
        /// is built once here and sent unchanged when the row's button is pressed.
        /// </summary>
        private sealed class KitRow
        {
            public KitRow(string rateName, UxRentalKitInfo kit, int rateDetailId, int accountSubscriptionDetailId)
            {
                RateName = rateName;
                RentalKitName = kit?.RentalKitName ?? string.Empty;
                // Asset names are joined with ", ", and a kit with no asset list gives an empty
                // string.
                Assets = string.Join(", ", kit?.RentalAssetInfos?.Select(a => a.AssetName) ?? Enumerable.Empty<string>());
                Registration = new UxRentalKitForRegistration
                {
                    RateDetailId = rateDetailId,
                    AccountSubscriptionDetailId = accountSubscriptionDetailId,
                    RentalKitId = kit?.RentalKitId ?? 0,
                    RentalAssetInfos = kit?.RentalAssetInfos?.ToList() ?? new List<UxRentalAssetInfo>()
                };
            }

            public string RateName { get; }
            public string RentalKitName { get; }
            public string Assets { get; }
            public UxRentalKitForRegistration Registration { get; }
        }
    }
}
