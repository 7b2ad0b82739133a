/*
 * Provides a modal window for picking an account, built entirely in code as a three-row grid
 * holding a title bar, a SearchGridControl of UxAccount and an OK/Cancel button row. When the
 * window loads, and whenever the control reports a new search pattern or page,
 * BuildAndSearchRequest turns the pattern into an accounts search request. It sends that request
 * through a SearchRequestsSender taken from the service provider and pushes the result back into
 * the control. Selection events from the control update SelectedItem and SelectedItemsArray, which
 * are exposed as public properties. OK keeps the current selection, while Cancel and the title bar
 * close button clear SelectedItem before closing.
 */
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Repository;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System;
using PeltaZa.Converters;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PeltaZa.Controls.AccountSearchModal
{
    /// <summary>
    /// Implements INotifyPropertyChanged so the OK button binding, whose DataContext is this
    /// window, can follow SelectedItem.
    /// </summary>
    internal class AccountSearchWindow : Wpf.Ui.Controls.FluentWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// The empty delegate default lets the handlers invoke PropertyChanged directly, with no
        /// null check, even when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        private Grid _mainGrid;
        private SearchGridControl<UxAccount> _searchGridControl;
        /// <summary>
        /// Set by a single selection or a double-click and cleared by Cancel or the title bar close
        /// button; a deselection that reports null leaves the previous value in place.
        /// </summary>
        public UxAccount SelectedItem { get; private set; }
        /// <summary>
        /// Replaced with a new collection on each SelectedItemsArrayChanged event, and null until
        /// that event first fires.
        /// </summary>
        public ObservableCollection<UxAccount> SelectedItemsArray { get; private set; }

        public AccountSearchWindow()
        {
            _mainGrid = new Grid();
            // The local Height and Width shadow the window properties, so the assignments below
            // need this.; 450 * 1.1 gives a height of 495 against a width of 800.
            double Height = 450;
            Height *= 1.1;
            double Width = 800;
            this.Width = Width;
            this.Height = Height;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            // Rows are 0 for the title bar, 1 for the search grid and 2 for the buttons, matching
            // the Grid.SetRow calls in the three Create methods.
            SetRowsAndColumns();
            CreateTitleBar();
            CreateMainSearchGridControl();
            CreateButtonsRow();
            Content = _mainGrid;

            // Focus the search textbox inside SearchGridControl when the window is loaded
            this.Loaded += AccountSearchWindow_Loaded;
        }

        /// <summary>
        /// Finds the control's private _searchTextBox field by reflection, focuses it and puts the
        /// caret after any existing text, handling both the Wpf.Ui and the standard TextBox types;
        /// it then issues the first search.
        /// </summary>
        private void AccountSearchWindow_Loaded(object? sender, RoutedEventArgs e)
        {
            try
            {
                var type = typeof(SearchGridControl<UxAccount>);
                // If the field is not found, GetField returns null and focusing is skipped without
                // an error.
                var field = type.GetField("_searchTextBox", BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    var tb = field.GetValue(_searchGridControl);
                    if (tb is Wpf.Ui.Controls.TextBox wpfTb)
                    {
                        wpfTb.Focus();
                    // A null Text gives a caret index of 0.
                    wpfTb.CaretIndex = wpfTb.Text?.Length ?? 0;
                    }
                    else if (tb is System.Windows.Controls.TextBox sysTb)
                    {
                        sysTb.Focus();
                    sysTb.CaretIndex = sysTb.Text?.Length ?? 0;
                    }
                }
            }
            catch
            {
                // ignore failures and don't block loading
            }
            // Sits outside the try so the first search still runs when focusing fails; the control
            // was built with isAutoSearch false, so this call fills the grid on open.
            BuildAndSearchRequest(_searchGridControl.GetCurrentSearchPattern());
        }

        private void CreateButtonsRow()
        {
            var mainButtonStackPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                FlowDirection = FlowDirection.RightToLeft,
                VerticalAlignment = VerticalAlignment.Top,
            };

            // DataContext must be the window before the OK binding is created, so that the path
            // SelectedItem resolves against this window.
            this.DataContext = this;

            var okButton = new Wpf.Ui.Controls.Button();
            // IsEnabled follows SelectedItem through NullToBoolConverter and refreshes only when
            // PropertyChanged is raised for SelectedItem, which the selection handler and Cancel
            // do.
            okButton.SetBinding(IsEnabledProperty,new Binding { Path = new PropertyPath("SelectedItem"), Converter = new NullToBoolConverter() });
            okButton.Content = MessagesRepository.Instance.Get("CommonOkButton");
            okButton.Click += BtnOk_Click;
            okButton.Margin = new Thickness(15, 0, 10, 0);
            mainButtonStackPanel.Children.Add(okButton);

            var cancelButton = new Wpf.Ui.Controls.Button();
            cancelButton.Content = MessagesRepository.Instance.Get("CommonCancelButton");
            cancelButton.Click += BtnCancel_Click;
            mainButtonStackPanel.Children.Add(cancelButton);

            _mainGrid.Children.Add(mainButtonStackPanel);
            Grid.SetRow(mainButtonStackPanel, 2);
            Grid.SetColumn(mainButtonStackPanel, 0);
        }

        /// <summary>
        /// Closes without changing SelectedItem, so the last selected account stays readable.
        /// </summary>
        private void BtnOk_Click(object? sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void BtnCancel_Click(object? sender, RoutedEventArgs e)
        {
            // Clears the selection and raises the change so the OK button binding refreshes before
            // the window closes.
            SelectedItem = null;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            this.Close();
        }

        private void CreateMainSearchGridControl()
        {
            // Auto search is off, so searches run only when the Loaded handler calls
            // BuildAndSearchRequest or the pattern-changed event fires.
            _searchGridControl = new SearchGridControl<UxAccount>(
                isAutoSearch: false,
                enumPage: BL.Attributes.EnumPages.LiteSearch);
            _searchGridControl.SearchGridControlPatternInfoChanged += SearchGridControl_SearchGridControlPatternInfoChanged;
            _searchGridControl.SelectedItemDoubleClicked += _searchGridControl_SelectedItemDoubleClicked;
            _searchGridControl.VerticalAlignment = VerticalAlignment.Stretch;
            _searchGridControl.HorizontalAlignment = HorizontalAlignment.Stretch;
            _searchGridControl.SelectedItemChanged += _searchGridControl_SelectedItemChanged;
            _searchGridControl.SelectedItemsArrayChanged += _searchGridControl_SelectedItemsArrayChanged;
            Columns columns = new Columns();
            // Each header comes from MessagesRepository and falls back to the property name when
            // the lookup returns null.
            columns.Add(new GridCheckBoxColumn { MappingName = nameof(UxAccount.IsMain), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_IsMain") ?? nameof(UxAccount.IsMain), AllowSorting = false, AllowEditing = false });

            // The has-card cell is a template checkbox whose IsChecked comes from
            // AccountIdentifiers through HasActiveIdentifiersConverter; HasCard only names the
            // column.
            var hasCardCb = new FrameworkElementFactory(typeof(System.Windows.Controls.CheckBox));
            // readonly so users can't modify it
            hasCardCb.SetValue(System.Windows.Controls.Control.IsEnabledProperty, false);
            hasCardCb.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            hasCardCb.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath(nameof(UxAccount.AccountIdentifiers)), Converter = new HasActiveIdentifiersConverter() });
            var hasCardColumn = new GridTemplateColumn { MappingName = nameof(UxAccount.HasCard), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_HasCard") ?? nameof(UxAccount.HasCard), AllowSorting = false, CellTemplate = new DataTemplate { VisualTree = hasCardCb } };
            columns.Add(hasCardColumn);
            columns.Add(new GridTextColumn { MappingName = nameof(UxAccount.Balance), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Balance") ?? nameof(UxAccount.Balance), AllowSorting = false });
            columns.Add(new GridTextColumn { MappingName = nameof(UxAccount.BonusBalance), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_BonusBalance") ?? nameof(UxAccount.BonusBalance), AllowSorting = false });
            columns.Add(new GridTextColumn {  MappingName = nameof(UxAccount.PersonName), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_PersonName") ?? nameof(UxAccount.PersonName), AllowSorting = false });
            columns.Add(new GridTextColumn {  MappingName = nameof(UxAccount.Name), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Name") ?? nameof(UxAccount.Name), AllowSorting = false });
            columns.Add(new GridTextColumn { MappingName = nameof(UxAccount.DayOfBirth), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_DayOfBirth") ?? nameof(UxAccount.DayOfBirth), AllowSorting = false });
            // The phone and email headers fall back to the literals "Phone" and "Email" rather
            // than the property names.
            columns.Add(new GridTextColumn { MappingName = nameof(UxAccount.PersonPhone), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Phone") ?? "Phone", AllowSorting = false });
            columns.Add(new GridTextColumn { MappingName = nameof(UxAccount.PersonEmail), HeaderText = MessagesRepository.Instance.Get("AccountSearchWindow_Column_Email") ?? "Email", AllowSorting = false });
            _searchGridControl.SetSfDataGridColumns(columns);
            try
            {
                var _ = _searchGridControl._sfDataGrid;
            }
            catch
            {
                // ignore
            }
            _mainGrid.Children.Add(_searchGridControl);
            Grid.SetRow(_searchGridControl, 1);
            Grid.SetColumn(_searchGridControl, 0);
        }

        private void _searchGridControl_SelectedItemsArrayChanged(object? sender, ObservableCollection<object> e)
        {
            // Non-UxAccount entries are dropped, so the new collection can be shorter than the
            // event's collection.
            SelectedItemsArray = new ObservableCollection<UxAccount>(e.Where(item => item is UxAccount).Select(item => (UxAccount)item));
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(SelectedItemsArray)));
        }

        private void _searchGridControl_SelectedItemDoubleClicked(object? sender, object e)
        {
            // Other item types are ignored and the window stays open; the window closes at once
            // without raising PropertyChanged for SelectedItem.
            if (e is UxAccount account)
            {
                SelectedItem = account;
                this.Close();
            }
        }

        private void _searchGridControl_SelectedItemChanged(object? sender, object? e)
        {
            // A null or non-account item leaves SelectedItem unchanged, so the OK button stays
            // enabled after a deselection.
            if (e is UxAccount account)
            {
                SelectedItem = account;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }

        private void SearchGridControl_SearchGridControlPatternInfoChanged(object? sender, SearchGridControlPatternInfo e)
        {
            BuildAndSearchRequest(e);
        }
        
        /// <summary>
        /// Because this is async void, a failure in sending cannot be awaited or caught by callers.
        /// ConfigureAwait(true) resumes on the captured UI context before Update is called.
        /// Overlapping calls each call Update when their own request completes, so the request that
        /// finishes last decides what the grid shows.
        /// </summary>
        public async void BuildAndSearchRequest(SearchGridControlPatternInfo e)
        {
            SearchRequestsSender senderRequests = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();
            UxSearchRequest request = BuildAccountsSearchRequest(e);
            UxSearchResult<UxAccount> searchResult = await senderRequests.SendSearchRequest<UxAccount>(request).ConfigureAwait(true);
            _searchGridControl.Update(searchResult);
        }

        /// <summary>
        /// A null e yields an empty pattern, page 1 and page size 10; otherwise the control's page
        /// index and size are passed through unchanged.
        /// </summary>
        private static UxSearchRequest BuildAccountsSearchRequest(SearchGridControlPatternInfo? e)
        {
            string pattern = e?.SearchPattern ?? string.Empty;

            // With the Or join an account matches when any one of the four fields is like the
            // pattern.
            UxFilterGroup patternFilterGroup = new UxFilterGroup
            {
                JoinOperator = BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator.Or,
                Filters = new List<UxFilter>
                 {
                     new UxFieldFilter(BRIRAREN.Libs.Protos.Common.Protos.EnumField.Identifier, BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like, pattern),
                     new UxFieldFilter(BRIRAREN.Libs.Protos.Common.Protos.EnumField.PersonName, BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like, pattern),
                     new UxFieldFilter(BRIRAREN.Libs.Protos.Common.Protos.EnumField.PhoneNumber, BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like, pattern),
                     new UxFieldFilter(BRIRAREN.Libs.Protos.Common.Protos.EnumField.EmailAddress, BRIRAREN.Libs.Protos.Common.Protos.EnumOperator.Like, pattern)
                 }
            };

            // The outer filter group wraps only the pattern group and leaves its own JoinOperator
            // at its default.
            UxSearchRequest request = new UxSearchRequest
            {
                Type = BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType.Accounts,
                SearchCriteria = new UxSearchCriteria
                {
                    Filter = new UxFilterGroup
                    {
                        Filters = new List<UxFilter> {
                            patternFilterGroup,
                        }
                    },
                    FieldSortOrder = new List<UxFieldSortOrder>
                    {
                        new UxFieldSortOrder
                        {
                            // Results are ordered ascending by person name.
                            Field = BRIRAREN.Libs.Protos.Common.Protos.EnumField.PersonName,
                            SortDirection = BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection.Asc
                        },
                    },
                    Page = new UxPageRequest { Page = e != null ? e.PageIndex : 1, PageSize = e != null ? e.PageSize : 10 },
                },
                IsLiteSearch = false
            };
            return request;
        }

        private void CreateTitleBar()
        {
            var titleBar = new ExtendedTitleBar();
            titleBar.CloseClicked += TitleBar_CloseClicked;
            _mainGrid.Children.Add(titleBar);
            Grid.SetColumn(titleBar, 0);
            Grid.SetRow(titleBar, 0);
        }

        /// <summary>
        /// Clears SelectedItem without raising PropertyChanged, unlike Cancel, since the window
        /// closes immediately.
        /// </summary>
        private void TitleBar_CloseClicked(object sender, RoutedEventArgs e)
        {
            SelectedItem = null;
            this.Close();
        }

        /// <summary>
        /// Row 0 is a fixed 45 pixels, row 2 a fixed 40 pixels, and row 1 takes all remaining
        /// height; the single star column spans the full width.
        /// </summary>
        private void SetRowsAndColumns()
        {
            var mainButtonRow = new RowDefinition { Height = new GridLength(45, GridUnitType.Pixel) };
            var mainButtonSpaceRow = new RowDefinition { Height = new GridLength(5, GridUnitType.Star) };
            var menuButtonsRow = new RowDefinition { Height = new GridLength(40, GridUnitType.Pixel) };
            _mainGrid.RowDefinitions.Add(mainButtonRow);
            _mainGrid.RowDefinitions.Add(mainButtonSpaceRow);
            _mainGrid.RowDefinitions.Add(menuButtonsRow);

            var mainButtonColumn = new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) };
            _mainGrid.ColumnDefinitions.Add(mainButtonColumn);
        }

        /// <summary>
        /// Returns true when the bound value is an enumerable of UxAccountIdentifier containing at
        /// least one non-null entry whose IsDeleted is false. A null value, any other type, an
        /// empty list or a thrown exception all give false.
        /// </summary>
        private class HasActiveIdentifiersConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                try
                {
                    if (value is not IEnumerable<UxAccountIdentifier> identifiers) return false;
                    return identifiers.Any(i => i != null && !i.IsDeleted);
                }
                catch
                {
                    return false;
                }
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Only one-way conversion is supported, and the disabled checkbox keeps users from
                // changing the value.
                throw new NotSupportedException();
            }
        }
    }
}
