/*
 * Shows whether tariffication is paused and lets the operator pause or release it. The card is
 * drawn from TarifficationPauseMonitor.CurrentPause on each monitor Changed event and once a
 * second from a timer, while the history grid is fetched separately from the state service. Clicks
 * run one pause or release at a time under the _busy flag; pausing first asks for a reason, and
 * both actions need a confirmation. After either server call the response is applied to the
 * monitor, or the monitor is refreshed, and the history reloads. TpMessages resolves localized
 * texts with English fallbacks and formats durations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using PeltaZa.BL.Global;
using PeltaZa.BL.Grpc.Admission.TarifficationPause;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using Grid = System.Windows.Controls.Grid;
using MessageBoxResult = Wpf.Ui.Controls.MessageBoxResult;
using TextBlock = System.Windows.Controls.TextBlock;
using TextBox = System.Windows.Controls.TextBox;

namespace PeltaZa.Pages.TarifficationPause
{
    /// <summary>
    ///     Tariffication pause screen.
    ///     Green panel - "Tariffication is active" with the "Pause tariffication" action, red panel -
    ///     "Paused since ..." with the "Release tariffication" action (and the
    ///     reason / audit details).
    ///     Below the card there is the history of pauses (grid with all pauses).
    /// </summary>
    internal sealed class TarifficationPauseView : Page, INavigationPage
    {
        /// <summary>
        /// Number of past pauses requested on each history load.
        /// </summary>
        private const int HistoryCount = 50;

        /// <summary>
        /// Holds the current pause state that RenderState reads; ReloadAsync and AfterChangeAsync
        /// update it.
        /// </summary>
        private readonly TarifficationPauseMonitor _monitor;

        private readonly Border _stateCard;
        private readonly TextBlock _stateTitle;
        private readonly TextBlock _stateDetails;
        private readonly Button _actionButton;

        private readonly TextBlock _historyTitle;
        private readonly SfDataGrid _grid;

        /// <summary>
        /// Redraws the card every second while the page is loaded, so the card keeps up with the
        /// monitor's state, such as the duration in the paused title.
        /// </summary>
        private readonly System.Windows.Threading.DispatcherTimer _tick;
        /// <summary>
        /// True while a pause or release is in progress; it disables the button and makes further
        /// clicks return at once.
        /// </summary>
        private bool _busy;

        public TarifficationPauseView()
        {
            _monitor = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<TarifficationPauseMonitor>();

            _stateCard = new Border
            {
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(20),
                Margin = new Thickness(10)
            };
            _stateTitle = new TextBlock
            {
                FontSize = 22,
                FontWeight = FontWeights.SemiBold,
                Foreground = Brushes.White,
                TextWrapping = TextWrapping.Wrap
            };
            _stateDetails = new TextBlock
            {
                FontSize = 14,
                Foreground = Brushes.White,
                Margin = new Thickness(0, 8, 0, 0),
                TextWrapping = TextWrapping.Wrap
            };
            _actionButton = new Button
            {
                Margin = new Thickness(0, 14, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Left,
                MinWidth = 160,
                Height = 40
            };

            var stateStack = new StackPanel { Orientation = Orientation.Vertical };
            stateStack.Children.Add(_stateTitle);
            stateStack.Children.Add(_stateDetails);
            stateStack.Children.Add(_actionButton);
            _stateCard.Child = stateStack;
            // The async lambda lets the click handler await the whole action.
            _actionButton.Click += async (_, _) => await OnActionAsync();

            _historyTitle = new TextBlock
            {
                FontSize = 16,
                FontWeight = FontWeights.SemiBold,
                Margin = new Thickness(14, 6, 10, 6)
            };

            _grid = new SfDataGrid
            {
                AutoGenerateColumns = false,
                AllowEditing = false,
                AllowSorting = false,
                Margin = new Thickness(10, 0, 10, 10)
            };

            _historyTitle.Text = TpMessages.Get("TarifficationPause_History", "Pauses history");
            _grid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(HistoryRow.Started),
                HeaderText = TpMessages.Get("TarifficationPause_ColStarted", "Started"),
                Width = 150
            });
            _grid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(HistoryRow.Ended),
                HeaderText = TpMessages.Get("TarifficationPause_ColEnded", "Ended"),
                Width = 150
            });
            _grid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(HistoryRow.Duration),
                HeaderText = TpMessages.Get("TarifficationPause_ColDuration", "Duration"),
                Width = 100
            });
            // Reason takes the remaining width through star sizing, while the other columns have
            // fixed widths.
            _grid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(HistoryRow.Reason),
                HeaderText = TpMessages.Get("TarifficationPause_ColReason", "Reason"),
                ColumnSizer = GridLengthUnitType.Star
            });
            _grid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(HistoryRow.LedOut),
                HeaderText = TpMessages.Get("TarifficationPause_ColLedOut", "Led out"),
                Width = 90
            });
            _grid.Columns.Add(new GridTextColumn
            {
                MappingName = nameof(HistoryRow.HeldRents),
                HeaderText = TpMessages.Get("TarifficationPause_ColHeldRents", "Held rents"),
                Width = 110
            });

            // The card and the history title size to their content and the grid fills the rest;
            // the card stays in row 0 by default, which is why it has no SetRow call.
            var root = new Grid();
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.Children.Add(_stateCard);
            root.Children.Add(_historyTitle);
            root.Children.Add(_grid);
            Grid.SetRow(_historyTitle, 1);
            Grid.SetRow(_grid, 2);

            Content = root;

            _tick = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            _tick.Tick += (_, _) => RenderState();

            Loaded += async (_, _) =>
            {
                // Removing before adding keeps a single subscription when Loaded fires again for
                // the same page.
                _monitor.Changed -= OnMonitorChanged;
                _monitor.Changed += OnMonitorChanged;
                _tick.Start();
                // Draws from the monitor's present state at once, before the server refresh
                // completes.
                RenderState();
                await ReloadAsync();
            };
            Unloaded += (_, _) =>
            {
                // After unloading, the monitor no longer calls into the page and the timer stops
                // redrawing it; both resume on the next Loaded.
                _monitor.Changed -= OnMonitorChanged;
                _tick.Stop();
            };
        }

        /// <summary>
        /// Redraws the card right away, then refetches history from the server.
        /// </summary>
        private async void OnMonitorChanged()
        {
            RenderState();
            await LoadHistoryAsync();
        }

        /// <summary>
        /// There is no RenderState call here; the refreshed monitor state reaches the card on the
        /// next timer tick or Changed event.
        /// </summary>
        private async Task ReloadAsync()
        {
            await _monitor.RefreshAsync();
            await LoadHistoryAsync();
        }

        /// <summary>
        /// History comes from GetTarifficationPauseStateService rather than from the monitor and
        /// asks for HistoryCount entries; each entry becomes a HistoryRow for display.
        /// </summary>
        private async Task LoadHistoryAsync()
        {
            var resp = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<GetTarifficationPauseStateService>()
                .CallApiHubAsync<UxTarifficationPauseResponse, UxTarifficationPauseRequest>(new UxTarifficationPauseRequest { HistoryCount = HistoryCount })
                .ConfigureAwait(true);
            if (resp == null) return; // server is unreachable - keep whatever state is shown

            // Replaces the whole item source, keeping the server's order because sorting is
            // disabled.
            _grid.ItemsSource = resp.History
                .Select(h => new HistoryRow(h))
                .ToList();
        }

        /// <summary>
        /// A null CurrentPause means tariffication is running; otherwise the paused panel shows
        /// start time, elapsed duration and audit details. The button follows _busy on every
        /// redraw.
        /// </summary>
        private void RenderState()
        {
            var state = _monitor.CurrentPause;
            _actionButton.IsEnabled = !_busy;

            if (state == null)
            {
                // Tariffication is active - green panel, the operator may pause
                _stateCard.Background = new SolidColorBrush(Color.FromRgb(0x2E, 0x7D, 0x32));
                _stateTitle.Text = TpMessages.Get("TarifficationPause_Active", "Tariffication is active");
                _stateDetails.Text = TpMessages.Get("TarifficationPause_ActiveHint",
                    "Visitors can enter, time-based tariffs are counting.");
                _actionButton.Content = TpMessages.Get("TarifficationPause_PauseButton", "Pause tariffication");
                _actionButton.Appearance = ControlAppearance.Secondary;
            }
            else
            {
                // Tariffication is paused - red panel, the operator may release
                _stateCard.Background = new SolidColorBrush(Color.FromRgb(0xC6, 0x28, 0x28));
                // For a pause started at 14:05 that has run 1 h 2 min 3 s, the fallback text reads
                // "Paused since 14:05 (1:02:03)".
                _stateTitle.Text = TpMessages.Format("TarifficationPause_PausedSince",
                    "Paused since {0} ({1})",
                    state.StartedAt.ToString("HH:mm"), TpMessages.FormatDuration(state.Duration));
                // Four detail lines are joined with newlines, and each key falls back to its
                // English template.
                _stateDetails.Text = string.Join(Environment.NewLine,
                    TpMessages.Format("TarifficationPause_StartedBy", "Started by user #{0}", state.StartedByUserId),
                    TpMessages.Format("TarifficationPause_ReasonLine", "Reason: {0}", state.Reason),
                    TpMessages.Format("TarifficationPause_LedOutLine", "Visitors led out: {0}", state.LedOutCount),
                    TpMessages.Format("TarifficationPause_HeldRentsLine", "Rents held with guests: {0}", state.HeldRentCount));
                _actionButton.Content = TpMessages.Get("TarifficationPause_ReleaseButton", "Release tariffication");
                _actionButton.Appearance = ControlAppearance.Primary;
            }
        }

        /// <summary>
        /// The check and set of _busy both run before the first await, so a second click during the
        /// dialogs or the server call is ignored. The finally block clears the flag and redraws
        /// even when the user cancels or a call throws.
        /// </summary>
        private async Task OnActionAsync()
        {
            if (_busy) return;
            _busy = true;
            RenderState();
            try
            {
                // The direction is chosen from the monitor's state at the moment of the click.
                if (_monitor.IsPaused)
                    await ReleaseAsync();
                else
                    await PauseAsync();
            }
            finally
            {
                _busy = false;
                RenderState();
            }
        }

        private async Task PauseAsync()
        {
            var reason = await AskReasonAsync();
            // A cancelled reason dialog returns null and stops the pause before any confirmation.
            if (reason == null) return;

            var confirmed = await AlertsManager.ShowMessageBox(
                TpMessages.Get("TarifficationPause_ConfirmTitle", "Pause tariffication?"),
                TpMessages.Get("TarifficationPause_ConfirmText",
                    "Entry will be blocked at all gates and visitors with time-based tariffs will be led out. " +
                    "Rents stay with guests. Continue?")).ConfigureAwait(true);
            // Only MessageBoxResult.Secondary counts as confirmation; any other result ends
            // without calling the server.
            if (confirmed != MessageBoxResult.Secondary) return;

            // Sends the trimmed reason from the dialog.
            var resp = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<PauseTarifficationService>()
                .CallApiHubAsync<UxTarifficationPauseResponse, UxTarifficationPauseRequest>(new UxTarifficationPauseRequest { Reason = reason })
                .ConfigureAwait(true);
            await AfterChangeAsync(resp);
        }

        /// <summary>
        /// Releasing needs no reason, only confirmation, and sends an empty request.
        /// </summary>
        private async Task ReleaseAsync()
        {
            var confirmed = await AlertsManager.ShowMessageBox(
                TpMessages.Get("TarifficationPause_ReleaseTitle", "Release tariffication?"),
                TpMessages.Get("TarifficationPause_ReleaseText",
                    "Entry will be opened and time-based tariffs will count again. Continue?")).ConfigureAwait(true);
            if (confirmed != MessageBoxResult.Secondary) return;

            var resp = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<ReleaseTarifficationService>()
                .CallApiHubAsync<UxTarifficationPauseResponse, UxTarifficationPauseRequest>(new UxTarifficationPauseRequest())
                .ConfigureAwait(true);
            await AfterChangeAsync(resp);
        }

        /// <summary>
        /// A response with an empty Errors collection is applied directly through its CurrentPause.
        /// A null response, null Errors or any error falls back to reading state from the server
        /// through the monitor. History reloads in every case.
        /// </summary>
        private async Task AfterChangeAsync(UxTarifficationPauseResponse resp)
        {
            if (resp is { Errors.Count: 0 })
                _monitor.Apply(resp.CurrentPause);
            else
                await _monitor.RefreshAsync();

            await LoadHistoryAsync();
        }

        /// <summary>
        /// Returns the trimmed reason when the primary button is pressed, or null when the dialog
        /// is cancelled or closed.
        /// </summary>
        private static async Task<string> AskReasonAsync()
        {
            var reasonBox = new TextBox
            {
                MinWidth = 380,
                MinHeight = 70,
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                MaxLength = 500
            };

            var content = new StackPanel();
            content.Children.Add(new TextBlock
            {
                Text = TpMessages.Get("TarifficationPause_ReasonPrompt", "Reason (required), e.g. air-raid alert in the city:"),
                Margin = new Thickness(0, 0, 0, 8),
                TextWrapping = TextWrapping.Wrap
            });
            content.Children.Add(reasonBox);

            var dialog = new Wpf.Ui.Controls.MessageBox
            {
                Title = TpMessages.Get("TarifficationPause_PauseDialogTitle", "Pause tariffication"),
                Content = content,
                PrimaryButtonText = TpMessages.Get("TarifficationPause_PauseButton", "Pause tariffication"),
                CloseButtonText = MessagesRepository.Instance.Get("CommonCancelButton"),
                IsPrimaryButtonEnabled = false
            };

            // The primary button starts disabled and is re-evaluated on every edit, so text such
            // as "   " keeps it disabled.
            reasonBox.TextChanged += (_, _) => dialog.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(reasonBox.Text);

            var result = await dialog.ShowDialogAsync();
            // Trimming turns "  alert \n" into "alert", so surrounding whitespace and newlines are
            // never sent.
            return result == MessageBoxResult.Primary ? reasonBox.Text.Trim() : null;
        }

        /// <summary>
        /// Flat display row whose property names are the grid columns' MappingName values, so
        /// renaming a property changes the column binding through nameof.
        /// </summary>
        private sealed class HistoryRow
        {
            public HistoryRow(UxTarifficationPause p)
            {
                Started = p.StartedAt.ToString("dd.MM.yyyy HH:mm");
                // A pause with no EndedAt shows "in progress" or its localized text.
                Ended = p.EndedAt?.ToString("dd.MM.yyyy HH:mm") ?? TpMessages.Get("TarifficationPause_Open", "in progress");
                Duration = TpMessages.FormatDuration(p.Duration);
                Reason = p.Reason;
                LedOut = p.LedOutCount;
                HeldRents = p.HeldRentCount;
            }

            public string Started { get; }
            public string Ended { get; }
            public string Duration { get; }
            public string Reason { get; }
            public int LedOut { get; }
            public int HeldRents { get; }
        }

        /// <summary>
        /// Navigation members do nothing, and the page always allows leaving.
        /// </summary>
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
        public void InitNavigation() { }
        public void NavigatedBack() { }
        public bool NavigatingAway(string destinationRoute) => true;
    }

    internal static class TpMessages
    {
        public static string Get(string key, string fallback)
        {
            var value = MessagesRepository.Instance.Get(key);
            // The repository value is used unless it is blank or equals the key itself. For
            // example, if "TarifficationPause_History" comes back unchanged, the result is "Pauses
            // history".
            return !string.IsNullOrWhiteSpace(value) && value != key ? value : fallback;
        }

        /// <summary>
        /// The template comes from Get, so localized and fallback texts take the same arguments in
        /// {0}, {1} order.
        /// </summary>
        public static string Format(string key, string fallback, params object[] args) => string.Format(Get(key, fallback), args);

        public static string FormatDuration(TimeSpan span)
        {
            // A negative span is clamped to zero and shows as "0:00".
            if (span < TimeSpan.Zero) span = TimeSpan.Zero;
            // At one hour or more, total hours lead and are not capped at 24: 1 h 2 min 3 s gives
            // "1:02:03" and 25 h gives "25:00:00". Below one hour, minutes are unpadded, so 4 min
            // 5 s gives "4:05".
            return span.TotalHours >= 1
                ? $"{(int)span.TotalHours}:{span.Minutes:00}:{span.Seconds:00}"
                : $"{span.Minutes}:{span.Seconds:00}";
        }
    }
}
