/*
 * Builds the global settings page in code. It is a vertical stack with a header, a theme switch, a
 * default-language row with add and delete buttons, a rental checkbox for unverified accounts and
 * an employee group picker. The page creates its GlobalSettingsModel and sets it as DataContext
 * before building, so bindings that name model properties by nameof resolve against it. Label
 * texts come from MessagesRepository, with an English fallback when a key yields null. When
 * navigation returns to this page, a new model loaded from the repository replaces the
 * DataContext, and every bound control re-reads from it.
 */
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Navigation.NavigationManagement;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PeltaZa.Pages.GlobalSettingsPage
{
    internal class GlobalSettingsView : Page, INavigationPage
    {
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        private StackPanel _root;
        private ThemeModeChangeButton _themeButton;

        private GlobalSettingsModel _model;

        /// <summary>
        /// The model must exist before the UI is built, because the add button's handler is taken
        /// from _model while the rows are created.
        /// </summary>
        public GlobalSettingsView()
        {
            _model = new GlobalSettingsModel();
            DataContext = _model;
            BuildUi();
        }

        private void BuildUi()
        {
            _root = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Margin = new Thickness(24),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top
            };

            // The call order sets the top-to-bottom order of the rows, since each method appends
            // to _root.
            CreateHeader();
            CreateThemeSwitcher();
            CreateSupportedLanguageRow();
            CreateAllowRentForUnverifiedRow();
            CreateEmployeeGroupRow();

            Content = _root;
        }

        private void CreateHeader()
        {
            var header = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("GlobalSettings_Header") ?? "Settings",
                FontSize = 26,
                Margin = new Thickness(0, 0, 0, 16)
            };
            _root.Children.Add(header);
        }

        private void CreateThemeSwitcher()
        {
            var row = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 8)
            };

            var label = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("GlobalSettings_Theme") ?? "Theme",
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 14,
                Margin = new Thickness(0, 0, 8, 0)
            };

            _themeButton = new ThemeModeChangeButton
            {
                Margin = new Thickness(0)
            };

            row.Children.Add(label);
            row.Children.Add(_themeButton);
            _root.Children.Add(row);
        }

        private void CreateSupportedLanguageRow()
        {
            var stackPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 8)
            };

            var label = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("GlobalSettings_DefaultLanguage") ?? "Default language",
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 14,
                Margin = new Thickness(0, 0, 8, 0)
            };

            var combo = new ComboBox
            {
                Width = 240,
                Height = 37,
                Margin = new Thickness(0, 0, 0, 0)
            };
            // OneWay: the combo shows the model's list but never writes it back. The TwoWay
            // selection binding below routes a pick through the DefaultLanguage setter, which
            // saves at once.
            combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(GlobalSettingsModel.SupportedLanguages))
            {
                Mode = BindingMode.OneWay
            });
            combo.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(GlobalSettingsModel.DefaultLanguage))
            {
                Mode = BindingMode.TwoWay
            });

            var addButton = new Wpf.Ui.Controls.Button { Icon = new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24), Height = 37, Margin = new Thickness(8, 0, 0, 0) };
            // Adding happens on another page reached through navigation, not in this row.
            addButton.Click += _model.AddLanguageButton_Click;

            var deleteButton = new Wpf.Ui.Controls.Button { Icon = new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Delete24), Height = 37, Margin = new Thickness(8, 0, 0, 0) };
            // The lambda reads _model and the combo's SelectedItem at click time, so it acts on
            // the current model; with nothing selected, the click does nothing.
            deleteButton.Click += (_, _) =>
            {
                if (combo.SelectedItem is string lang)
                {
                    _model.DeleteLanguageButton_Click(lang);
                }
            };

            stackPanel.Children.Add(label);
            stackPanel.Children.Add(combo);
            stackPanel.Children.Add(addButton);
            stackPanel.Children.Add(deleteButton);
            _root.Children.Add(stackPanel);
        }
        private void CreateAllowRentForUnverifiedRow()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 8) };

            var label = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("GlobalSettings_AllowRentForUnverified") ?? "Allow rent for unverified accounts",
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 14,
                Margin = new Thickness(0, 0, 8, 0)
            };

            var checkbox = new CheckBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 32,
                Margin = new Thickness(0, 0, 0, 0)
            };
            // TwoWay, so ticking the box sets AllowRentForUnverifiedAccount, which saves right
            // away.
            checkbox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding(nameof(GlobalSettingsModel.AllowRentForUnverifiedAccount))
            {
                Mode = BindingMode.TwoWay
            });

            panel.Children.Add(label);
            panel.Children.Add(checkbox);
            _root.Children.Add(panel);
        }

        private void CreateEmployeeGroupRow()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 8) };

            var label = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("GlobalSettings_DefaultEmployeeGroup") ?? "Default employee group",
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 14,
                Margin = new Thickness(0, 0, 8, 0)
            };

            var combo = new ComboBox { Width = 240, Height = 37 };
            // The group list is read once while building. The combo shows each item's Name and
            // writes its Id to EmployeeGroupId, whose setter saves immediately.
            combo.ItemsSource = GroupsRepository.Instance.Get();
            combo.DisplayMemberPath = "Name";
            combo.SelectedValuePath = "Id";
            combo.SetBinding(Selector.SelectedValueProperty, new Binding(nameof(GlobalSettingsModel.EmployeeGroupId))
            {
                Mode = BindingMode.TwoWay
            });

            panel.Children.Add(label);
            panel.Children.Add(combo);
            _root.Children.Add(panel);
        }

        /// <summary>
        /// Nothing to prepare here; the model already loaded itself in the constructor.
        /// </summary>
        public void InitNavigation()
        {
        }

        public void NavigatedBack()
        {
            // The settings as the repository holds them now (a language added on /addsupportedlanguageview included).
            _model = new GlobalSettingsModel();
            // Setting DataContext to the new instance makes the bound combo boxes and checkbox
            // re-read their values from it.
            DataContext = _model;
        }

        /// <summary>
        /// Always allows leaving, since each value is already sent to the server as it is set.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            return true;
        }
    }
}
