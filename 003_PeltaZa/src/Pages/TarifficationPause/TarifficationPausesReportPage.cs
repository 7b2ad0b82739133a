/*
 * Shows a per-day pause report for a date range chosen in two pickers. ShowAsync sends the range
 * to GetTarifficationPausesReportService, turns each returned day into a DayRow of display values
 * for the grid, and writes the period totals beside the button. It runs when the page is loaded
 * and each time the button is clicked. The page has no navigation state, so its navigation members
 * do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using PeltaZa.BL.Grpc.Admission.TarifficationPause;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using Grid = System.Windows.Controls.Grid;
using TextBlock = System.Windows.Controls.TextBlock;

namespace PeltaZa.Pages.TarifficationPause
{
    /// <summary>
    ///     Tariffication pauses report: for the chosen period GetTarifficationPausesReportService returns
    ///     one row a day (pauses, paused time, visitors led out, rents held) and the totals.
    /// </summary>
    internal sealed class TarifficationPausesReportPage : Page, INavigationPage
    {
        /// <summary>
        /// Start of the range; it opens at 30 days before today.
        /// </summary>
        private readonly DatePicker _from;
        /// <summary>
        /// End of the range; it opens at today, so the first report covers the last 30 days plus
        /// today.
        /// </summary>
        private readonly DatePicker _to;
        private readonly Wpf.Ui.Controls.Button _showButton;
        /// <summary>
        /// Holds the totals line, filled by ShowAsync.
        /// </summary>
        private readonly TextBlock _total;
        private readonly SfDataGrid _grid;

        public TarifficationPausesReportPage()
        {
            _from = new DatePicker { Margin = new Thickness(0, 0, 10, 0), Width = 150, SelectedDate = DateTime.Today.AddDays(-30) };
            _to = new DatePicker { Margin = new Thickness(0, 0, 10, 0), Width = 150, SelectedDate = DateTime.Today };
            _showButton = new Wpf.Ui.Controls.Button
            {
                Margin = new Thickness(0, 0, 10, 0),
                Height = 32,
                Content = TpMessages.Get("TarifficationPausesReport_Show", "Show")
            };
            // Each click fetches again with the dates the pickers now hold.
            _showButton.Click += async (_, _) => await ShowAsync();
            _total = new TextBlock { VerticalAlignment = VerticalAlignment.Center, FontWeight = FontWeights.SemiBold };

            _grid = new SfDataGrid
            {
                AutoGenerateColumns = false,
                AllowEditing = false,
                AllowSorting = false,
                Margin = new Thickness(10)
            };
            // Mapping names come from DayRow properties through nameof, so renaming a property
            // keeps its column bound.
            _grid.Columns.Add(Column(nameof(DayRow.Date), "TarifficationPausesReport_ColDate", "Date"));
            _grid.Columns.Add(Column(nameof(DayRow.Pauses), "TarifficationPausesReport_ColPauses", "Pauses"));
            _grid.Columns.Add(Column(nameof(DayRow.PausedTime), "TarifficationPausesReport_ColPausedTime", "Paused time"));
            _grid.Columns.Add(Column(nameof(DayRow.LedOut), "TarifficationPause_ColLedOut", "Led out"));
            _grid.Columns.Add(Column(nameof(DayRow.HeldRents), "TarifficationPause_ColHeldRents", "Held rents"));

            var toolBar = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(10, 10, 10, 0) };
            toolBar.Children.Add(Label("TarifficationPausesReport_From", "From"));
            toolBar.Children.Add(_from);
            toolBar.Children.Add(Label("TarifficationPausesReport_To", "to"));
            toolBar.Children.Add(_to);
            toolBar.Children.Add(_showButton);
            toolBar.Children.Add(_total);

            var root = new Grid();
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.Children.Add(toolBar);
            // The toolbar stays in the auto-sized row 0 and the grid fills the star row 1 below
            // it.
            root.Children.Add(_grid);
            Grid.SetRow(_grid, 1);

            Content = root;
            // Loaded can fire again when the page is put back into the visual tree, and each time
            // the report is fetched anew.
            Loaded += async (_, _) => await ShowAsync();
        }

        /// <summary>
        /// Each toolbar caption is looked up by key, with the fallback text passed alongside.
        /// </summary>
        private static TextBlock Label(string key, string fallback)
            => new()
            {
                Text = TpMessages.Get(key, fallback),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 6, 0)
            };

        /// <summary>
        /// Builds a text column bound by property name, with a header looked up by key and a
        /// fallback.
        /// </summary>
        private static GridTextColumn Column(string mappingName, string key, string fallback)
            => new() { MappingName = mappingName, HeaderText = TpMessages.Get(key, fallback) };

        private async Task ShowAsync()
        {
            // Only the date part of each picker is sent. A cleared picker counts as today.
            var resp = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<GetTarifficationPausesReportService>()
                .CallApiHubAsync<UxTarifficationPauseResponse, UxTarifficationPauseRequest>(new UxTarifficationPauseRequest
                {
                    FromDate = DateOnly.FromDateTime(_from.SelectedDate ?? DateTime.Today),
                    ToDate = DateOnly.FromDateTime(_to.SelectedDate ?? DateTime.Today)
                })
                .ConfigureAwait(true);
            if (resp == null) return; // server is unreachable - keep whatever is shown

            // Replacing ItemsSource with a new list refreshes the whole grid at once.
            _grid.ItemsSource = resp.ReportRows.Select(r => new DayRow(r)).ToList();
            // The totals come from the response, not from summing the rows. For example, 3 pauses
            // and 5400 seconds pass 3 and a 1 h 30 min TimeSpan to the format.
            _total.Text = TpMessages.Format("TarifficationPausesReport_Total", "Total: {0} pauses, {1}",
                resp.TotalPausesCount, TpMessages.FormatDuration(TimeSpan.FromSeconds(resp.TotalPausedSeconds)));
        }

        private sealed class DayRow
        {
            public DayRow(UxTarifficationPauseDay d)
            {
                // Formatted as two-digit day, two-digit month and four-digit year joined by
                // literal dots, whatever the culture.
                Date = d.Date.ToString("dd.MM.yyyy");
                Pauses = d.PausesCount;
                // The duration is pre-formatted to text here, so the grid shows it as given.
                PausedTime = TpMessages.FormatDuration(d.PausedTime);
                LedOut = d.LedOutCount;
                HeldRents = d.HeldRentCount;
            }

            public string Date { get; }
            public int Pauses { get; }
            public string PausedTime { get; }
            public int LedOut { get; }
            public int HeldRents { get; }
        }

        /// <summary>
        /// Set by the navigation code and not read here.
        /// </summary>
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
        /// <summary>
        /// The report needs no setup on navigation; its first load comes from the Loaded event.
        /// </summary>
        public void InitNavigation() { }
        public void NavigatedBack() { }
        /// <summary>
        /// Leaving the page is never refused.
        /// </summary>
        public bool NavigatingAway(string destinationRoute) => true;
    }
}
