/*
 * Shows a paged list of phone numbers filtered by the date they were added, and saves a CSV export
 * for the chosen dates. The Show button and the page's Loaded event copy the two pickers into
 * _shownFrom and _shownTo and start a grid search at page 1. The grid then calls SearchAsync for
 * that page and every later page, so paging keeps the dates of the last Show even if the pickers
 * change. Download asks for a file path, requests the export, writes the bytes and reports the
 * outcome through UxWarningsManagerConnector.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Reports;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Reports;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.TarifficationPause;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using Syncfusion.UI.Xaml.Grid;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.PhoneNumbers
{
	/// <summary>
	/// The registry of every phone number ever registered: PhoneNumbersReportService returns a
	/// criteria-driven page, and PhoneNumbersExportService the CSV of the same selection.
	/// </summary>
	internal sealed class PhoneNumbersPage : Page, INavigationPage
	{
		private readonly DatePicker _from;
		private readonly DatePicker _to;
		private readonly Wpf.Ui.Controls.Button _showButton;
		private readonly Wpf.Ui.Controls.Button _downloadButton;
		private readonly TextBlock _total;
		private readonly SearchGridControl<Row> _grid;

		/// <summary>
		/// Snapshot of the range used by the last Show. SearchAsync reads these and not the
		/// pickers, so page changes stay on the same range. A null is passed into the request as it
		/// is.
		/// </summary>
		private DateTime? _shownFrom;
		private DateTime? _shownTo;

		public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
		public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

		public PhoneNumbersPage()
		{
			_from = new DatePicker() { Margin = new Thickness(0, 0, 10, 0), Width = 150 };
			_to = new DatePicker() { Margin = new Thickness(0, 0, 10, 0), Width = 150 };

			_showButton = new Wpf.Ui.Controls.Button() { Margin = new Thickness(0, 0, 10, 0), Height = 32 };
			_downloadButton = new Wpf.Ui.Controls.Button() { Margin = new Thickness(0, 0, 10, 0), Height = 32 };
			_total = new TextBlock { VerticalAlignment = VerticalAlignment.Center, FontWeight = FontWeights.SemiBold };

			_grid = new SearchGridControl<Row>(true);
			// The grid's own search box is hidden because the filter comes from the date pickers,
			// and SearchFunction routes every page request to SearchAsync.
			_grid.HideSearchBox();
			_grid.SearchFunction = SearchAsync;
			_grid.SetSfDataGridColumns(
			[
				Column(nameof(Row.PhoneNumber), "PhoneNumbers_ColPhone", "Phone number"),
				Column(nameof(Row.LastName), "PhoneNumbers_ColLastName", "Last name"),
				Column(nameof(Row.FirstName), "PhoneNumbers_ColFirstName", "First name"),
				Column(nameof(Row.LastVisit), "PhoneNumbers_ColLastVisit", "Last visit"),
				Column(nameof(Row.Added), "PhoneNumbers_ColAdded", "Added")
			]);

			_showButton.Content = TpMessages.Get("PhoneNumbers_Show", "Show");
			_downloadButton.Content = TpMessages.Get("PhoneNumbers_DownloadCsv", "Download CSV");
			_showButton.Click += async (_, _) => await ShowAsync();
			_downloadButton.Click += async (_, _) => await DownloadAsync();

			var periodHint = TpMessages.Get("PhoneNumbers_PeriodHint", "Date the number was added. Leave empty to include all.");
			_from.ToolTip = periodHint;
			_to.ToolTip = periodHint;

			var toolBar = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(10, 10, 10, 0) };
			toolBar.Children.Add(Label("PhoneNumbers_From", "Added from"));
			toolBar.Children.Add(_from);
			toolBar.Children.Add(Label("PhoneNumbers_To", "to"));
			toolBar.Children.Add(_to);
			toolBar.Children.Add(_showButton);
			toolBar.Children.Add(_downloadButton);
			toolBar.Children.Add(_total);

			var panel = new Grid();
			panel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			panel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			panel.Children.Add(toolBar);
			panel.Children.Add(_grid);
			Grid.SetRow(_grid, 1);

			Content = panel;
			// The first list loads when the page is shown, with both pickers still empty.
			Loaded += async (_, _) => await ShowAsync();
		}

		private static TextBlock Label(string key, string fallback)
			=> new()
			{
				Text = TpMessages.Get(key, fallback),
				VerticalAlignment = VerticalAlignment.Center,
				Margin = new Thickness(0, 0, 6, 0)
			};

		private static GridTextColumn Column(string mappingName, string key, string fallback)
			=> new() { MappingName = mappingName, HeaderText = TpMessages.Get(key, fallback) };

		public void InitNavigation()
		{
		}

		public void NavigatedBack()
		{
		}

		/// <summary>
		/// Leaving the page is never blocked.
		/// </summary>
		public bool NavigatingAway(string destinationRoute)
		{
			return true;
		}

		private async Task ShowAsync()
		{
			_shownFrom = _from.SelectedDate;
			_shownTo = _to.SelectedDate;

			// The pattern text is empty because the request has no text filter, and page 1
			// restarts paging on the new range.
			await _grid.SearchAuto(new SearchGridControlPatternInfo(string.Empty, _grid.SelectedPageSize, 1));
		}

		private async Task<object> SearchAsync(SearchGridControlPatternInfo pattern)
		{
			UxPhoneNumbersResponse response = await ServiceProviderSingleton.Instance.ServiceProvider
				.GetRequiredService<PhoneNumbersReportService>()
				.CallApiHubAsync<UxPhoneNumbersResponse, UxPhoneNumbersRequest>(new UxPhoneNumbersRequest
				{
					FromDate = _shownFrom,
					ToDate = _shownTo,
					Page = pattern.PageIndex,
					PageSize = pattern.PageSize
				})
				.ConfigureAwait(true);

			// A null reply or a null list gives no rows and a total of 0.
			List<Row> rows = response?.PhoneNumbers?.Select(entry => new Row(entry)).ToList() ?? [];
			var total = response?.PageResponse?.TotalCount ?? 0;
			// The total is shown only for a reply without errors; otherwise the label is cleared.
			_total.Text = response is not null && response.Errors.Count <= 0
				? TpMessages.Format("PhoneNumbers_Total", "Total: {0}", total)
				: string.Empty;

			// AllItemsCount is the server's total across all pages, not the count of rows in this
			// reply.
			return new UxSearchResult<Row>
			{
				Items = rows,
				Page = pattern.PageIndex,
				PageSize = pattern.PageSize,
				AllItemsCount = total
			};
		}

		private async Task DownloadAsync()
		{
			var dialog = new SaveFileDialog
			{
				Filter = "CSV (*.csv)|*.csv",
				FileName = $"phone-numbers_{DateTime.Now:yyyyMMdd_HHmm}.csv"
			};

			// A cancelled or closed dialog returns null, which counts as false, so nothing is
			// requested.
			if (!dialog.ShowDialog().GetValueOrDefault())
			{
				return;
			}

			// The button stays disabled through the request and the file write. The finally block
			// enables it again on every exit, including the early returns.
			_downloadButton.IsEnabled = false;
			try
			{
				// The export reads the pickers directly rather than the snapshot the grid shows,
				// and it sets no page fields.
				UxPhoneNumbersExportResponse response = await ServiceProviderSingleton.Instance.ServiceProvider
					.GetRequiredService<PhoneNumbersExportService>()
					.CallApiHubAsync<UxPhoneNumbersExportResponse, UxPhoneNumbersRequest>(new UxPhoneNumbersRequest
					{
						FromDate = _from.SelectedDate,
						ToDate = _to.SelectedDate
					})
					.ConfigureAwait(true);

				// A reply with errors ends the download without writing a file or adding a message
				// here.
				if (response?.Errors is { Count: > 0 })
				{
					return;
				}

				// A missing reply or empty content is reported as a failed download instead of
				// writing an empty file.
				if (response is null || response.Content.Length == 0)
				{
					ShowError(TpMessages.Get("PhoneNumbers_DownloadFailed", "The file could not be downloaded."));
					return;
				}

				await File.WriteAllBytesAsync(dialog.FileName, response.Content).ConfigureAwait(true);
				UxWarningsManagerConnector.AddCompleted(
					TpMessages.Get("PhoneNumbers_Downloaded", "CSV saved"),
					TpMessages.Format("PhoneNumbers_DownloadedText", "{0} phone numbers saved to {1}", response.RowCount, dialog.FileName));
			}
			catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
			{
				// Only file-system and permission errors are caught and shown; other exceptions
				// propagate out of the async click handler.
				ShowError(ex.Message);
			}
			finally
			{
				_downloadButton.IsEnabled = true;
			}
		}

		private static void ShowError(string message)
			=> UxWarningsManagerConnector.AddError(new UxResponseError
			{
				ErrorCode = string.Empty,
				ErrorName = string.Empty,
				ErrorMessage = message
			});

		internal sealed class Row
		{
			/// <summary>
			/// Both dates use this fixed pattern with the invariant culture, so the grid text does
			/// not depend on the user's regional settings. For example, a time of 9:05 shows as
			/// 09:05.
			/// </summary>
			private const string DateFormat = "dd.MM.yyyy HH:mm";

			public Row(UxPhoneNumberEntry entry)
			{
				PhoneNumber = entry.PhoneNumber;
				LastName = entry.LastName;
				FirstName = entry.FirstName;
				// A number with no recorded visit shows an empty cell.
				LastVisit = entry.LastVisit?.ToString(DateFormat, CultureInfo.InvariantCulture) ?? string.Empty;
				Added = entry.AddedTime.ToString(DateFormat, CultureInfo.InvariantCulture);
			}

			public string PhoneNumber { get; }
			public string LastName { get; }
			public string FirstName { get; }
			public string LastVisit { get; }
			public string Added { get; }
		}
	}
}
