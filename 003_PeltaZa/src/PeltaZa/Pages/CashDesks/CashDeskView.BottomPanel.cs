/*
 * Builds the cash desk page's bottom tile panel, blocks input while the POS terminal is busy,
 * registers receipts and runs the checks that come before a payment. SetPosBusyState is the single
 * switch for the busy state: it sets _posBusy, enables or disables _mainGrid, and shows or hides
 * the overlay that EnsureOverlay creates once and keeps in _mainGrid. RegisterReceiptAsync hands a
 * receipt to RegisterReceiptAndPrintAsync and, on success, refreshes the selected account. The
 * identifier helpers share _assignIdentifiersByRateId with the rest of the page, and a modal
 * dialog fills it for cart rates that need an identifier.
 * ProcessPrePaymentActionsSequentiallyAsync sends the wallet actions for _selectedAccount one at a
 * time and stops at the first failure.
 */
using PeltaZa.BL;
using PeltaZa.BL.DTO.Accounts;

using PeltaZa.BL.Pos;
using PeltaZa.Controls;
using PeltaZa.Controls.AddIdentifierDialog;
using PeltaZa.Navigation;
using PeltaZa.Pages;
using Microsoft.Extensions.DependencyInjection;
using OpenCvSharp;
using Sentry;
using Syncfusion.Data.Extensions;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Windows.Shared;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.Marshalling;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBlock = System.Windows.Controls.TextBlock;

namespace PeltaZa.Pages.CashDesks
{
    internal partial class CashDeskView : Page, PeltaZa.Navigation.NavigationManagement.INavigationPage
    {
        // Dodano polje za praćenje otkazivanja iz dijaloga zatvaranja smjene
        private bool _exitedByCancel = false;
        // NOVO: indikator zauzetosti POS-a i sakupljač
        private bool _posBusy = false;
        // Pohrana RRN-a za karticu dok čekamo karticu na POS-u
        private string? _pendingCardRrn = null;
        private string? _pendingCardRawMessage = null;
        // Overlay za blokiranje UI-a (koristimo WaiterBlockerPanelControl)
        private WaiterBlockerPanelControl? _waiterOverlay = null;
        // Dodano: referenca na ItemsControl koji prikazuje artikle u košarici
        private ItemsControl? _cartItemsControl = null;
        // Dodano: referenca na centralni kalk unos TextBox
        private Wpf.Ui.Controls.TextBox? _calcInputTextBox = null;


        private Grid _buttonsRoot; // kontejner tog podijeljnja!
        
        Grid _row0;
        Grid _row1;
        Grid _row2;
        Grid _row3;

        Button _btnPrepay;
        Button _btnReturn;
        Button _btnPay200;
        Button _btnPayWithRest;
        Button _btnClearCenter;

        Button _btnCredit;
        Button _btnCash;
        Button _btnCard;

        Button _actionConfirmButton;
        Button _actionCancelButton;


        // Action mode for multi-action flows
        private ActionMode? _currentActionMode = null;

        /// <summary>
        /// Account that the pre-payment wallet actions work on; when it is null or its IsActive is
        /// 0, ProcessPrePaymentActionsSequentiallyAsync returns false before sending anything.
        /// </summary>
        private UxAccount? _selectedAccount = null;
        // Dodano: čuvanje indeksa akcije 'NameHeader' za TextBlock u Accounts listi
        private GridTemplateColumn? _nameHeaderColumn = null;

        // Konstantni indeksi redaka (RowDefinition) u desnom stupcu
        private const int RowIdxTotal = 0;
        private const int RowIdxBalance = 1;
        private const int RowIdxInput = 2;
        private const int RowIdxToPay = 3;

        // Dodano: lijevi scroller i centralni container
        private System.Windows.Controls.ScrollViewer? _leftScroller = null;
        private System.Windows.Controls.Grid? _centerOuterGrid = null;

        /// <summary>
        /// Set by CreateBottomPanel, which gives it one star-sized row holding the tile scroller.
        /// </summary>
        private Grid? _bottomGrid = null;

        private Grid? _rightCalcContainer = null;

        private bool _isShiftOpen;
        private IconicButton? _btnSelectUser;
        private SfDataGrid? _centerSfDataGrid;
        private float _calcFloat;
        private string? _enteredPin;
        private int _initialShiftId;
        private CalcControl? _calcControl;
        private IconicButton? _btnCashIn;
        private IconicButton? _btnCashOut;
        private IconicButton? _btnRefreshAccount;
        private IconicButton? _btnCreateGuest;
        private IconicButton? _btnCreateUserFromAccount;
        private IconicButton? _btnEditAccount;
        private IconicButton? _btnAdjustAccountBalance;
        private IconicButton? _btnOpenShift;
        private IconicButton? _btnCloseShift;
        private UxAccount? _pendingGuestAccountRef;
        private IconicButton? _btnHasCardIndicator;
        private IconicButton? _btnIsMainIndicator;
        private IconicButton? _btnCreateAccountIdentifier;
        private IconicButton? _btnIsActiveIndicator;
        private IconicButton? _btnResetBalance;
        private IconicButton? _btnConfirmAccount;
		
        #region Funkcije za prikazivanje oblika navigacije

        /// <summary>
        /// Builds the bottom area and adds it to _mainGrid in row 2, spanning three columns. The
        /// tiles come from CreateGroupsStackPanel and bind to the page's CashDeskItems.
        /// </summary>
        private void CreateBottomPanel()
        {
            // Kreiraj Grid za donji panel
            _bottomGrid = new Grid();

            // Postavi jednu redak s * visinom
            _bottomGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });


            // Stvori StackPanel i poveži ga s CashdeskItemStackPanelViewModel listom
            var groupsStackPanel = CreateGroupsStackPanel();
            _bottomGrid.Children.Add(groupsStackPanel);
            // The grid defines only one row, and WPF places a child whose row index is past the
            // last row in that last row, so the scroller fills the single star row.
            Grid.SetRow(groupsStackPanel, 1);

            _mainGrid.Children.Add(_bottomGrid);

            // Postavi bottomGrid u treći redak glavnog Grid-a
            Grid.SetRow(_bottomGrid, 2);
            Grid.SetColumnSpan(_bottomGrid, 3); // Zauzima sve stupce

        }

        /// <summary>
        /// Returns a vertically scrolling, wrapping list of 250x70 CardAction tiles. Each tile
        /// shows the item's Text and, when it has a value, its SecondText. Clicking a tile raises
        /// CashDeskTileClicked with the item's ConnectedObject.
        /// </summary>
        private UIElement CreateGroupsStackPanel()
        {
            var itemsControl = new ItemsControl();

            // Definiraj ItemsPanel kao WrapPanel za horizontalni layout
            var panelTemplate = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(System.Windows.Controls.WrapPanel)));
            itemsControl.ItemsPanel = panelTemplate;

            // Poveži ItemsControl s CashdeskItemStackPanelViewModel listom
            itemsControl.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("CashDeskItems"));

            // Definiraj DataTemplate za svaki element u ViewModel listi
            var dataTemplate = new DataTemplate(typeof(CashDeskStackPanelItem));

            var cardActionFactory = new FrameworkElementFactory(typeof(Wpf.Ui.Controls.CardAction));
            cardActionFactory.SetValue(CardAction.WidthProperty, 250.0);
            cardActionFactory.SetValue(CardAction.HeightProperty, 70.0);
            cardActionFactory.SetValue(CardAction.MarginProperty, new Thickness(5));
            cardActionFactory.SetValue(CardAction.HorizontalAlignmentProperty, HorizontalAlignment.Left);

            var stackPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
            stackPanelFactory.SetValue(StackPanel.OrientationProperty, Orientation.Vertical);
            stackPanelFactory.SetValue(StackPanel.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            stackPanelFactory.SetValue(StackPanel.VerticalAlignmentProperty, VerticalAlignment.Center);


            var icon1 = new FrameworkElementFactory(typeof(TextBlock));
            icon1.SetBinding(TextBlock.TextProperty, new Binding("Text"));
            icon1.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            icon1.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            icon1.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);

            var icon2 = new FrameworkElementFactory(typeof(TextBlock));
            // The name lets the trigger setters below target this second line through their
            // TargetName argument.
            icon2.Name = "SecondTextBlock";
            icon2.SetBinding(TextBlock.TextProperty, new Binding("SecondText"));
            icon2.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            icon2.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            icon2.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);

            stackPanelFactory.AppendChild(icon1);
            stackPanelFactory.AppendChild(icon2);

            cardActionFactory.AppendChild(stackPanelFactory);
            // A handler added on the factory is attached to every CardAction the template
            // generates, so each tile raises the event on its own.
            cardActionFactory.AddHandler(Button.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                if (s is CardAction button)
                {
                    // The tile's DataContext is its bound item; a tile whose DataContext is
                    // anything else is ignored, and with no subscriber the null-conditional call
                    // does nothing.
                    if (button.DataContext is CashDeskStackPanelItem viewModel)
                    {
                        CashDeskTileClicked?.Invoke(this, viewModel.ConnectedObject);
                    }
                }
            }));

            dataTemplate.VisualTree = cardActionFactory;


            // Trigger za skrivanje prazne druge linije
            var trigger1 = new DataTrigger { Binding = new Binding("SecondText"), Value = null };
            trigger1.Setters.Add(new Setter(UIElement.VisibilityProperty, Visibility.Collapsed, "SecondTextBlock"));

            var trigger2 = new DataTrigger { Binding = new Binding("SecondText"), Value = string.Empty };
            trigger2.Setters.Add(new Setter(UIElement.VisibilityProperty, Visibility.Collapsed, "SecondTextBlock"));

            var trigger3 = new DataTrigger { Binding = new Binding("SecondText"), Value = "0" };
            trigger3.Setters.Add(new Setter(UIElement.VisibilityProperty, Visibility.Collapsed, "SecondTextBlock"));

            dataTemplate.Triggers.Add(trigger1);
            dataTemplate.Triggers.Add(trigger2);
            dataTemplate.Triggers.Add(trigger3);

            itemsControl.ItemTemplate = dataTemplate;

            // With horizontal scrolling disabled, the ScrollViewer gives the WrapPanel the
            // viewport width, so tiles wrap into new rows. Only vertical scrolling grows with the
            // item count.
            var scrollViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                Content = itemsControl
            };

            return scrollViewer;
        }


        #endregion

        #region Funkcije za praćenje POS promjena i overlay/UI blokadu
        private bool IsPosConfigured()
        {
            // Reads a static flag on PosTerminalManager on every call; nothing is cached here.
            return PeltaZa.BL.Pos.PosTerminalManager.IsCardPaymentAvailable;
        }

        /// <summary>
        /// Creates the blocking overlay on first use and attaches it to _mainGrid if it is not
        /// already a child, so repeated calls never add it twice. It does nothing while _mainGrid
        /// is null.
        /// </summary>
        private void EnsureOverlay()
        {
            if (_mainGrid == null) return;

            if (_waiterOverlay == null)
            {
                // Koristi postojeći WaiterBlockerPanelControl
                _waiterOverlay = new WaiterBlockerPanelControl();
                _waiterOverlay.HorizontalAlignment = HorizontalAlignment.Stretch;
                _waiterOverlay.VerticalAlignment = VerticalAlignment.Stretch;
                // Blokada inputa: neka bude hit-test vidljiv i da svojom Collapsed/Visible kontrolira prikaz
                _waiterOverlay.IsHitTestVisible = true;
            }

            // Attachaj overlay kao child u _mainGrid ako već nije
            if (!_mainGrid.Children.Contains(_waiterOverlay))
            {
                _mainGrid.Children.Add(_waiterOverlay);

                // Postavi Row i ColumnSpan tako da pokriva prostor koji treba blokirati (ali ne i topBar)
                try
                {
                    // The overlay starts at row 1 and spans the remaining rows, which leaves row 0
                    // uncovered. For example, with 3 rows the span is 2, covering rows 1 and 2;
                    // Math.Max keeps the span at least 1 when the grid has 0 or 1 rows. Any
                    // exception from these layout calls is swallowed and the overlay stays
                    // attached.
                    Grid.SetRow(_waiterOverlay, 1);
                    Grid.SetColumn(_waiterOverlay, 0);
                    Grid.SetRowSpan(_waiterOverlay, Math.Max(1, _mainGrid.RowDefinitions.Count - 1));
                    Grid.SetColumnSpan(_waiterOverlay, Math.Max(1, _mainGrid.ColumnDefinitions.Count));
                    Panel.SetZIndex(_waiterOverlay, 10000);
                }
                catch { }
            }
        }

        /// <summary>
        /// Makes the overlay visible and hit-testable. The z-index is set again on each show so the
        /// overlay stays above other children added to _mainGrid since it was attached.
        /// </summary>
        private void ShowOverlay()
        {
            try
            {
                EnsureOverlay();
                if (_waiterOverlay != null)
                {
                    _waiterOverlay.Visibility = Visibility.Visible;
                    _waiterOverlay.IsHitTestVisible = true;
                    Panel.SetZIndex(_waiterOverlay, 10000);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only collapses the overlay and turns off its hit testing; it stays in _mainGrid, so a
        /// later EnsureOverlay finds it through Contains. It does nothing if the overlay was never
        /// created.
        /// </summary>
        private void HideOverlay()
        {
            try
            {
                if (_waiterOverlay != null)
                {
                    _waiterOverlay.Visibility = Visibility.Collapsed;
                    _waiterOverlay.IsHitTestVisible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// The flag is stored before any UI work, so _posBusy reflects the requested state even if
        /// the calls below throw and are swallowed. Disabling _mainGrid blocks input for all of its
        /// children, including the overlay.
        /// </summary>
        private void SetPosBusyState(bool busy)
        {
            _posBusy = busy;
            try
            {
                if (_mainGrid != null)
                {
                    _mainGrid.IsEnabled = !busy;
                }
                if (busy) ShowOverlay(); else HideOverlay();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Returns true only when registration succeeds and the account refresh completes. A null
        /// receipt returns false at once, and any exception is sent to Sentry, shown as an error
        /// message and turned into false.
        /// </summary>
        private async Task<bool> RegisterReceiptAsync(PeltaZa.BL.DTO.BookKeeping.CashDesk.UxCashDeskReceipt receipt)
        {
            if (receipt == null) return false;
            try
            {
                bool success = false;
                // the server registers the receipt, RegisterReceiptAndPrintAsync prints the prepared receipt it returns
                {
                    // ConfigureAwait(true) resumes on the captured context, which the UI calls
                    // after this await rely on.
                    var response = await RegisterReceiptAndPrintAsync(receipt).ConfigureAwait(true);

                    // Ako cashdesk operacija vraća RRN, razmotri je kao karticu
                    var rrn = response ? receipt.ReceiptPaymentInfo?.BankTransactionInfo?.TransactionId ?? string.Empty : string.Empty;

                    // The RRN is read only when registration returned true, so a non-empty RRN
                    // implies success. That branch also releases the busy state and clears
                    // _currentActionMode; a successful receipt with no RRN leaves them as they
                    // are.
                    if (!string.IsNullOrWhiteSpace(rrn))
                    {

                        SetPosBusyState(false);
                        HideOverlay();
                        _currentActionMode = null;

                        success = true;
                        
                    }
                    else
                    {
                        // Gotovinska operacija (bez RRN-a)
                        success = response;
                    }
                }

                if (success)
                {
                    // An exception thrown by this refresh also reaches the catch, so the method
                    // returns false even though the receipt was already registered.
                    await RefreshSelectedAccountAsync().ConfigureAwait(true);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                try
                {
                    // Wrapped separately so that a failure while showing the message cannot escape
                    // the catch block.
                    PeltaZa.Handlers.Alerts.InfoMessages.InfoMessagesManager.AddError(
                        "Greška pri spremanju",
                        "CashDesk transakcija nije spremljena");
                }
                catch { /* noop */ }
                return false;
            }
        }

        /// <summary>
        /// Collects the ids of cart rates whose SellLifecycleActions include
        /// AssignIdentifierToAccount, without duplicates. For example, such rates with ids 5, 5 and
        /// 7 give [5, 7]. A null RCartRatesList or any exception yields an empty list.
        /// </summary>
        private List<int> GetRateIdsRequiringIdentifier()
        {
            // Pronađi sve rate_id koji zahtijevaju dodavanje identifikatora
            try
            {
                return _model.RCartRatesList?
                    .OfType<PeltaZa.BL.DTO.Admission.Rates.UxRate>()
                    .Where(r => r != null && r.SellLifecycleActions?.Contains(BRIRAREN.Libs.Admission.EnumSellLifecycleAction.AssignIdentifierToAccount) == true)
                    .Select(r => r.RateId)
                    .Distinct()
                    .ToList() ?? new List<int>();
            }
            catch { return new List<int>(); }
        }

        /// <summary>
        /// Recomputes the rate list on each call; true when at least one cart rate needs an
        /// identifier.
        /// </summary>
        private bool CartRequiresAssignIdentifier()
        {
            return GetRateIdsRequiringIdentifier().Count > 0;
        }

        /// <summary>
        /// Every required rate id must map to a non-blank string in _assignIdentifiersByRateId. An
        /// empty required list gives true.
        /// </summary>
        private bool AllRequiredIdentifiersProvided()
        {
            var required = GetRateIdsRequiringIdentifier();
            foreach (var rateId in required)
            {
                if (!_assignIdentifiersByRateId.TryGetValue(rateId, out var ident) || string.IsNullOrWhiteSpace(ident))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the flow may continue. Modes other than Pay, Credit and PayWithRest
        /// always pass, as do carts needing no identifier or carts where every identifier is
        /// already set. Otherwise the user is asked once and the answer covers every required rate.
        /// </summary>
        private bool EnsureAssignIdentifierFlowIfNeeded(ActionMode mode)
        {
            if (mode != ActionMode.Pay && mode != ActionMode.Credit && mode != ActionMode.PayWithRest)
                return true;

            if (!CartRequiresAssignIdentifier())
                return true; // nije potrebno dodati identifikator

            if (AllRequiredIdentifiersProvided())
                return true; // već su postavljeni

            // Otvori dijalog za dodavanje identifikatora (jednom) – vrijedi za sve potrebne rate_id
            var dlg = new PeltaZa.Controls.AddIdentifierDialog.AddIdentifierDialog(null, null);
            // ShowDialog blocks until the dialog closes and returns a nullable bool; only true
            // together with non-blank Result text counts as an answer.
            var result = dlg.ShowDialog();
            var raw = dlg.Result;

            if (result == true && !string.IsNullOrWhiteSpace(raw))
            {
                var cleaned = raw.Trim();
                // Postavi identifikator za sve rate_id koji ga zahtijevaju
                foreach (var rid in GetRateIdsRequiringIdentifier())
                {
                    // Only missing or blank entries are filled, so existing identifiers are kept.
                    // For example, with required [5, 7], 5 already mapped to "A" and the dialog
                    // returning " B ", rate 7 gets "B" and rate 5 keeps "A".
                    if (!_assignIdentifiersByRateId.ContainsKey(rid) || string.IsNullOrWhiteSpace(_assignIdentifiersByRateId[rid]))
                    {
                        _assignIdentifiersByRateId[rid] = cleaned;
                    }
                }
                return true;
            }

            // Ako je zatvoren bez identifikatora, *nema* izdavanja
            return false;
        }

        /// <summary>
        /// Runs, in list order, each available wallet action that IsPrePaymentAction accepts,
        /// awaiting each server call before starting the next. The first null DTO, null response or
        /// non-zero Result returns false, and the remaining actions are not sent; calls already
        /// made are not reversed here. With no candidates it returns true.
        /// </summary>
        private async Task<bool> ProcessPrePaymentActionsSequentiallyAsync()
        {
            if (_selectedAccount == null || _selectedAccount.IsActive == 0)
                return false;

            // Null entries and entries with a null Action are dropped; duplicate action types stay
            // and would run again.
            var candidates = (_model.AvailableWalletActions ?? Enumerable.Empty<UxAccountWalletAction>())
                .Select(a => a?.Action)
                .Where(a => a != null)
                .Select(a => a!.Value)
                .Where(a => IsPrePaymentAction(a))
                .ToList();

            if (candidates.Count == 0)
                return true;

            foreach (var action in candidates)
            {
                switch (action)
                {
                    case AccountWalletActionType.DailyCredit:
                        {
                            // DailyCredit is used when positive, otherwise DailyCreditTempted is
                            // used. For example, 0 and 15 send 15, while 0 and 0 skip the action.
                            var input = _selectedAccount.DailyCredit > 0
                                ? _selectedAccount.DailyCredit
                                : _selectedAccount.DailyCreditTempted;
                            // continue moves straight to the next candidate, skipping the call and
                            // the refresh.
                            if (input <= 0) continue;

                            var dto = PeltaZa.BL.DTO.Accounts.UxAccountAction.Create(_selectedAccount, 10, input, null);
                            if (dto == null) return false;

                            PeltaZa.BL.DTO.Accounts.UxAccountActionResponse? response;
                            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.AccountActionService>();
                            {
                                response = await service.CallApiHubAsync(dto).ConfigureAwait(true);
                            }

                            if (response == null || response.Result != 0)
                                return false;

                            // Refreshing after each successful call means the next action reads
                            // _selectedAccount's amounts only after RefreshSelectedAccountAsync
                            // has run.
                            await RefreshSelectedAccountAsync().ConfigureAwait(true);
                            break;
                        }

                    case AccountWalletActionType.EntryDayRemaining:
                        {
                            // The remaining entry-day quantity is passed as the fourth argument,
                            // where the daily credit action passes its amount as the third; zero
                            // or negative skips the action.
                            var delta = _selectedAccount.EntryDaysRemainingQuantity;
                            if (delta <= 0) continue;

                            var dto = PeltaZa.BL.DTO.Accounts.UxAccountAction.Create(_selectedAccount, 14, null, delta);
                            if (dto == null) return false;

                            PeltaZa.BL.DTO.Accounts.UxAccountActionResponse? response;
                            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.AccountActionService>();
                            {
                                response = await service.CallApiHubAsync(dto).ConfigureAwait(true);
                            }

                            if (response == null || response.Result != 0)
                                return false;

                            await RefreshSelectedAccountAsync().ConfigureAwait(true);
                            break;
                        }
                    case AccountWalletActionType.TotalTemptedAmountPay:
                        {
                            // Uses the three-argument Create overload with TotalTemptedAmount;
                            // zero or negative skips the action.
                            var amount = _selectedAccount.TotalTemptedAmount;
                            if (amount <= 0) continue;

                            var dto = PeltaZa.BL.DTO.Accounts.UxAccountAction.Create(_selectedAccount, 16, amount);
                            if (dto == null) return false;

                            PeltaZa.BL.DTO.Accounts.UxAccountActionResponse? response;
                            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Accounts.AccountActionService>();
                            {
                                response = await service.CallApiHubAsync(dto).ConfigureAwait(true);
                            }

                            if (response == null || response.Result != 0)
                                return false;

                            await RefreshSelectedAccountAsync().ConfigureAwait(true);
                            break;
                        }
                    // Unhandled types leave the switch and the loop moves on, so they neither fail
                    // the run nor trigger a refresh.
                    default:
                        // Other action types are not handled by this flow
                        break;
                }
            }

            return true;
        }

        #region Funkcije za update-e
        private void UpdateAssignIdentifierConfirmEnabled()
        {
        }
        #endregion
    }
}
