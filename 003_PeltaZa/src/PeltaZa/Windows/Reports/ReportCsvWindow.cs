/*
 * Shows a date-range report as CSV in a spreadsheet viewer, in a window built entirely in code,
 * with two date pickers added to the viewer's menu. The caller supplies the request function
 * through SetSender. A load runs when the window loads, when refresh is clicked and when a date
 * changes. Each load builds a request from the picked range, then opens the returned CSV or clears
 * the viewer. _isLoading drops overlapping loads, and _isSwapping stops the pickers' own change
 * events from re-entering while the dates are swapped.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using PeltaZa.BL.DTO.Reports;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.Spreadsheet;

using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.XlsIO;

using Wpf.Ui.Controls;


namespace PeltaZa.Windows.Reports
{
	internal class ReportCsvWindow : FluentWindow
	{
		private readonly SpreadsheetExtended _viewer;
		private readonly DatePicker _fromPicker;
		private readonly DatePicker _toPicker;
		/// <summary>
		/// Null until SetSender runs, and TryLoadAsync does nothing while it is null.
		/// </summary>
		private Func<UxReportRequest, Task<UxReportResponse>> _sendRequestAsync;
		private bool _isLoading;
		private bool _isSwapping;
		private readonly Grid _root;

		public ReportCsvWindow()
		{
			Title = MessagesRepository.Instance.Get("Reports_Window_Title");
			Width = 1000;
			Height = 700;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			// Root: fixed custom title bar (30px) + content area
			_root = new Grid();
			// Row 0 is the fixed 30 px title bar, and row 1 takes all the remaining height for the
			// viewer.
			_root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
			_root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

			var titleBar = new ExtendedTitleBar();
			titleBar.CloseClicked += (_, _) => Close();
			_root.Children.Add(titleBar);
			Grid.SetRow(titleBar, 0);

			// Toolbar + grid
			_viewer = new SpreadsheetExtended();

			var tomorrow = DateTime.Today.AddDays(1);
			_fromPicker = new DatePicker
			{
				Margin = new Thickness(8, 5, 4, 5),
				SelectedDate = DateTime.Today.AddDays(-1),
				DisplayDateEnd = tomorrow,
				Width = 200
			};
			// Subscribed after the initializer has set the default dates, so construction triggers
			// no load.
			_fromPicker.SelectedDateChanged += (_, _) => OnDateChanged();
			_toPicker = new DatePicker
			{
				Margin = new Thickness(4, 5, 8, 5),
				SelectedDate = DateTime.Today,
				DisplayDateEnd = tomorrow,
				Width = 200
			};
			_toPicker.SelectedDateChanged += (_, _) => OnDateChanged();

			_viewer.AddMenuElement(_fromPicker);
			_viewer.AddMenuElement(_toPicker);

			_root.Children.Add(_viewer);
			Grid.SetRow(_viewer, 1);

			Content = _root;

			// First load. If SetSender has not been called yet, it returns at once.
			Loaded += async (_, _) => { await TryLoadAsync(); };
		}

		public void SetTitle(string title)
		{
			if (!string.IsNullOrWhiteSpace(title))
				Title = title;
		}

		public void SetSender(Func<UxReportRequest, Task<UxReportResponse>> sendAsync)
		{
			_sendRequestAsync = sendAsync;
			try
			{
				_viewer.RefreshButton.Visibility = Visibility.Visible;
				// Removing the handler before adding it keeps a single handler when SetSender is
				// called more than once. Any exception from the refresh button is swallowed after
				// the sender is already stored.
				_viewer.RefreshButton.Clicked -= RefreshButton_Clicked;
				_viewer.RefreshButton.Clicked += RefreshButton_Clicked;
			}
			catch { }
		}

		private void RefreshButton_Clicked(object sender, EventArgs e)
		{
			TryLoadAsync();
		}

		private async void OnDateChanged()
		{
			// Setting the pickers during a swap raises SelectedDateChanged again. This early
			// return keeps those nested calls from loading, so only the outer call does.
			if (_isSwapping) return;
			// Enforce DateStart <= DateEnd: if DateStart is later than DateEnd, swap the two dates
			var from = _fromPicker.SelectedDate ?? DateTime.Today.AddDays(-1);
			var to = _toPicker.SelectedDate ?? DateTime.Today;
			// For example, a range from the 10th to the 5th becomes a range from the 5th to the
			// 10th.
			if (from > to)
			{
				var tmp = _fromPicker.SelectedDate;
				_isSwapping = true;
				try
				{
					_fromPicker.SelectedDate = _toPicker.SelectedDate;
					_toPicker.SelectedDate = tmp;
				}
				finally
				{
					_isSwapping = false;
				}
				from = _fromPicker.SelectedDate ?? from;
				to = _toPicker.SelectedDate ?? to;
			}

			await TryLoadAsync();
		}

		private async Task TryLoadAsync()
		{
			if (_sendRequestAsync == null) return;
			// While a load is already running, a refresh click or date change does nothing instead
			// of queuing.
			if (_isLoading) return;

			_isLoading = true;
			try
			{
				var start = (_fromPicker.SelectedDate ?? DateTime.Today.AddDays(-1)).Date;
				var end = (_toPicker.SelectedDate ?? DateTime.Today).Date;

				// From DatePicker (00:00) we need to add 23:59:59
				DateTime endOfDay = end.AddDays(1).AddSeconds(-1);

				var request = new UxReportRequest
				{
					StartDate = start,
					EndDate = endOfDay
				};

				UxReportResponse resp = null;
				try
				{
					// Resumes on the UI thread, which the viewer calls below need. A failed
					// request is swallowed and leaves resp null, so the viewer is cleared.
					resp = await _sendRequestAsync(request).ConfigureAwait(true);
				}
				catch { }

				if (!string.IsNullOrWhiteSpace(resp?.Report))
				{
					// If OpenCsv reports failure, the viewer is cleared as well.
					if (!_viewer.OpenCsv(resp.Report))
						_viewer.Clear();
				}
				else
				{
					_viewer.Clear();
				}
			}
			finally
			{
				// Reset in finally so that later loads can still run even if opening the CSV
				// throws.
				_isLoading = false;
			}
		}
	}
}
