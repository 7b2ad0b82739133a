/*
 * Provides a settings page where the user types a language name and adds it to the model's
 * supported languages. The constructor creates a text box bound two-way to the model's
 * LanguageName and adds it to the base page's row list before Init is called. It then appends a
 * Save button to the grid. The button is enabled only while LanguageName is non-blank and not
 * already in SupportedLanguages. Its click handler checks the same rule, awaits
 * AddLanguageFromField and navigates back. Change tracking starts when the model raises
 * ModelLoaded, and NavigatingAway uses that tracking to decide whether to ask before leaving.
 */
using PeltaZa.Controls;
using PeltaZa.Controls.ThemesControlsWatchers;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;

namespace PeltaZa.Pages.GlobalSettingsPage
{
    internal class AddSupportedLanguageView : ListedPage<GlobalSettingsModel>, INavigationPage
    {
        private readonly GlobalSettingsModel _model;
        private Button _saveButton;
        private TextBox _langTextBox;

        public AddSupportedLanguageView()
        {
            _model = new GlobalSettingsModel();
            DataContext = _model;

            // Tracking is started on _model only when it reports being loaded, so
            // _objectsChangeTracker is not tracking it before then.
            _model.ModelLoaded += (_, _) => { _objectsChangeTracker.StartTrack(_model); };

            // The field goes into _listedRowElements before Init runs, while CreateSaveButton runs
            // after Init and appends its own grid row.
            CreateTextField("LanguageName", "Language");
            Init();

            CreateSaveButton();
        }

        private void CreateTextField(string propertyName, string label)
        {
            _langTextBox = new TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // PropertyChanged pushes each keystroke into LanguageName, so the Save button's
            // multi-binding re-evaluates while typing rather than on focus loss.
            _langTextBox.SetBinding(
                TextBox.TextProperty,
                new Binding(propertyName)
                {
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

            _listedRowElements.Add(new ListedRowElement(label, _langTextBox));
        }

        private void CreateSaveButton()
        {
            _saveButton = new Button
            {
                Content = "Save",
                Icon = new SymbolIcon(SymbolRegular.Save24),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Both sources are bound so the converter reruns whenever LanguageName or
            // SupportedLanguages raises a change notification.
            var binding = new MultiBinding
            {
                Converter = new SaveEnabledConverter()
            };
            binding.Bindings.Add(new Binding("LanguageName") { Source = _model });
            binding.Bindings.Add(new Binding("SupportedLanguages") { Source = _model });

            _saveButton.SetBinding(IsEnabledProperty, binding);

            _saveButton.Click += async (sender, e) =>
            {
                var newLang = _langTextBox.Text?.Trim();
                // Repeats the converter's rule on the trimmed text; for example "  fr " becomes
                // "fr" and nothing happens if "fr" is already listed.
                if (!string.IsNullOrWhiteSpace(newLang) && !_model.SupportedLanguages.Contains(newLang))
                {
                    await _model.AddLanguageFromField();
                    GlobalNavigationManager.NavigateBack();
                }
            };

            _grid.Children.Add(_saveButton);
            // A 50-pixel row is appended, and SetRow with Count - 1 places the button in that new
            // last row, column 2.
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        #region Навигация
        public List<KeyValuePair<string, object>> AnotherArgs
        {
            get => _model.AnotherArgs;
            set => _model.AnotherArgs = value;
        }

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

        public bool NavigatingAway(string destinationRoute)
        {
            // Leaving is allowed without a prompt when nothing tracked has changed; otherwise the
            // answer from the unsaved-data dialog decides.
            return !_objectsChangeTracker.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
        }
        #endregion

        /// <summary>
        /// With fewer than two values the result is false, and a null collection counts as no
        /// conflict; ("fr", ["en"]) gives true, ("de", ["en","de"]) false, and ("  ", anything)
        /// false.
        /// </summary>
        public class SaveEnabledConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (values.Length < 2) return false;

                string? langName = values[0]?.ToString();
                var existingLangs = values[1] as ObservableCollection<string>;

                bool hasText = !string.IsNullOrWhiteSpace(langName);
                bool isNewLang = existingLangs == null || !existingLangs.Contains(langName);

                return hasText && isNewLang;
            }

            /// <summary>
            /// The enabled state is only read from the model, so converting back is never needed.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }
    }
}
