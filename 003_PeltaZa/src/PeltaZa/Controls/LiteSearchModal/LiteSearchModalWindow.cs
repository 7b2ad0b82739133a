/*
 * Modal picker window that builds its own three-row layout in code: a title bar, a search grid for
 * items of type T, and an Ok/Cancel row. When the window loads, and whenever the grid reports a
 * new search pattern or page, a search request is built and sent through the SearchRequestsSender
 * from the service provider. The request comes from the caller's CustomUxLightSearchRequest if
 * set, otherwise from a default field filter, and the result is pushed back into the grid. Grid
 * selection events feed SelectedItem and SelectedItemsArray, which the caller reads after the
 * dialog closes; Cancel and the extended title bar close reset SelectedItem to default.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;

using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.Converters;

namespace PeltaZa.Controls.LiteSearchModal
{
	internal class LiteSearchModalWindow<T> : FluentWindow, INotifyPropertyChanged
	{
        private readonly Grid _mainGrid;
		private SearchGridControl<T>? _searchGridControl;
		/// <summary>
		/// Search type and field come from the constructor and are used only by the default
		/// request, where the field is both the StartsWith filter and the ascending sort key.
		/// </summary>
		private EnumSearchType _enumUxSearchType;
		private EnumField _enumField;
		/// <summary>
		/// When true, default requests go out with IsLiteSearch false.
		/// </summary>
		private bool _isCustomDefaultSearch;

        /// <summary>
        /// Last item of type T selected or double-clicked in the grid; callers read it after
        /// closing, and it is default(T) after Cancel or the extended title bar close.
        /// </summary>
        public T? SelectedItem { get; private set; }
        /// <summary>
        /// Rebuilt from the grid's multi-selection each time it changes; stays null until the grid
        /// first reports a selection set.
        /// </summary>
        public ObservableCollection<T>? SelectedItemsArray { get; private set; }

        public event PropertyChangedEventHandler? PropertyChanged;

        public LiteSearchModalWindow(EnumSearchType enumUxLiteSearchType,
			EnumField enumField, bool isMultiple = false, bool isCustomDefaultSearch = false)
		{
			_enumUxSearchType = enumUxLiteSearchType;
			_enumField = enumField;

			_mainGrid = new Grid();
			Width = 400;
			Height = 500;
			ResizeMode = ResizeMode.NoResize;
			WindowStyle = WindowStyle.SingleBorderWindow;
			_isCustomDefaultSearch = isCustomDefaultSearch;

            SetRowsAndColumns();
            CreateTitleBar();

            CreateMainSearchGridControl();
			CreateButtonsRow();
			
			// The grid exists here because CreateMainSearchGridControl ran above; Extended lets
			// the user pick several rows, which surface through SelectedItemsArray.
			if (isMultiple)
			{
                _searchGridControl!.SetSelectionMode(Syncfusion.UI.Xaml.Grid.GridSelectionMode.Extended);
            }
			else
			{
                _searchGridControl!.SetSelectionMode(Syncfusion.UI.Xaml.Grid.GridSelectionMode.Single);
            }

			Content = _mainGrid;

			_enumField = enumField;
            // The first search is deferred to Loaded, so a CustomUxLightSearchRequest assigned by
            // the caller after construction is still used for the initial page.
            Loaded += (s, a) => BuildAndSendRequest(_searchGridControl!.GetCurrentSearchPattern());
        }

		private void CreateButtonsRow()
		{
			StackPanel buttonsRow = new StackPanel();
			buttonsRow.Orientation = Orientation.Horizontal;
			buttonsRow.FlowDirection = FlowDirection.RightToLeft;
			buttonsRow.VerticalAlignment = VerticalAlignment.Top;

			// The Ok button binding below resolves SelectedItem against this window, so its
			// enabled state follows the PropertyChanged events raised for SelectedItem.
			DataContext = this;
			var bttOk = new Wpf.Ui.Controls.Button();
			bttOk.SetBinding(IsEnabledProperty,
				new System.Windows.Data.Binding("SelectedItem") 
					{ Converter = new NullToBoolConverter() });
            bttOk.Content = "Ok";
            bttOk.Click += BtnOk_Click;
            bttOk.Margin = new Thickness(15, 0, 10, 0);
			buttonsRow.Children.Add(bttOk);

            var bttCancel = new Wpf.Ui.Controls.Button();
            bttCancel.Content = "Cancel";
            bttCancel.Click += BtnCancel_Click;
            buttonsRow.Children.Add(bttCancel);

            _mainGrid.Children.Add(buttonsRow);
            Grid.SetRow(buttonsRow, 2);
            Grid.SetColumn(buttonsRow, 0);
        }

        /// <summary>
        /// Ok leaves SelectedItem as the last selection, which is how the caller tells a confirmed
        /// pick from a cancel.
        /// </summary>
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Resetting and notifying keeps the Ok button binding in step with the cleared
            // selection.
            SelectedItem = default(T);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            Close();
        }

        private void CreateMainSearchGridControl()
		{
            _searchGridControl = new SearchGridControl<T>(false, PeltaZa.BL.Attributes.EnumPages.LiteSearch);
            _searchGridControl.SearchGridControlPatternInfoChanged +=
				SearchGridControl_SearchGridControlPatternInfoChanged;
			_searchGridControl.SelectedItemDoubleClicked += _searchGridControl_SelectedItemDoubleClicked;
			_searchGridControl.VerticalAlignment = VerticalAlignment.Stretch;
			_searchGridControl.HorizontalAlignment = HorizontalAlignment.Stretch;
			_searchGridControl.SelectedItemChanged += _searchGridControl_SelectedItemChanged;
			_searchGridControl.SelectedItemsArrayChanged += _searchGridControl_SelectedItemsArrayChanged;
			
			_mainGrid.Children.Add(_searchGridControl);
			Grid.SetRow(_searchGridControl, 1);
			Grid.SetColumn(_searchGridControl, 0);
		}

        private void _searchGridControl_SelectedItemsArrayChanged(object? sender, System.Collections.ObjectModel.ObservableCollection<object> e)
        {
            // Items that are not T, including nulls, are dropped; for example, a selection of two
            // T rows and one null yields a collection of two.
            this.SelectedItemsArray = new System.Collections.ObjectModel.ObservableCollection<T>
                (e.Where(item => item is T).Select(item => (T)item));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItemsArray)));
        }

        private void _searchGridControl_SelectedItemDoubleClicked(object? sender, object? e)
        {
			// Double-click confirms a row directly: it sets SelectedItem and closes as Ok would,
			// without raising PropertyChanged. A non-T payload is ignored and the window stays
			// open.
			if(e is T)
			{
				this.SelectedItem = (T)e;
                this.Close();
            }
        }

        private void _searchGridControl_SelectedItemChanged(object? sender, object? e)
        {
			// A non-T or null payload leaves the previous SelectedItem in place rather than
			// clearing it.
			if(e is T)
			{
				this.SelectedItem = (T)e;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
			}
        }

        private void SearchGridControl_SearchGridControlPatternInfoChanged(object? sender,
				SearchGridControlPatternInfo e)
		{
            BuildAndSendRequest(e);
        }

		/// <summary>
		/// A custom factory fully replaces the default request, including its IsLiteSearch value;
		/// only the default path has IsLiteSearch overwritten.
		/// </summary>
		private void BuildAndSendRequest(SearchGridControlPatternInfo e)
		{
			UxSearchRequest t = null;
            if (CustomUxLightSearchRequest == null)
			{
				t = BasicUxLightSearchRequest(e);
                // Overrides the true set in BasicUxLightSearchRequest: with isCustomDefaultSearch
                // true, the request goes out with IsLiteSearch false.
                t.IsLiteSearch = !_isCustomDefaultSearch;
            }
			else
			{
				t = CustomUxLightSearchRequest(e);
			}

			SendCreatedRequest(t);
        }

		/// <summary>
		/// Runs fire-and-forget, since callers do not wait on it. Awaiting with
		/// continueOnCapturedContext true resumes on the UI thread, where updating the grid control
		/// is allowed.
		/// </summary>
		private async void SendCreatedRequest(UxSearchRequest uxSearchRequest)
		{
            SearchRequestsSender searchRequestSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();
            UxSearchResult<T> uxSearchResult = await searchRequestSender.SendSearchRequest<T>(uxSearchRequest)
                        .ConfigureAwait(continueOnCapturedContext: true);
            this._searchGridControl!.Update(uxSearchResult);
        }

		/// <summary>
		/// Builds one StartsWith filter on _enumField with the grid's pattern, takes the grid's
		/// page index and size, and sorts ascending by the same field. For pattern "ab", page 2 and
		/// size 20, it asks for page 2 of 20 items whose field starts with "ab", ordered by that
		/// field.
		/// </summary>
		private UxSearchRequest BasicUxLightSearchRequest(SearchGridControlPatternInfo e)
		{
			UxSearchRequest result = new UxSearchRequest()
			{
				IsLiteSearch = true,
				Type = _enumUxSearchType,
                SearchCriteria = new UxSearchCriteria()
                {
                    Filter = new UxFilterGroup()
                    {
                        Filters = new List<UxFilter>(1)
                        {
                        new UxFieldFilter
                        {
                            Field = _enumField,
                            Operator = EnumOperator.StartsWith,
                            Values = new string[] { e.SearchPattern }
                        }
                        }
                    },
                    Page = new UxPageRequest()
                    {
                        Page = e.PageIndex,
                        PageSize = e.PageSize
                    },
                    FieldSortOrder = new List<UxFieldSortOrder>(1)
					{
						new UxFieldSortOrder()
						{
							Field = _enumField,
							SortDirection = EnumSortDirection.Asc
						}
					}
                }
			};
			return result;
		}

        /// <summary>
        /// When set, replaces the default request builder for every search, including the initial
        /// one on Loaded.
        /// </summary>
        public Func<SearchGridControlPatternInfo, UxSearchRequest>? 
							CustomUxLightSearchRequest { get; set; }

        private void CreateTitleBar()
        {
			var titleBar = new ExtendedTitleBar();
			titleBar.CloseClicked += ExtendedTitleBar_CloseClicked;
			var titleBar1 = new Wpf.Ui.Controls.TitleBar();
            titleBar1.ShowMaximize = false;
            titleBar1.ShowMinimize = false;
            titleBar1.CloseClicked += TitleBar_CloseClicked;

            _mainGrid.Children.Add(titleBar);
            Grid.SetColumn(titleBar1, 0);
            Grid.SetRow(titleBar1, 0);
        }

        private void ExtendedTitleBar_CloseClicked(object sender, RoutedEventArgs e)
        {
            // Clears the selection so the caller sees no pick, but does not raise PropertyChanged.
            SelectedItem = default(T);
            Close();
        }

        private void TitleBar_CloseClicked(TitleBar sender, RoutedEventArgs args)
        {
			SelectedItem = default(T);
        }

        /// <summary>
        /// Row 0 (45 px) holds the title bar, row 1 takes all remaining height for the search grid,
        /// and row 2 (40 px) holds the buttons. Star weights only matter relative to each other,
        /// and each axis has a single star entry, so 5 and 4 simply mean fill.
        /// </summary>
        private void SetRowsAndColumns()
        {
            RowDefinition row0 = new RowDefinition();
			row0.Height = new GridLength(45, GridUnitType.Pixel);
            RowDefinition row1 = new RowDefinition();
			row1.Height = new GridLength(5, GridUnitType.Star);
            RowDefinition row2 = new RowDefinition();
			row2.Height = new GridLength(40, GridUnitType.Pixel);
			
            _mainGrid.RowDefinitions.Add(row0);
            _mainGrid.RowDefinitions.Add(row1);
            _mainGrid.RowDefinitions.Add(row2);

            ColumnDefinition column0 = new ColumnDefinition();
            column0.Width = new GridLength(4, GridUnitType.Star);

            _mainGrid.ColumnDefinitions.Add(column0);
        }
    }
}
