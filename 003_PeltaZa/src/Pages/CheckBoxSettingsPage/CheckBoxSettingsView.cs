/*
 * Builds a settings page of labeled input rows, each a checkbox, number box or text box two-way
 * bound by path to the Settings object of a CheckBoxSettingsModel that acts as DataContext. The
 * constructor collects the rows into the inherited row list, then calls Init, then places the save
 * button. When the page is navigated to, InitNavigation loads the settings through one service,
 * falls back to a fresh object on a null result or an exception, and starts change tracking on it.
 * The save button is enabled only while the tracker reports changes and NumberOfAttempts is above
 * zero, and it sends the settings through a second service.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FluentValidation;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Settings;
using PeltaZa.BL.Grpc.Global;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.CheckBoxSettingsPage {
    internal class CheckBoxSettingsView : ListedPage<UxCheckboxSettings>, INavigationPage {
        /// <summary>
        /// Every row binding resolves its path against this model, so the controls show loaded
        /// values only after InitNavigation assigns Settings.
        /// </summary>
        private CheckBoxSettingsModel _model;
        private Wpf.Ui.Controls.Button _saveButton;

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        public CheckBoxSettingsView() {
            _model = new CheckBoxSettingsModel();
            DataContext = _model;

            // Rows go into the inherited list in this call order, and Init runs with all six
            // present; the save button is created last, so the grid row it adds comes after
            // whatever rows the grid holds by then.
            CreateWaitStatusRow();
            CreateAccessTokenExpirationRow();
            CreateNumberOfAttemptsRow();
            CreateAttemptsTimeoutRow();
            CreateExtendedLoggingRow();
            CreateApiKeyRow();

            Init();
            CreateSaveButton();
        }

        private void CreateWaitStatusRow() {
            var checkbox = new System.Windows.Controls.CheckBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            checkbox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding("Settings.WaitCahDeskIsOpenedStatus") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CheckBoxSettings_WaitOpened"), checkbox));
        }

        private void CreateAccessTokenExpirationRow() {
            var numBox = new NumberBoxExtended { Width = 220, Height = 40 };
            numBox.IsInt = true;
            numBox.IsPositive = true;
            // Two-way, so typing writes straight into the Settings object that InitNavigation
            // later hands to InitChangeTracker.
            numBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding("Settings.AccessTokenExpirationTime") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CheckBoxSettings_AccessTokenExpirationTime"), numBox));
        }

        private void CreateNumberOfAttemptsRow() {
            var numBox = new NumberBoxExtended { Width = 220, Height = 40 };
            numBox.IsInt = true;
            numBox.IsPositive = true;
            numBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding("Settings.NumberOfAttempts") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CheckBoxSettings_NumberOfAttempts"), numBox));
        }

        private void CreateAttemptsTimeoutRow() {
            var numBox = new NumberBoxExtended { Width = 220, Height = 40 };
            numBox.IsInt = true;
            numBox.IsPositive = true;
            numBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding("Settings.AttemptsTimeOut") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CheckBoxSettings_AttemptsTimeout"), numBox));
        }

        private void CreateExtendedLoggingRow() {
            var checkbox = new System.Windows.Controls.CheckBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            checkbox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding("Settings.EnableExtendedLogging") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CheckBoxSettings_EnableExtendedLogging"), checkbox));
        }

        private void CreateApiKeyRow() {
            var textBox = new System.Windows.Controls.TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding("Settings.ApiKey") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CheckBoxSettings_ApiKey"), textBox));
        }

        private void CreateSaveButton() {
            _saveButton = new Wpf.Ui.Controls.Button {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save24, 24, false),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right
            };

            MultiBinding multiBinding = new MultiBinding { Converter = new SaveCheckBoxSettingsEnabledConverter() };
            // HasChanges lives on the inherited tracker, not on the DataContext, so it needs an
            // explicit Source; the attempts binding below still resolves against the model.
            multiBinding.Bindings.Add(new Binding("HasChanges") { Source = _objectsChangeTracker });
            multiBinding.Bindings.Add(new Binding("Settings.NumberOfAttempts"));
            // For example, HasChanges true with 3 attempts enables the button, but 0 attempts
            // disables it even when there are changes.
            _saveButton.SetBinding(IsEnabledProperty, multiBinding);

            _saveButton.Click += async (_, _) => {
                // ConfigureAwait(true) resumes on the UI thread, so StopChangeTracker runs on the
                // thread that owns the page.
                var response = await ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<UpdateCheckBoxSettingsService>()
                    .CallApiHubAsync<UxCommonManageResponse, UxCheckboxSettings>(_model.Settings)
                    .ConfigureAwait(true);

                // Tracking is stopped only when a response arrives; if the response is null, the
                // tracker keeps running.
                if (response != null) this.StopChangeTracker();
            };

            _grid.Children.Add(_saveButton);
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            // Count - 1 is the row just added; if the grid already had 6 rows, the button goes
            // into row index 6, column 2.
            System.Windows.Controls.Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            System.Windows.Controls.Grid.SetColumn(_saveButton, 2);
        }

        /// <summary>
        /// An async void method returns to the navigation code at the first await, so the title is
        /// set before the load finishes.
        /// </summary>
        public async void InitNavigation() {
            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("CheckBoxSettings_Title");
            try {
                var response = await ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<GetCheckBoxSettingsService>()
                    .CallApiHubAsync<UxCheckboxSettingsResponse, object?>(null)
                    .ConfigureAwait(true);
                // Settings is never left null: a null response or a null CheckboxSettings both
                // yield a fresh default object.
                _model.Settings = response?.CheckboxSettings ?? new UxCheckboxSettings();
            }
            catch {
                // Any failure of the call also falls back to defaults, so the page stays editable.
                _model.Settings = new UxCheckboxSettings();
            }
            // This must follow the assignment so that tracking watches the object the bindings now
            // edit; the change handler passed here does nothing.
            InitChangeTracker(_model.Settings, (_, _) => { });
        }

        public void NavigatedBack() { }
        /// <summary>
        /// Leaving the page is always allowed, even while changes are unsaved.
        /// </summary>
        public bool NavigatingAway(string destinationRoute) => true;
    }

    /// <summary>
    /// values[0] is expected to be HasChanges and values[1] NumberOfAttempts, matching the order in
    /// which CreateSaveButton adds the bindings.
    /// </summary>
    internal class SaveCheckBoxSettingsEnabledConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            if (values == null || values.Length < 2) return false;
            if (values[0] is not bool hasChanges || !hasChanges) return false;
            int attempts = 0;
            // Any value that is not an int, such as an unresolved binding before Settings loads,
            // counts as 0 and disables the button.
            if (values[1] is int a) attempts = a;
            return attempts > 0;
        }
        /// <summary>
        /// The converter is one-way only, because IsEnabled is never pushed back into the sources.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
