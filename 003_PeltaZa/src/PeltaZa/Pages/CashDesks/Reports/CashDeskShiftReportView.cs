/*
 * Shows a cash desk shift's report, delivered as CSV text, in a spreadsheet control, and lets the
 * user close the shift while it is still open. The cash desk and shift ids come from
 * InitNavigation, which reads AnotherArgs, or from a fallback on the page's first Loaded event
 * that also checks the route item's Args. LoadReportAsync fetches the shift through
 * GetCashDeskShiftService, records whether it is closed, and then fills or clears the spreadsheet.
 * The close button handler sends a close request. When the request completes, it sets the shared
 * NavigationShiftCloseState flag and navigates back.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Spreadsheet;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;

#endregion

namespace PeltaZa.Pages.CashDesks.Reports;

/// <summary>
/// Zobrazuje CSV report směny kasy v komponentě SpreadsheetExtended
/// a umožňuje otevřenou směnu uzavřít.
/// </summary>
internal class CashDeskShiftReportView : Page, INavigationPage
{
    #region Private Fields

    private static readonly Logger _logger = new Logger(typeof(CashDeskShiftReportView));

    private readonly Grid _root = new Grid();
    private readonly SpreadsheetExtended _spreadsheet;

    private int _cashDeskId;
    private int _cashDeskShiftId;
    /// <summary>
    /// Guards LoadReportAsync against overlapping runs, because the Loaded handlers and
    /// InitNavigation can each start a load.
    /// </summary>
    private bool _isLoading;
    /// <summary>
    /// Set by InitNavigation. While it stays false, the page's Loaded handler reads the ids itself.
    /// </summary>
    private bool _initialized;
    private bool _shiftIsClosed;
    /// <summary>
    /// Shared object passed in through the navigation args under "ShiftCloseStateRef". Setting its
    /// ShiftClosed flag lets the caller see the outcome after navigating back.
    /// </summary>
    private NavigationShiftCloseState? _closeStateRef;

    #endregion

    #region Public Properties

    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

    #endregion

    #region Constructor

    public CashDeskShiftReportView()
    {
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        _spreadsheet = new SpreadsheetExtended
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            ContentFontSize = 12,
            IsShowClose = true,
        };
        _root.Children.Add(_spreadsheet);
        Grid.SetRow(_spreadsheet, 0);

        Content = _root;

        // Explicit refresh from the manual RefreshButton.
        try
        {
            _spreadsheet.RefreshButton.Visibility = Visibility.Visible;
            _spreadsheet.RefreshButton.Clicked += (_, _) => _ = LoadReportAsync();
        }
        catch { /* UI is optional */ }

        // Close the current shift (only while the shift is open).
        try
        {
            _spreadsheet.CloseShiftButton.Clicked += async (_, _) =>
            {
                // Ignores clicks once the shift is known to be closed, or while either id is
                // missing, so no request is sent with an id of zero.
                if (_shiftIsClosed || _cashDeskId <= 0 || _cashDeskShiftId <= 0)
                    return;

                try
                {
                    _logger.Info($"CloseShift (report): cashDeskId={_cashDeskId}, cashDeskShiftId={_cashDeskShiftId}, local shiftId={UserSessionInfoRepository.Instance?.CashDeskShiftId ?? 0}.");
                    var request = new UxCloseCashDeskShiftRequest { CashDeskId = _cashDeskId, CashDeskShiftId = _cashDeskShiftId };
                    var response = await ServiceProviderSingleton
                                               .Instance
                                               .ServiceProvider
                                               .GetRequiredService<CashDeskShiftService>()
                                               .CallApiHubAsync<UxCashDeskShiftActionResponse, UxCloseCashDeskShiftRequest>(request);
                    _logger.Info($"CloseShift (report): actionStatus={response?.ActionStatus}, errors=[{string.Join(", ", response?.Errors?.Select(e => e.ErrorName) ?? Enumerable.Empty<string>())}].");

                    // Only a Completed status changes state. Any other status, including a null
                    // response, leaves the page as it is, and the outcome shows only in the log
                    // line above.
                    if (response?.ActionStatus == BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionStatusType.Completed)
                    {
                        // Shift closed → mark the shared state and navigate back.
                        _shiftIsClosed = true;
                        if (_closeStateRef != null)
                        {
                            _closeStateRef.ShiftClosed = true;
                        }
                        try { _spreadsheet.CloseShiftButton.IsEnabled = false; } catch { }
                        GlobalNavigationManager.NavigateBack();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("CloseShift (report) failed: " + ex.GetType().Name + ": " + ex.Message, ex);
                }
            };
        }
        catch { /* UI is optional */ }

        // Runs each time the spreadsheet is loaded, but reloads only once both ids are known.
        _spreadsheet.Loaded += (_, _) =>
        {
            try
            {
                if (_cashDeskShiftId > 0 && _cashDeskId > 0)
                {
                    _ = LoadReportAsync();
                }
            }
            catch { /* navigation glue is optional */ }
        };

        // Fallback: read the route args on the first Loaded,
        // in case InitNavigation was not called by the navigation manager.
        Loaded += (_, _) =>
        {
            // Only applies when InitNavigation has not run. In that case the ids are read from
            // AnotherArgs or the route Args before the first load.
            if (!_initialized)
            {
                TryReadArgsFromRoute();
                _ = LoadReportAsync();
            }
        };
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Reads route args. They can be set by the navigation manager either
    /// through InitNavigation() or directly on ConnectedNavigationRouteItem.Args.
    /// </summary>
    private void TryReadArgsFromRoute()
    {
        try
        {
            // Keeps an id that is already set and looks up only a missing one. With _cashDeskId 5
            // and _cashDeskShiftId 0, only the shift id is read. A key found in neither source
            // leaves 0.
            _cashDeskId = _cashDeskId > 0 ? _cashDeskId : GetNavigationValue("CashDeskId");
            _cashDeskShiftId = _cashDeskShiftId > 0 ? _cashDeskShiftId : GetNavigationValue("CashDeskShiftId");
        }
        catch { /* ignore */ }

    }

    private async Task LoadReportAsync()
    {
        // Drops a call made while a load is in progress. The flag is set before the first await,
        // so a second trigger returns here instead of sending a parallel request.
        if (_isLoading)
            return;

        // Without both ids there is nothing to fetch, so the grid is emptied and closing is
        // disabled.
        if (_cashDeskId <= 0 || _cashDeskShiftId <= 0)
        {
            _spreadsheet.Clear();
            _spreadsheet.CloseShiftButton.IsEnabled = false;
            return;
        }

        _isLoading = true;
        try
        {
            var shiftRequest = new UxCommonIdRequest { Id = _cashDeskShiftId };
            var cashDeskShiftResponse = await ServiceProviderSingleton
                                                  .Instance
                                                  .ServiceProvider
                                                  .GetRequiredService<GetCashDeskShiftService>()
                                                  .CallApiHubAsync<UxCashDeskShiftResponse, UxCommonIdRequest>(shiftRequest);
            // A null response or a null shift counts as open, which keeps the close button
            // enabled.
            _shiftIsClosed = cashDeskShiftResponse?.CashDeskShift?.IsClosed ?? false;
            // Close Shift button is active only while the shift is open;
            // once the shift is closed it becomes inactive.
            try { _spreadsheet.CloseShiftButton.IsEnabled = !_shiftIsClosed; } catch { /* UI optional */ }

            var payload = cashDeskShiftResponse?.CashDeskShift?.CashDeskShiftReport;
            if (!string.IsNullOrWhiteSpace(payload))
            {
                // A report that OpenCsv rejects leaves an empty grid rather than the previous
                // content.
                if (!_spreadsheet.OpenCsv(payload))
                    _spreadsheet.Clear();
            }
            else
            {
                _spreadsheet.Clear();
            }
        }
        catch
        {
            _spreadsheet.Clear();
            try { _spreadsheet.CloseShiftButton.IsEnabled = false; } catch { /* UI optional */ }
        }
        finally
        {
            _isLoading = false;
        }
    }

    #endregion

    #region INavigationPage Members

    public void InitNavigation()
    {
        try
        {
            _initialized = true;
            // Matches the key exactly, case-sensitively. A missing key yields a default pair whose
            // null Value becomes 0, and a value that is not a boxed int also becomes 0.
            _cashDeskId = AnotherArgs?.FirstOrDefault(a => a.Key == "CashDeskId").Value as int? ?? 0;
            _cashDeskShiftId = AnotherArgs?.FirstOrDefault(a => a.Key == "CashDeskShiftId").Value as int? ?? 0;
            // Keeps any earlier reference when the args carry none.
            _closeStateRef = AnotherArgs?.FirstOrDefault(a => a.Key == "ShiftCloseStateRef").Value as NavigationShiftCloseState ?? _closeStateRef;

            // If either id is 0, TryReadArgsFromRoute fills only the missing one. It matches keys
            // ignoring case and uses the route item's Args as a second source.
            if (_cashDeskId == 0 || _cashDeskShiftId == 0)
            {
                TryReadArgsFromRoute();
            }

            // Uses the localized title when the repository returns one. Otherwise the title is,
            // for example, "Shift 42" for shift id 42.
            ConnectedNavigationRouteItem?.SetTitle(
                MessagesRepository.Instance.Get("CashDeskShiftReportView_Title") ??
                $"Shift {_cashDeskShiftId}");

             _ = LoadReportAsync();
         }
         catch { /* navigation glue is optional */ }
    }

    public void NavigatedBack() { }
    /// <summary>
    /// Never blocks leaving the page.
    /// </summary>
    public bool NavigatingAway(string? destinationRoute) => true;

     private int GetNavigationValue(string key)
     {
         // AnotherArgs takes precedence over the route's Args. Keys match ignoring case, and only
         // boxed int values count, so anything else falls through to 0.
         if (AnotherArgs?.FirstOrDefault(a => string.Equals(a.Key, key, StringComparison.OrdinalIgnoreCase)).Value is int value)
             return value;

         if (ConnectedNavigationRouteItem?.Args?.FirstOrDefault(a => string.Equals(a.Key, key, StringComparison.OrdinalIgnoreCase)).Value is int routeValue)
             return routeValue;

         return 0;
     }

     #endregion
 }
