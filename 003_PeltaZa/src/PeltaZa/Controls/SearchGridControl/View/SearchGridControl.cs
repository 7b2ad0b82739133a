/*
 * A WPF user control that puts a search box and a page-size combo box above a Syncfusion data grid
 * and pager, and turns user input into search requests. The text box (after a debounce), the combo
 * box and the pager each raise SearchGridControlPatternInfoChanged with a
 * SearchGridControlPatternInfo holding the pattern, the page size and a 1-based page index. In
 * auto-search mode the control handles that event itself. It awaits the caller-supplied
 * SearchFunction, loads the result through Update, and then reselects the row whose GridId-marked
 * property matched the last selection. SearchFunction must be set before any of these events fire
 * in auto mode, and Dispose detaches the handlers the control attached.
 */
using PeltaZa.BL.DTO.Search;
using System.Collections.Generic;
using System.Windows.Controls;
using Wpf.Ui.Controls;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Controls.DataPager;
using System.Windows;
using System.Windows.Media;
using System.Threading;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Globalization;
using System.Collections;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using PeltaZa.Controls.ThemesControlsWatcher;
using PeltaZa.BL.Attributes;
using PeltaZa.Controls.Menu;
using PeltaZa.Handlers.Themes;
using TextBox = Wpf.Ui.Controls.TextBox;
using ComboBox = System.Windows.Controls.ComboBox;

namespace PeltaZa.Controls.SearchGridControl.View
{
    /// <summary>
    /// T is the row type; it is also set as the grid's SourceType, so columns can be built even
    /// while the item list is empty.
    /// </summary>
    internal class SearchGridControl<T> : UserControl, IDisposable
    {
        /// <summary>
        /// Only the constructor and Dispose read this. Changing it after construction does not
        /// attach or detach the auto-search handlers, but it does decide whether Dispose removes
        /// them.
        /// </summary>
        public bool IsAutoSearch = false;
        /// <summary>
        /// Starts as CountComboBoxItems[0] (10 with the default list), set in CreateMenu.
        /// </summary>
        public int SelectedPageSize { get; private set; }
        /// <summary>
        /// Kept 1-based, while the pager's PageIndex is 0-based; the control adds 1 when reading
        /// from the pager and subtracts 1 when writing to it.
        /// </summary>
        public int SelectedPageIndex { get; private set; } = 1;
        public string SearchPatternText { get; private set; } = string.Empty;
        public List<Object> SelectedItemsList { get; private set; } = new List<Object>();
        private Grid _grid;
        private MenuStack _menuStack;
        public SfDataGrid _sfDataGrid;
        private SfDataPager _sfDataPager;
        private WaiterBlockerPanelControl _waiterBlockerPanelControl;
        private TextBox _searchTextBox;
        private ComboBox _countComboBox;
        /// <summary>
        /// The combo box shows this exact list, and CountComboBox_SelectionChanged maps the
        /// selected index back into this field. Replacing the list after construction would make
        /// those indices point into a different list than the one on screen.
        /// </summary>
        public List<int> CountComboBoxItems = new List<int> { 10, 20, 50, 100, 200 };
        /// <summary>
        /// Debounce delay before a typed pattern is searched; every keystroke restarts the wait.
        /// </summary>
        public int MillisecondsForSearchStart = 1_000;
        /// <summary>
        /// Expected to return either a UxSearchResult&lt;T&gt;, which updates rows and pager, or an
        /// IList&lt;T&gt;, which updates rows only. Any other result leaves the rows as they were.
        /// </summary>
        public Func<SearchGridControlPatternInfo, Task<Object>> SearchFunction { get; set; }
        /// <summary>
        /// Until the first SearchAuto completes, this holds the defaults: page size 0, an empty
        /// pattern and page 1.
        /// </summary>
        public SearchGridControlPatternInfo _lastAutoSearchPatternInfo = new SearchGridControlPatternInfo(); //Параметры последней отработавщей функции выполнения поиска SearchAuto
        /// <summary>
        /// Zero means no remembered row. SelectWithLastId resets it to zero when the id is not
        /// found after a search.
        /// </summary>
        private int _lastSelectedItemId = 0;
        /// <summary>
        /// One source per keystroke; the previous one is cancelled so only the latest text triggers
        /// a search.
        /// </summary>
        private CancellationTokenSource _searchCts;
        /// <summary>
        /// Uses an "as" cast, so it returns null when the grid holds an IList&lt;T&gt; that is not
        /// a List&lt;T&gt;, such as an array passed to Update(IList&lt;T&gt;).
        /// </summary>
        public List<T> GetCurrentItems()
        {
            return _sfDataGrid.ItemsSource as List<T>;
        }
        public SearchGridControlPatternInfo GetCurrentSearchPattern()
        {
            return new SearchGridControlPatternInfo(SearchPatternText, SelectedPageSize, SelectedPageIndex);
        }
        /// <summary>
        /// The pager handler is detached while PageCount and PageIndex are set, so this
        /// programmatic page change does not raise PageIndexChanging and start another search.
        /// Example: AllItemsCount 45, PageSize 20 gives ceil(2.25) = 3 pages, and Page 2 becomes
        /// pager index 1.
        /// </summary>
        public void Update(UxSearchResult<T> uxSearchResult)
        {
            _sfDataPager.PageIndexChanging -= _sfDataPager_PageIndexChanging;

            _sfDataGrid.ItemsSource = uxSearchResult.Items;

            _sfDataPager.PageCount = (int)Math.Ceiling((double)uxSearchResult.AllItemsCount / (double)uxSearchResult.PageSize);
            _sfDataPager.PageIndex = uxSearchResult.Page - 1;
            _sfDataPager.PageIndexChanging += _sfDataPager_PageIndexChanging;

            _sfDataGrid.ColumnSizer = GridLengthUnitType.Auto;
        }

        /// <summary>
        /// A null list becomes an empty one. Pager count and index are left unchanged, and the
        /// PageIndexChanging handler stays detached until the next Update(UxSearchResult&lt;T&gt;)
        /// reattaches it.
        /// </summary>
        public void Update(IList<T> list)
        {
            _sfDataPager.PageIndexChanging -= _sfDataPager_PageIndexChanging;
            if (list == null)
            {
                list = new List<T>();
            }
            _sfDataGrid.ItemsSource = list;
        }

        public void SetSelection(T item)
        {
            _sfDataGrid.SelectedItem = item;

        }

        /// <summary>
        /// Converts the pager's 0-based new index to the 1-based SelectedPageIndex and raises the
        /// pattern event with the current text and page size.
        /// </summary>
        private void _sfDataPager_PageIndexChanging(object sender, PageIndexChangingEventArgs e)
        {
            SelectedPageIndex = e.NewPageIndex + 1;
            SearchGridControlPatternInfoChanged?.Invoke(this, new SearchGridControlPatternInfo(SearchPatternText, SelectedPageSize, SelectedPageIndex));

        }

        /// <summary>
        /// CreateGrid must run first because every later step adds its child to _grid. The waiter
        /// is added last and lifted by z-index so it covers the data grid row. In auto mode the
        /// control subscribes to its own pattern and selection events.
        /// </summary>
        public SearchGridControl(bool isAutoSearch = false, EnumPages enumPage = EnumPages.None)
        {
            IsAutoSearch = isAutoSearch;
            CreateGrid();
            CreateMenu();

            CreateSfDataGrid(enumPage);
            CreateSfDataPager();
            CreateProgressWaiter();

            if (IsAutoSearch)
            {
                SearchGridControlPatternInfoChanged += SearchGridControl_SearchGridControlPatternInfoChanged;
                SelectedItemChanged += SearchGridControl_SelectedItemChanged;
            }
            Content = _grid;
        }

        /// <summary>
        /// Takes the first property marked with GridIdAttribute and remembers it only if its value
        /// is an int. A null selection or a non-int id keeps the previously remembered id.
        /// </summary>
        private void SearchGridControl_SelectedItemChanged(object sender, object e)
        {
            if (e == null)
            { return; }

            PropertyInfo propIdInfo = e.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<GridIdAttribute>() != null);
            if (propIdInfo != null)
            {
                object value = propIdInfo.GetValue(e);
                if (value is int)
                {
                    _lastSelectedItemId = (int)value;
                }
            }
        }

        /// <summary>
        /// Reselection runs after the awaited search, so it searches the newly loaded ItemsSource.
        /// </summary>
        private async void SearchGridControl_SearchGridControlPatternInfoChanged(object sender, SearchGridControlPatternInfo e)
        {
            await SearchAuto(e);
            SelectWithLastId();

        }

        public void SetSelectionMode(GridSelectionMode selectionMode)
        {
            _sfDataGrid.SelectionMode = selectionMode;
        }

        /// <summary>
        /// ConfigureAwait(true) brings the continuation back to the UI thread, which Update needs
        /// because it touches controls. The pattern is stored as the last one only after
        /// SearchFunction returns, and SearchsExcutionDone is raised after the grid is updated.
        /// </summary>
        public async Task SearchAuto(SearchGridControlPatternInfo e)
        {
            var res = await SearchFunction(e).ConfigureAwait(true);
            _lastAutoSearchPatternInfo = e;
            if (res is UxSearchResult<T> uxSearchResult)
            {
                Update(uxSearchResult);
            }
            else if (res is IList<T> list)
            {
                Update(list);
            }
            _sfDataGrid.ColumnSizer = GridLengthUnitType.Auto;
            SearchsExcutionDone?.Invoke(this, EventArgs.Empty);

        }
        private string GetCellFormattedValue(GridColumn column, object rawValue)
        {
            return rawValue?.ToString() ?? string.Empty;
        }
        /// <summary>
        /// Measures cell text of up to maxRows records, read by reflection on MappingName, and the
        /// bold header text at the grid's font and DPI. It returns the widest text plus 50% plus
        /// 10. Example: a widest cell of 80 and a header of 60 give 80 + 40 + 10 = 130.
        /// </summary>
        private double MeasureMaxCellWidth(SfDataGrid dataGrid, GridColumn column, int maxRows = 100)
        {
            double maxWidth = 0;
            var mappingName = column.MappingName;
            var typeface = new Typeface(dataGrid.FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            double fontSize = dataGrid.FontSize;
            var dpi = VisualTreeHelper.GetDpi(dataGrid).PixelsPerDip;

            int rowCount = Math.Min(dataGrid.View.Records.Count, maxRows);

            for (int i = 0; i < rowCount; i++)
            {
                var item = dataGrid.View.Records[i].Data;
                // Records whose type has no property named like the column are skipped rather than
                // measured.
                PropertyInfo prop = item.GetType().GetProperty(mappingName);
                if (prop == null)
                {
                    continue;
                }
                object value = prop.GetValue(item);
                string formatted = GetCellFormattedValue(column, value);

                var formattedText = new FormattedText(
                    formatted,
                    CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    typeface,
                    fontSize,
                    Brushes.Black,
                    dpi
                );

                if (formattedText.Width > maxWidth)
                {
                    maxWidth = formattedText.Width;
                }
            }

            // Also measure the header
            var headerText = new FormattedText(
                column.HeaderText ?? mappingName,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(dataGrid.FontFamily, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
                fontSize,
                Brushes.Black,
                dpi
            );
            maxWidth = Math.Max(maxWidth, headerText.Width);

            // Add a little padding
            return maxWidth + maxWidth * 0.5 + 10;
        }
        /// <summary>
        /// Searches the first page with an empty pattern and the current page size.
        /// ConfigureAwait(false) only affects this method's own continuation; SearchAuto still
        /// resumes on the UI thread internally.
        /// </summary>
        public async Task SearchAutoEmpty()
        {
            await SearchAuto(new SearchGridControlPatternInfo(string.Empty, SelectedPageSize, 1)).ConfigureAwait(false); // первая страница, пустой поиск
        }
        public async Task SearchWithLastPatternInfo()
        {
            await SearchAuto(_lastAutoSearchPatternInfo);
        }
        /// <summary>
        /// Starts from the last searched page and steps back one page when the deletion would leave
        /// the current page empty, never going below 1. Example: page 3 shows 2 rows and 2 are
        /// deleted, so 2 - 2 = 0 and page 2 is searched. The search is started without awaiting, so
        /// this returns before it finishes.
        /// </summary>
        public void SearchWithLastPatternInfo(int deletedElementsCount)
        {
            var currentPageIndex = _lastAutoSearchPatternInfo.PageIndex;
            if ((GetCurrentItems().Count - deletedElementsCount) <= 0)
            {
                currentPageIndex--;
                if (currentPageIndex < 1)
                {
                    currentPageIndex = 1;
                }
            }
            // Copies the stored pattern so that overriding PageIndex does not modify
            // _lastAutoSearchPatternInfo before the search completes.
            SearchAuto(new SearchGridControlPatternInfo(_lastAutoSearchPatternInfo) { PageIndex = currentPageIndex });
        }

        /// <summary>
        /// Returns early when ItemsSource is not an IEnumerable&lt;object&gt;, for example when T
        /// is a value type. Otherwise it selects the first row whose GridId value equals the
        /// remembered id.
        /// </summary>
        public void SelectWithLastId()
        {
            if (!(_sfDataGrid.ItemsSource is IEnumerable<Object> list))
            {
                return;
            }
            foreach (var item in list)
            {
                PropertyInfo propIdInfo = item.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<GridIdAttribute>() != null);
                if (propIdInfo != null)
                {
                    object value = propIdInfo.GetValue(item);
                    // Equals on the boxed value matches only int ids, since _lastSelectedItemId is
                    // an int; ids of other numeric types never match.
                    if (value != null && value.Equals(_lastSelectedItemId))
                    {
                        _sfDataGrid.SelectedItem = item;
                        return;
                    }
                }
            }
            // Reached only when no row matched, so a row that left the result set is forgotten.
            _lastSelectedItemId = 0;
        }
        /// <summary>
        /// Clears the rows through Update(IList&lt;T&gt;), which also leaves the pager handler
        /// detached, and then resets the pager directly.
        /// </summary>
        public void SetEmptyValue()
        {
            Update(new List<T>());
            _sfDataPager.PageCount = 0;
            _sfDataPager.PageIndex = 1;
        }

        #region Создание меню
        /// <summary>
        /// The menu occupies grid row 0, with the search text box first and then the page-size
        /// combo box.
        /// </summary>
        private void CreateMenu()
        {
            var menuStack = SearchGridControlFactory.CreateMenu();
            _menuStack = menuStack;
            _grid.Children.Add(menuStack);
            Grid.SetRow(menuStack, 0);
            Grid.SetColumn(menuStack, 0);

            _searchTextBox = SearchGridControlFactory.CreateSearchTextBox();
            menuStack.AddElement(_searchTextBox);

            _searchTextBox.TextChanged += SearchTextBox_TextInput;

            _countComboBox = SearchGridControlFactory.CreateSearchResultCountComboBox();
            _countComboBox.ItemsSource = CountComboBoxItems;
            // SelectedIndex is set before SelectionChanged is subscribed, so no search event fires
            // during construction; for the same reason SelectedPageSize is assigned by hand.
            _countComboBox.SelectedIndex = 0;
            SelectedPageSize = CountComboBoxItems[0];
            _countComboBox.SelectionChanged += CountComboBox_SelectionChanged;
            menuStack.AddElement(_countComboBox);


        }

        public void AddMenuElement(UIElement uIElement)
        {
            _menuStack.AddElement(uIElement);
        }

        /// <summary>
        /// Resets to page 1 because the old page index may be past the last page under the new page
        /// size.
        /// </summary>
        private void CountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var _countSelectedIndex = ((sender as ComboBox).SelectedIndex);
            SelectedPageSize = CountComboBoxItems[_countSelectedIndex];
            SelectedPageIndex = 1;
            SearchGridControlPatternInfoChanged?.Invoke(this, new SearchGridControlPatternInfo(SearchPatternText, SelectedPageSize, SelectedPageIndex));

        }
        public event EventHandler<SearchGridControlPatternInfo> SearchGridControlPatternInfoChanged;
        public event EventHandler SearchsExcutionDone;
        /// <summary>
        /// Each change cancels the pending search, shows the waiter and starts a new delay on a
        /// pool thread. Text shorter than 3 characters is searched as an empty pattern, so typing
        /// "ab" and pausing runs an unfiltered search.
        /// </summary>
        private void SearchTextBox_TextInput(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                _searchCts?.Cancel();
                string currentText = textBox.Text;
                if (currentText.Length < 3)
                {
                    currentText = "";
                }

                _searchCts = new CancellationTokenSource();
                _waiterBlockerPanelControl.Visibility = Visibility.Visible;

                var token = _searchCts.Token;
                _ = Task.Run(async () =>
                {
                    try
                    {
                        // A newer keystroke cancels this delay, which throws TaskCanceledException
                        // and is swallowed below. The waiter stays visible because the newer
                        // keystroke's task will hide it.
                        await Task.Delay(MillisecondsForSearchStart, token).ConfigureAwait(false); // debounce
                        // Dispatcher.Invoke moves the state change and the event back to the UI
                        // thread. The event always requests page 1, since a new pattern can change
                        // the page count.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            SearchPatternText = currentText;
                            _waiterBlockerPanelControl.Visibility = Visibility.Collapsed;
                            SearchGridControlPatternInfoChanged?.Invoke(this, new SearchGridControlPatternInfo(SearchPatternText, SelectedPageSize, 1));
                        }); // выполняем поиск
                    }
                    catch (TaskCanceledException) { }
                });
            }
        }
        #endregion

        #region Создание DataGrid
        /// <summary>
        /// The factory's Star sizer is replaced here with AutoLastColumnFill. The empty initial
        /// list lets GetCurrentItems return an empty list before the first search.
        /// </summary>
        private void CreateSfDataGrid(EnumPages enumPage)
        {
            var dataGrid = SearchGridControlFactory.CreateSfDataGrid(enumPage);
            dataGrid.SelectionChanged += SfDataGrid_SelectionChanged;
            dataGrid.MouseDoubleClick += SfDataGrid_MouseDoubleClick;

            dataGrid.ColumnSizer = Syncfusion.UI.Xaml.Grid.GridLengthUnitType.AutoLastColumnFill;
            dataGrid.AllowResizingColumns = true;

            dataGrid.ItemsSource = new List<T>();

            _sfDataGrid = dataGrid;
            _sfDataGrid.SourceType = typeof(T);


            _grid.Children.Add(dataGrid);
            Grid.SetRow(dataGrid, 1);
        }

        /// <summary>
        /// Initialised with empty delegates so they can be invoked without a null check, as
        /// SfDataGrid_SelectionChanged does.
        /// </summary>
        public event EventHandler<object> SelectedItemChanged = (a, b) => { };
        public event EventHandler<ObservableCollection<object>> SelectedItemsArrayChanged = (a, b) => { };
        public event EventHandler<object> SelectedItemDoubleClicked = (a, b) => { };

        /// <summary>
        /// Finds the row under the mouse by hit-testing each generated row element at the click
        /// position. Rows without data, such as a header, are ignored.
        /// </summary>
        private void SfDataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var grid = sender as SfDataGrid;
            if (grid == null)
                return;

            var rowElement = Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetRowGenerator(grid).Items
                .FirstOrDefault(row => row.Element.InputHitTest(e.GetPosition(row.Element)) != null);

            if (rowElement != null)
            {
                var item = rowElement.RowData;
                if (item != null)
                {
                    SelectedItemDoubleClicked.Invoke(this, item);
                }
            }
        }

        /// <summary>
        /// Copies the selection into a new list. The last selected item goes to
        /// SelectedItemChanged, which in auto mode updates the remembered id, and the live
        /// collection goes to SelectedItemsArrayChanged.
        /// </summary>
        private void SfDataGrid_SelectionChanged(object sender, Syncfusion.UI.Xaml.Grid.GridSelectionChangedEventArgs e)
        {
            SelectedItemsList = (sender as SfDataGrid).SelectedItems.ToList();
            SelectedItemChanged(this, (sender as SfDataGrid).SelectedItems.LastOrDefault());
            SelectedItemsArrayChanged(this, (sender as SfDataGrid).SelectedItems);
        }
        #endregion

        #region Создание SfDataPager
        /// <summary>
        /// The pager sits in grid row 2. Because the factory enables on-demand paging, it does not
        /// page the data itself; the control sets its PageCount and PageIndex in Update.
        /// </summary>
        private void CreateSfDataPager()
        {
            var dataPager = SearchGridControlFactory.CreateSfDataPager();
            _sfDataPager = dataPager;

            _grid.Children.Add(dataPager);
            Grid.SetRow(dataPager, 2);
        }
        #endregion

        /// <summary>
        /// Three rows are created: a 50-pixel menu row, the star-sized data row, and a 50-pixel
        /// pager row.
        /// </summary>
        private void CreateGrid()
        {
            _grid = new();

            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });

            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
        }

        /// <summary>
        /// Placed in the same row as the data grid with z-index 1 so it draws over the rows while a
        /// typed search is pending.
        /// </summary>
        private void CreateProgressWaiter()
        {
            _waiterBlockerPanelControl = new();
            _grid.Children.Add(_waiterBlockerPanelControl);
            Grid.SetRow(_waiterBlockerPanelControl, 1);
            Panel.SetZIndex(_waiterBlockerPanelControl, 1);
        }

        #region Вспомогательные функции неизменного пользования
        /// <summary>
        /// Turning off auto-generation means the factory's AutoGeneratingColumn handler no longer
        /// shapes columns; the supplied set is used as is.
        /// </summary>
        public void SetSfDataGridColumns(Columns gridColumns)
        {
            _sfDataGrid.AutoGenerateColumns = false;
            _sfDataGrid.Columns = gridColumns;
        }

        /// <summary>
        /// Collapses the pager row to zero height. The menu row remains, so elements added with
        /// AddMenuElement stay visible.
        /// </summary>
        public void HideSearch()
        {
            _sfDataPager.Visibility = Visibility.Collapsed;
            _countComboBox.Visibility = Visibility.Collapsed;
            _searchTextBox.Visibility = Visibility.Collapsed;
            _grid.RowDefinitions.Last().Height = new GridLength(0, GridUnitType.Pixel) ;
        }

        public void HideSearchBox()
        {
            _searchTextBox.Visibility = Visibility.Collapsed;
        }

        public void EnableMenu()
        {
            _menuStack.IsEnabled = true;
        }

        public void DisableMenu()
        {
            _menuStack.IsEnabled = false;
        }

        public void DisableSearch()
        {
            _sfDataPager.IsEnabled = false;
            _countComboBox.IsEnabled = false;
            _searchTextBox.IsEnabled = false;
        }

        public void EnableSearch() {
            _sfDataPager.IsEnabled = true;
            _countComboBox.IsEnabled = true;
            _searchTextBox.IsEnabled = true;
        }

        /// <summary>
        /// Only the row height is set to zero; the menu and its handlers remain in place.
        /// </summary>
        public void HideMenu()
        {
            _grid.RowDefinitions.First().Height = new GridLength(0, GridUnitType.Pixel);
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Each step has its own try, so a failure in one does not skip the remaining
        /// unsubscriptions. Cancelling first stops a pending debounce from raising the pattern
        /// event after disposal.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _searchCts?.Cancel();
                _searchCts?.Dispose();
                _searchCts = null;
            }
            catch { }
            try
            {
                if (IsAutoSearch)
                {
                    SearchGridControlPatternInfoChanged -= SearchGridControl_SearchGridControlPatternInfoChanged;
                    SelectedItemChanged -= SearchGridControl_SelectedItemChanged;
                }
            }
            catch { }
            try
            {
                if (_searchTextBox != null)
                {
                    _searchTextBox.TextChanged -= SearchTextBox_TextInput;
                }
            }
            catch { }
            try
            {
                if (_countComboBox != null)
                {
                    _countComboBox.SelectionChanged -= CountComboBox_SelectionChanged;
                }
            }
            catch { }
            try
            {
                if (_sfDataGrid != null)
                {
                    _sfDataGrid.SelectionChanged -= SfDataGrid_SelectionChanged;
                    _sfDataGrid.MouseDoubleClick -= SfDataGrid_MouseDoubleClick;
                }
            }
            catch { }
            try
            {
                if (_sfDataPager != null)
                {
                    _sfDataPager.PageIndexChanging -= _sfDataPager_PageIndexChanging;
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// If the fixed size is in CountComboBoxItems, selecting it in the hidden combo raises
        /// CountComboBox_SelectionChanged when the index changes, and in auto mode that starts a
        /// search. Example: 50 gives index 2. A size missing from the list leaves the combo as is
        /// but is still used as SelectedPageSize.
        /// </summary>
        public void HideSearchBoxKeepPager(int fixedPageSize = 10)
        {
            if (_searchTextBox != null)
            {
                _searchTextBox.Visibility = Visibility.Collapsed;
            }
            if (_countComboBox != null)
            {
                _countComboBox.Visibility = Visibility.Collapsed; 
                try
                {
                    var idx = CountComboBoxItems.IndexOf(fixedPageSize);
                    if (idx >= 0)
                    {
                        _countComboBox.SelectedIndex = idx;
                    }
                }
                catch { }
            }
            SelectedPageSize = fixedPageSize;
            SelectedPageIndex = 1;
        }
    }

    /// <summary>
    /// A mutable value holder with public-to-assembly fields. The copy constructor lets a caller
    /// change one field without touching the original, as SearchWithLastPatternInfo does.
    /// </summary>
    internal class SearchGridControlPatternInfo
    {
        internal int PageSize;
        internal string SearchPattern = string.Empty;
        internal int PageIndex = 1;
        internal SearchGridControlPatternInfo() { }
        internal SearchGridControlPatternInfo(string searchPattern, int pageSize, int pageIndex)
        {
            SearchPattern = searchPattern;
            PageSize = pageSize;
            PageIndex = pageIndex;
        }
        internal SearchGridControlPatternInfo(SearchGridControlPatternInfo searchGridControlPatternInfo)
        {
            SearchPattern = searchGridControlPatternInfo.SearchPattern;
            PageSize = searchGridControlPatternInfo.PageSize;
            PageIndex = searchGridControlPatternInfo.PageIndex;
        }
    }

    internal static class SearchGridControlFactory
    {
        internal static MenuStack CreateMenu()
        {
            return new();
        }

        /// <summary>
        /// Creates a single-selection, sortable grid and registers it for theming. The wrapper,
        /// built with the page value, is registered with the theme watcher and handles column
        /// auto-generation.
        /// </summary>
        internal static SfDataGrid CreateSfDataGrid(EnumPages enumPage)
        {
            var res = new SfDataGrid();

            res.SelectionMode = Syncfusion.UI.Xaml.Grid.GridSelectionMode.Single;
            res.AllowSorting = true;

            SfThemesController.AddThemedElement(res);
            var wrapper = new SfDataGridCommonWrapper(res, enumPage);
            SfDataGridThemeWatcher.AddSfDataGrid(wrapper);
            res.AutoGeneratingColumn += wrapper.SfDataGrid_AutoGeneratingColumn;
            res.ColumnSizer = Syncfusion.UI.Xaml.Grid.GridLengthUnitType.Star;

            return res;
        }

        /// <summary>
        /// On-demand paging means the pager holds no data; page changes only raise events that the
        /// control turns into searches.
        /// </summary>
        internal static SfDataPager CreateSfDataPager()
        {
            var res = new SfDataPager()
            {
                UseOnDemandPaging = true,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center
            };

            SfThemesController.AddThemedElement(res);

            return res;
        }


        /// <summary>
        /// A themed text box with a search icon and width limited to between 150 and 220 pixels.
        /// </summary>
        internal static TextBox CreateSearchTextBox()
        {
            var res = new TextBox();
            res.MinWidth = 150;
            res.MaxWidth = 220;
            res.Height = 35;
            res.Icon = new SymbolIcon(SymbolRegular.Search24);
            return res;
        }

        /// <summary>
        /// Aligned right within the menu, next to the search box.
        /// </summary>
        internal static ComboBox CreateSearchResultCountComboBox()
        {
            var res = new ComboBox();
            res.MinWidth = 80;
            res.MaxWidth = 100;
            res.Height = 35;
            res.MinWidth = 100;
            res.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            return res;
        }
    }
}
