/*
 * Drives the cash desk screen: it opens and closes shifts, performs cash-in and cash-out, and
 * keeps the rate lists and cart that the cashier works with. Cash desk and shift ids are read from
 * and written to the UserSessionInfoRepository singleton, and every server call goes through a
 * service resolved from the shared service provider. A successful shift open applies the POS
 * terminal settings and, once the server reports the shift as completed, loads the rate groups
 * into CashDeskItems. ShowRatesForGroup then swaps that list for one group's rates, and
 * IsRateGroup tracks which of the two views is shown. Rates added to the cart go into
 * RCartRatesList, whose change events rebuild the aggregated TopLeftItems, and BuildReceipt turns
 * the cart into receipt items. The account flows prompt through dialogs, call account services and
 * swallow every exception, so a failure ends the flow without a message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PeltaZa.BL.DTO.Accounts;
using System.Linq;
using System.Threading.Tasks;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Pos;
using PeltaZa.BL.Repository;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.CashDesks;

/// <summary>
/// Raises PropertyChanged only for IsRateGroup; the collections notify the UI themselves through
/// ObservableCollection.
/// </summary>
internal class CashDeskViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// A single logger is shared by all instances and is used by the shift open and close calls to
    /// record requests, timings and server errors.
    /// </summary>
    private static readonly Logger _logger = new(typeof(CashDeskViewModel));

    /// <summary>
    /// Starts with an empty delegate, so raising the event needs no null check even when nothing is
    /// subscribed.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = delegate { };

    /// <summary>
    /// Holds either the rate group entries (LoadActiveRateGroupsAsync) or a back entry followed by
    /// one group's rates (ShowRatesForGroup). Each call clears the list before refilling it.
    /// </summary>
    public ObservableCollection<CashDeskStackPanelItem> CashDeskItems { get; } = new();

    /// <summary>
    /// A derived view of the cart with one row per RateId, showing name, count and total. It is
    /// rebuilt from RCartRatesList on every cart change and should not be edited directly.
    /// </summary>
    public ObservableCollection<CashDeskTripleTextItem> TopLeftItems { get; } = new();

    /// <summary>
    /// The cart, with one entry per unit sold. Adding the same rate twice gives two entries, which
    /// BuildReceiptCartItems and RebuildTopLeftItemsFromCart later count.
    /// </summary>
    public ObservableCollection<UxRate> RCartRatesList { get; } = new();

    // Wallet actions offered for the selected account before a payment; the server's contract sends none
    public List<UxAccountWalletAction> AvailableWalletActions { get; } = new();

    /// <summary>
    /// Set as the ConnectedObject of the back entry that ShowRatesForGroup puts first. Because it
    /// is a string, it cannot be confused with the UxRate or rate list objects held by the other
    /// entries.
    /// </summary>
    public const string BackToken = "__BACK_RATE_GROUPS__";

    /// <summary>
    /// Starts true because the first view filled by LoadActiveRateGroupsAsync is the group list.
    /// </summary>
    private bool _isRateGroup = true;

    /// <summary>
    /// While true, cart changes do not rebuild TopLeftItems.
    /// </summary>
    private bool _suppressCartEvents;

    public CashDeskViewModel()
    {
        // The subscription makes every Add, Remove or Clear on the cart refresh TopLeftItems
        // immediately.
        RCartRatesList.CollectionChanged += CartRatesList_CollectionChanged;
    }

    /// <summary>
    /// Yields the PIN for the shift, entered by the cashier on the on-screen keyboard in the UI
    /// - the ViewModel itself does not work with a free text field. If the delegate is unset or returns an empty value, the PIN is not sent
    /// (the check of an already open shift, legacy flow with no PIN).
    /// </summary>
    public Func<string> GetEnteredPin { get; set; }

    /// <summary>
    /// Opens or switches the state of the rate groups list.
    /// </summary>
    public bool IsRateGroup
    {
        get { return _isRateGroup; }
        // Raises PropertyChanged on every assignment, even when the value does not change.
        set
        {
            _isRateGroup = value;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsRateGroup)));
        }
    }

    /// <summary>
    /// Opens a cash desk shift.
    /// CashDeskId is taken from the session, CashDeskShiftId - from the session, when the shift is already open. The PIN is taken
    /// from the on-screen keyboard in the UI (via <see cref="GetEnteredPin"/>) and is sent on the first open of the shift.
    /// Returns the response from the server, so that the UI could check the opening result
    /// </summary>
    public async Task<(UxCashDeskShiftActionResponse Response, bool NeedReopen)> OpenShiftAsync()
    {
        // Starts false and is set from the error check below. It is true only when the server
        // returned errors other than the two shift-missing ones handled further down.
        var needReopen = false;
        var cashDesk = UserSessionInfoRepository.Instance.CurrentCashDesk;
        if (cashDesk == null || cashDesk.CashDeskId <= 0)
        {
            throw new InvalidOperationException("CashDesk is not set in session.");
        }

        var shiftId = UserSessionInfoRepository.Instance.CashDeskShiftId;
        // A PIN is asked for only when no shift id is held in the session (0). Resuming a known
        // shift sends an empty PIN, and a null delegate or null result also gives an empty PIN.
        var pin = shiftId == 0
            ? (GetEnteredPin?.Invoke() ?? string.Empty)
            : string.Empty;
        var model = new UxOpenCashDeskShiftRequest
        {
            CashDeskId = cashDesk.CashDeskId,
            CashDeskShiftId = shiftId,
            CashierPin = pin
        };

        _logger.Info(
            $"OpenShift: request cashDeskId={cashDesk.CashDeskId}, cashDeskShiftId={shiftId}, pinProvided={!string.IsNullOrEmpty(pin)}.");
        var watch = System.Diagnostics.Stopwatch.StartNew();

        var response = await ServiceProviderSingleton.Instance.ServiceProvider
            .GetRequiredService<CashDeskShiftService>().CallApiHubAsync<UxCashDeskShiftActionResponse, UxOpenCashDeskShiftRequest>(model)
            .ConfigureAwait(true);

        // Keeps the id that was sent, because the session value is overwritten with the response's
        // ActionId before success is known and may have to be restored.
        var oldShiftId = shiftId;
        var actionId = response.ActionId;

        // Success means no errors in the response. A null error list counts as success, just like
        // an empty one.
        var ok = response.Errors == null || response.Errors.Count == 0;
        _logger.Info(
            $"OpenShift: response in {watch.ElapsedMilliseconds} ms: actionStatus={response.ActionStatus}, actionId={actionId}, ok={ok}, " +
            $"errors=[{(response.Errors == null ? string.Empty : string.Join(", ", response.Errors.Select(e => e.ErrorName)))}], " +
            $"posImplementation={response.PosTerminalSettings?.PosBankImplementation}, merchantId='{response.PosTerminalSettings?.MerchantId}'.");

        // Written before the outcome is checked. On success the session keeps this id; the failure
        // branches below then overwrite it.
        UserSessionInfoRepository.Instance.CashDeskShiftId = actionId;

        needReopen = !ok;

        // apply the POS terminal settings from the response - the source of configuration in cloud Manager
        // (and actual only for the open shift - exactly the response of OpenShift)
        if (ok)
        {
            // A failure to apply the POS settings is logged and swallowed. The shift stays open
            // and the rate groups still load, but card payment may then be unavailable.
            try
            {
                _logger.Info("OpenShift: applying the POS terminal settings of the company.");
                await PosTerminalManager.ApplyAsync(response.PosTerminalSettings).ConfigureAwait(true);
                _logger.Info(
                    $"OpenShift: the POS terminal settings were applied, {watch.ElapsedMilliseconds} ms since the request (cardPaymentAvailable={PosTerminalManager.IsCardPaymentAvailable}).");
            }
            catch (Exception ex)
            {
                _logger.Error("Applying the POS terminal settings failed: " + ex.Message, ex);
            }
        }

        // Only when server confirmed success we load the rate groups
        if (ok && response.ActionStatus == BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionStatusType.Completed)
        {
            _logger.Info("OpenShift: the shift is open, loading the active rate groups.");
            await LoadActiveRateGroupsAsync().ConfigureAwait(true);
            _logger.Info($"OpenShift: the active rate groups were loaded, total {watch.ElapsedMilliseconds} ms.");
        }
        else if (!ok)
        {
            // the shift is already closed (a double open after POS failover) - we reopen the shift
            if (response.Errors.Any(e => e.ErrorName == "CashDeskShiftNotFound") ||
                response.Errors.Any(e => e.ErrorName == "CashDeskShiftAlreadyClosed"))
            {
                _logger.Warn(
                    $"OpenShift: the shift {oldShiftId} is not found or already closed on the server, the local shift id is reset, the shift will be opened again.");
                needReopen = false;
                // Resetting the id to 0 makes the next OpenShiftAsync call ask for a PIN and
                // request a fresh shift. needReopen is false here, so the caller is not told to
                // retry.
                UserSessionInfoRepository.Instance.CashDeskShiftId = 0;
            }
            else
            {
                _logger.Warn(
                    $"OpenShift: the server refused to open the shift, the local shift id is restored to {oldShiftId}.");
                // Any other server refusal puts back the id that was sent and leaves needReopen
                // true.
                UserSessionInfoRepository.Instance.CashDeskShiftId = oldShiftId;
            }
        }

        return (response, needReopen);
    }

    /// <summary>
    /// iteration counts retries of a pending operation, and externalId is null on the first call.
    /// Later calls pass the server's ExternalId so that the server can match them to the same cash
    /// movement.
    /// </summary>
    internal async Task<UxCashDeskShiftActionResponse> CashInOutAsync(
      int cashDeskId, int cashDeskShiftId, double amount, bool isCashIn, int iteration = 0, string externalId = null)
    {
        UxCashDeskShiftActionResponse response = null;

        var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<CashInOutService>();

        // Cash-in and cash-out share the same inner request shape and differ only in the wrapper
        // type sent to the service.
        if (isCashIn)
        {
            response = await service.CallApiHubAsync<UxCashDeskShiftActionResponse, UxCashInRequest>(
           new UxCashInRequest()
           {
               Request = new UxCashInOutRequest()
               {
                   CashDeskId = cashDeskId,
                   CashDeskShiftId = cashDeskShiftId,
                   Amount = amount,
                   AdvancedSettings = null,
                   ExternalId = externalId,
               }
           }
           ).ConfigureAwait(true);
        }
        else
        {
            response = await service.CallApiHubAsync<UxCashDeskShiftActionResponse, UxCashOutRequest>(
           new UxCashOutRequest()
           {
               Request = new UxCashInOutRequest()
               {
                   CashDeskId = cashDeskId,
                   CashDeskShiftId = cashDeskShiftId,
                   Amount = amount,
                   AdvancedSettings = null,
                   ExternalId = externalId,
               }
           }
           ).ConfigureAwait(true);
        }

        // if cash in/out is still in progress, retry with the external id
        if (
            response.ActionStatus == BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionStatusType.Pending &&
            !string.IsNullOrEmpty(response.ExternalId)
            )
        {
            // Sets the retry limit. When the checkbox setting is off, one retry is allowed, giving
            // at most 2 calls. With it on and 3 attempts, iterations 0 to 3 run, giving at most 4
            // calls.
            var iterations = InitUxRepositories.IsChekBoxEnabled ? InitUxRepositories.CheckBoxNumberOfAttempts : 1;

            // Each retry is a recursive call, and its final response replaces this one. Once the
            // limit is reached, the Pending response is returned as it is.
            if (iteration < iterations)
                response = await CashInOutAsync(cashDeskId, cashDeskShiftId, amount, isCashIn, iteration + 1,
                    response.ExternalId).ConfigureAwait(true);
        }

        // if receipt is prepared, print it
        if (
            response.ActionStatus == BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionStatusType.Completed &&
            !string.IsNullOrEmpty(response?.PreparedReceipt?.Base64Data)
            )
        {
            // Only a completed action that carries non-empty Base64 receipt data is passed on for
            // printing.
            Handlers.PreparedReceiptHandler.Handle(response.PreparedReceipt);
        }

        return response;
    }

    /// <summary>
    /// Closes the cash desk shift, current CashDeskId and CashDeskShiftId are taken from the session.
    /// Returns the response from the server, so that the UI could check the close result and
    /// print the prepared receipt, if there is one
    /// </summary>
    public async Task<UxCashDeskShiftActionResponse> CloseShiftAsync()
    {
        // Both checks throw instead of returning, so the caller must have a cash desk and an open
        // shift in the session before calling.
        var cashDesk = UserSessionInfoRepository.Instance.CurrentCashDesk;
        if (cashDesk == null || cashDesk.CashDeskId <= 0)
        {
            throw new InvalidOperationException("CashDesk is not set in session.");
        }

        var shiftId = UserSessionInfoRepository.Instance.CashDeskShiftId;
        if (shiftId <= 0)
        {
            throw new InvalidOperationException("CashDesk shift is not open.");
        }

        var model = new UxCloseCashDeskShiftRequest
        {
            CashDeskId = cashDesk.CashDeskId,
            CashDeskShiftId = shiftId
        };

        _logger.Info(
            $"CloseShift: request cashDeskId={cashDesk.CashDeskId}, cashDeskShiftId={shiftId}.");
        var watch = System.Diagnostics.Stopwatch.StartNew();

        // Leaves CashDeskShiftId in the session unchanged. The caller reads the result from the
        // returned response.
        var response = await ServiceProviderSingleton.Instance.ServiceProvider
            .GetRequiredService<CashDeskShiftService>().CallApiHubAsync<UxCashDeskShiftActionResponse, UxCloseCashDeskShiftRequest>(model)
            .ConfigureAwait(true);

        // Every access here uses null-conditional operators, so a null response is logged and
        // returned without throwing.
        _logger.Info(
            $"CloseShift: response in {watch.ElapsedMilliseconds} ms: actionStatus={response?.ActionStatus}, actionId={response?.ActionId}, " +
            $"errors=[{(response?.Errors == null ? string.Empty : string.Join(", ", response.Errors.Select(e => e.ErrorName)))}], " +
            $"receipt={(string.IsNullOrEmpty(response?.PreparedReceipt?.Base64Data) ? "none" : "prepared")}.");

        return response;
    }

    /// <summary>
    /// Both dictionaries are passed through to BuildReceiptCartItems. With no cash desk in the
    /// session, CashDeskId is sent as 0.
    /// </summary>
    public UxCashDeskReceipt BuildReceipt(int accountId, Dictionary<int, string> identifiersByRateId = null, Dictionary<int, int> employeesByCartIndex = null)
    {
        var session = UserSessionInfoRepository.Instance;

        var items = BuildReceiptCartItems(identifiersByRateId, employeesByCartIndex);

        return new UxCashDeskReceipt
        {
            CashDeskId = session.CurrentCashDesk?.CashDeskId ?? 0,
            CashDeskShiftId = session.CashDeskShiftId,
            AccountId = accountId,
            CartItems = items,
            // will be provided later
            ReceiptPaymentInfo = null,
            AdvancedSettings = null,
        };
    }

    /// <summary>
    /// Builds cart items for sale without cash-desk shift/session dependencies.
    /// Useful for checkout flows (identification vouchers), where receipt payload is built later.
    /// </summary>
    public List<UxCashDeskReceiptCartItem> BuildReceiptCartItems(Dictionary<int, string> identifiersByRateId = null, Dictionary<int, int> employeesByCartIndex = null)
    {
        // On any exception inside the loop, the empty catch below returns the items built so far.
        var result = new List<UxCashDeskReceiptCartItem>();

        try
        {
            // Aggregate quantities by RateId first
            var counters = new Dictionary<int, (int qty, double unitPrice)>();
            // An index loop is used because employeesByCartIndex is keyed by the position in the
            // cart, not by rate.
            for (var i = 0; i < RCartRatesList.Count; i++)
            {
                var r = RCartRatesList[i];
                if (r == null) continue;

                // If the rate must be identified, we send each cart unit as a separated item
                // and attach the identifier (qrCode/barCode)
                if (r.SellLifecycleActions != null && r.SellLifecycleActions.Count > 0)
                {
                    var unitItem = new UxCashDeskReceiptCartItem
                    {
                        RateId = r.RateId,
                        Quantity = 1,
                        Price = r.Price
                    };

                    if (identifiersByRateId != null && identifiersByRateId.TryGetValue(r.RateId, out var identifier) &&
                        !string.IsNullOrWhiteSpace(identifier))
                    {
                        unitItem.AttachedActionData ??= new UxCashDeskReceiptAttachedActionData();
                        unitItem.AttachedActionData.Identifier = identifier;
                    }

                    // Unlike the identifier, the employee is taken per cart position, and only ids
                    // above 0 are attached.
                    if (employeesByCartIndex != null && employeesByCartIndex.TryGetValue(i, out var employeeId) && employeeId > 0)
                    {
                        unitItem.AttachedActionData ??= new UxCashDeskReceiptAttachedActionData();
                        unitItem.AttachedActionData.EmployeeId = employeeId;
                    }

                    // Identified units are added while the loop runs, so they appear in the result
                    // before any aggregated items.
                    result.Add(unitItem);
                    continue;
                }

                if (!counters.ContainsKey(r.RateId))
                {
                    counters[r.RateId] = (qty: 0, unitPrice: r.Price);
                }

                var existing = counters[r.RateId];
                // Each plain unit adds 1 and overwrites the price with its own. For example, a
                // cart of [A at 10, B identified, A at 10] yields B with quantity 1 and then A
                // with quantity 2 at 10.
                counters[r.RateId] = (qty: existing.qty + 1, unitPrice: r.Price);
            }

            // Convert counters to UxCashDeskReceiptCartItem list
            foreach (var kv in counters)
            {
                // Each aggregated item carries the unit price, not a line total.
                result.Add(new UxCashDeskReceiptCartItem
                {
                    RateId = kv.Key,
                    Quantity = kv.Value.qty,
                    Price = kv.Value.unitPrice
                });
            }
        }
        catch
        {
        }

        return result;
    }

    private void CartRatesList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (_suppressCartEvents)
        {
            return;
        }
        // On any change of the list we rebuild the top-left aggregated list.
        RebuildTopLeftItemsFromCart();
    }

    private void RebuildTopLeftItemsFromCart()
    {
        // The rows are rebuilt from scratch instead of being updated in place, so each change
        // raises a Clear followed by one Add per rate.
        TopLeftItems.Clear();

        // Grouping by RateId and ordering by key lists the rows by rate id, not in the order the
        // rates were added.
        var grouped = RCartRatesList
               .GroupBy(r => r.RateId)
               .OrderBy(g => g.Key);

        foreach (var g in grouped)
        {
            var first = g.FirstOrDefault();
            if (first == null)
            {
                continue;
            }

            var count = g.Count();
            // The total uses the first unit's price times the count. For 3 units at 12.5 this
            // gives the row "X3" and "37.5" with the default pattern.
            var total = first.Price * count;

            // The count pattern is looked up per group. A blank message falls back to "X{0}", and
            // string.Format fills in the count.
            var xFormat = MessagesRepository.Instance.Get("CashDeskView_CountPattern");
            if (string.IsNullOrWhiteSpace(xFormat))
            {
                xFormat = "X{0}";
            }

            TopLeftItems.Add(new CashDeskTripleTextItem
            {
                LeftText = first.Name ?? string.Empty,
                CenterText = string.Format(xFormat, count),
                RightText = total.ToString("0.##"),
                ConnectedObject = first
            });
        }
    }

    /// <summary>
    /// A null argument leaves the current list and view flag unchanged.
    /// </summary>
    public void ShowRatesForGroup(IEnumerable<UxRate> groupRates)
    {
        if (groupRates == null)
        {
            return;
        }

        CashDeskItems.Clear();

        // Back item
        CashDeskItems.Add(new CashDeskStackPanelItem
        {
            Text = MessagesRepository.Instance.Get("CashDeskView_Back"),
            ConnectedObject = BackToken
        });

        // Rates
        foreach (var comm in groupRates)
        {
            // A null rate still gets an entry with empty text. The price is shown only when it is
            // above 0, so free rates show no second text.
            CashDeskItems.Add(new CashDeskStackPanelItem
            {
                Text = comm?.Name ?? string.Empty,
                SecondText = comm != null && comm.Price > 0 ? comm.Price.ToString("0.##") : null,
                ConnectedObject = comm
            });
        }

        // Switches the view flag so the UI knows it is showing rates rather than groups.
        IsRateGroup = false;
    }

    public void AddRateToCart(UxRate rate)
    {
        if (rate == null)
        {
            return;
        }

        // A rate that assigns an identifier to the account may be in the cart at most once per
        // RateId. A second add returns silently.
        if (rate.SellLifecycleActions?.Contains(BRIRAREN.Libs.Admission.EnumSellLifecycleAction.AssignIdentifierToAccount) == true)
        {
            var alreadyInCart = RCartRatesList.Any(r =>
                r?.RateId == rate.RateId &&
                r.SellLifecycleActions?.Contains(BRIRAREN.Libs.Admission.EnumSellLifecycleAction.AssignIdentifierToAccount) == true);

            if (alreadyInCart)
            {
                return;
            }
        }

        // The cart holds a new UxRate with the fields listed here. Its lifecycle list is a fresh
        // list, so changes to the source rate's list do not reach the cart entry.
        var copy = new UxRate
        {
            RateId = rate.RateId,
            Name = rate.Name,
            Price = rate.Price,
            RateType = rate.RateType,
            RateGroupId = rate.RateGroupId,
            RateGroupName = rate.RateGroupName,
            Priority = rate.Priority,
            Code = rate.Code,
            DurationType = rate.DurationType,
            DurationValue = rate.DurationValue,
            SellingType = rate.SellingType,
            ActivationType = rate.ActivationType,
            IsEligibleForSale = rate.IsEligibleForSale,
            IsEligibleForExternalSale = rate.IsEligibleForExternalSale,
            IsActive = rate.IsActive,
            IsGlobalFavourite = rate.IsGlobalFavourite,
            IsDeleted = rate.IsDeleted,
            AssignedAssetId = rate.AssignedAssetId,
            AssignedAssetName = rate.AssignedAssetName,
            SellLifecycleActions = rate.SellLifecycleActions?.ToList() ?? new List<BRIRAREN.Libs.Admission.EnumSellLifecycleAction>(),
        };

        RCartRatesList.Add(copy);
    }

    public async Task LoadActiveRateGroupsAsync()
    {
        // Called with a null request. A null response or rate list yields an empty set of groups,
        // which still clears CashDeskItems.
        var ratesResponse = await ServiceProviderSingleton.Instance.ServiceProvider
            .GetRequiredService<GetActiveRatesService>().CallApiHubAsync<UxRatesResponse, object>(null)
            .ConfigureAwait(true);
        var rates = ratesResponse?.Rates ?? new List<UxRate>();

        CashDeskItems.Clear();

        // Favourite group first
        var favourites = rates.Where(r => r.IsGlobalFavourite).ToList();
        if (favourites.Count > 0)
        {
            CashDeskItems.Add(new CashDeskStackPanelItem
            {
                Text = MessagesRepository.Instance.Get("CashDeskView_FavouriteGroup"),
                ConnectedObject = favourites
            });
        }

        // Group by group id
        var groups = rates
            .OrderBy(r => r.RateGroupId)
            .GroupBy(r => new { r.RateGroupId, GroupName = r.RateGroupName })
            .ToList();

        foreach (var g in groups)
        {
            string groupLabel;
            // A group with a blank name is labelled with the localized prefix plus its id, for
            // example "<prefix> 4".
            if (string.IsNullOrWhiteSpace(g.Key.GroupName))
            {
                var xGroupPrefix = MessagesRepository.Instance.Get("CashDeskView_GroupPrefix");
                groupLabel = $"{xGroupPrefix} {g.Key.RateGroupId}";
            }
            else
            {
                groupLabel = g.Key.GroupName;
            }

            // ConnectedObject holds the group's rates as a list, the same shape as the favourites
            // entry, so both can be passed to ShowRatesForGroup.
            CashDeskItems.Add(new CashDeskStackPanelItem
            {
                Text = groupLabel,
                ConnectedObject = g.ToList()
            });
        }

        // Set after the list is filled, marking the group view as the one shown.
        IsRateGroup = true;
    }

    /// <summary>
    /// Accepts selcted account in cashDeskView
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="nameOverride">Optional: name to assign (used when name was chosen via checkbox logic)</param>
    /// <returns></returns>
    public async Task CreateUserFromAccountFlowAsync(int accountId, string nameOverride = null)
    {
        // Every failure in this flow, including service errors, is swallowed by the outer catch,
        // and the user sees no message.
        try
        {
            if (accountId <= 0)
            {
                return;
            }

            // 1) Determine the name of the new account
            var name = nameOverride;
            // The dialog is shown only when no name was passed in. Cancelling it, or entering only
            // blanks, ends the flow without creating anything.
            if (string.IsNullOrWhiteSpace(name))
            {
                var dialog = new Controls.AddIdentifierDialog.AddIdentifierDialog(
                    null,
                    MessagesRepository.Instance.Get("AddIdentifierDialog_Name"));
                try
                {
                    // The title lookup is wrapped separately so that a failure here does not stop
                    // the dialog from opening.
                    dialog.Title = MessagesRepository.Instance.Get("CashDeskView_CreateUserFromAccount_Title");
                }
                catch
                {
                }

                var dialogResult = dialog.ShowDialog();
                if (dialogResult != true)
                {
                    return;
                }

                name = dialog.Result?.Trim() ?? string.Empty;
            }

            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            // Enforce maximum account name length (matches DB column size)
            if (name.Length > 20)
            {
                name = name.Substring(0, 20);
            }

            // 2) Determine UserId
            var provider = ServiceProviderSingleton.Instance.ServiceProvider;
            // The owning user is taken from the given account. If the lookup gives no user, the
            // session's selected account is used, and if both fail the flow stops.
            var targetAccountResp = await provider.GetRequiredService<GetAccountService>().CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = accountId })
                .ConfigureAwait(true);
            var targetAccount = targetAccountResp?.Accounts?.FirstOrDefault();
            var userId = targetAccount?.UserId ?? 0;
            if (userId <= 0)
            {
                // fallback to current session user if we could not determine the user
                try
                {
                    userId = UserSessionInfoRepository.Instance.SelectedUxAccount?.UserId ?? 0;
                }
                catch
                {
                }
            }

            if (userId <= 0)
            {
                return;
            }

            // 3) Create additional account for user
            var createReq = new UxAdditionalAccountRequest
            {
                UserId = userId,
                Name = name
            };

            var createResp = await provider.GetRequiredService<CreateAdditionalAccountService>().CallApiHubAsync<UxCommonManageResponse, UxAdditionalAccountRequest>(createReq)
                .ConfigureAwait(true);
            // Only the first returned id is used. If no id comes back, there is no success message
            // and no account switch.
            var newAccountId = createResp?.Ids?.FirstOrDefault() ?? 0;
            if (newAccountId <= 0)
            {
                return;
            }

            // The success message is shown once creation returns an id, before the account is
            // reloaded. A failed reload therefore still leaves the message shown.
            Handlers.Alerts.InfoMessages.InfoMessagesManager.AddCompleted(
                "CashDeskView_CreateUserFromAccount_Stub.Title",
                "CashDeskView_CreateUserFromAccount_Stub.Text");

            // 4) Reload user info and select new account
            try
            {
                // The new account is fetched and made the session's selected account. If the fetch
                // fails or returns nothing, the previous selection stays.
                var refreshed = await provider.GetRequiredService<GetAccountService>().CallApiHubAsync<UxAccountsResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = newAccountId })
                    .ConfigureAwait(true);
                var refreshedAccount = refreshed?.Accounts?.FirstOrDefault();
                if (refreshedAccount != null)
                {
                    UserSessionInfoRepository.Instance.SelectedUxAccount = refreshedAccount;
                }
            }
            catch
            {
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Ediditing account everything except user 
    /// </summary>
    /// <param name="account"></param>
    public async Task EditSelectedAccountFlowAsync(UxAccount account)
    {
        // As in the create flow, all exceptions are swallowed, so a failed save ends silently.
        try
        {
            if (account == null)
            {
                return;
            }

            // Only main accounts may be renamed. For any other account a warning is shown and
            // nothing is saved.
            if (!account.IsMain)
            {
                Handlers.Alerts.InfoMessages.InfoMessagesManager.AddWarning(
                    "CashDeskView_EditAccountDenied.Title",
                    "CashDeskView_EditAccountDenied.Text");
                return;
            }

            // 1) Prompt single name
            var dialog = new Controls.AddIdentifierDialog.AddIdentifierDialog(
                null,
                MessagesRepository.Instance.Get("CashDeskView_EditAccount_NameLabel"));
            // The dialog is prefilled with the current name, so the cashier edits it rather than
            // retyping it.
            dialog.TextValue = account.Name ?? string.Empty;
            try
            {
                dialog.Title = MessagesRepository.Instance.Get("CashDeskView_EditAccount_Title");
            }
            catch
            {
            }

            var dialogResult = dialog.ShowDialog();
            if (dialogResult != true)
            {
                return;
            }

            var name = dialog.Result?.Trim();
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            // Uses the same 20-character cut as the create flow.
            if (name.Length > 20)
            {
                name = name.Substring(0, 20);
            }

            // 2) Save
            var manageService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageAccountService>();
            // A new account object is sent with only these five fields set, and the name is the
            // only value that changes.
            var updated = new UxAccount
            {
                AccountId = account.AccountId,
                UserId = account.UserId,
                BranchId = account.BranchId,
                Name = name,
                IsMain = account.IsMain
            };

            var response = await manageService.CallApiHubAsync<UxCommonManageResponse, UxAccount>(updated)
                .ConfigureAwait(true);
            // The save counts as successful only when at least one id comes back. Otherwise no
            // message is shown.
            if (response?.Ids?.Count > 0)
            {
                Handlers.Alerts.InfoMessages.InfoMessagesManager.AddCompleted(
                    "CashDeskView_EditAccount_Saved.Title",
                    "CashDeskView_EditAccount_Saved.Text");
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Open action "Edit user" for user owning the selected account
    /// </summary>
    public async Task OpenEditUserActionFromAccountAsync(UxAccount account)
    {
        // Exceptions are swallowed here as well, so a failed lookup or navigation does nothing
        // visible.
        try
        {
            // Accounts without a positive UserId are ignored, because there is no user to edit.
            if (account == null || account.UserId <= 0)
            {
                return;
            }

            // Fetch user via same request service as UsersView
            var provider = ServiceProviderSingleton.Instance.ServiceProvider;
            var request = new PeltaZa.BL.DTO.Users.UxUserRequest { UserId = account.UserId };
            var resp = await provider.GetRequiredService<PeltaZa.BL.Grpc.Users.GetUserRequestService>().CallApiHubAsync<PeltaZa.BL.DTO.Users.UxUserResponse, PeltaZa.BL.DTO.Users.UxUserRequest>(request)
                .ConfigureAwait(true);
            var user = resp?.User;
            // Navigation happens only when the server returns a user.
            if (user == null)
            {
                return;
            }

            // Opens the guest-user action in edit mode and passes the fetched user object as a
            // navigation parameter.
            Navigation.NavigationManagement.GlobalNavigationManager.NavigateAction(
                "/createguestuseraction",
                new List<KeyValuePair<string, object>>
                {
                    new("mode", "edit"),
                    new("editUser", user)
                });
        }
        catch
        {
        }
    }
}
