/*
 * Hosts a single theme toggle button. In the light theme it shows a moon icon that switches to
 * dark, and in any other theme a sun icon that switches to light. Each click puts the opposite
 * button in place at once and then asks ThemeModeController for the new mode. Theme changes made
 * elsewhere rebuild the button through ApplicationThemeManager.Changed.
 */
using PeltaZa.BL.Enums;
using PeltaZa.Handlers.Themes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls {
    internal class ThemeModeChangeButton : UserControl {
        public ThemeModeChangeButton() {
            var theme = ThemeModeController.GetCurrentTheme();

            // The handler ignores the accent colour argument; only the theme decides which button
            // is shown.
            ApplicationThemeManager_Changed(theme, Colors.Aqua);

            ApplicationThemeManager.Changed += ApplicationThemeManager_Changed;
        }

        private void ApplicationThemeManager_Changed(ApplicationTheme currentApplicationTheme, Color systemAccent) {
            Wpf.Ui.Controls.Button btn;

            // Any theme other than Light gets the sun button.
            if (currentApplicationTheme == ApplicationTheme.Light) {
                btn = LightThemeButton();
            }
            else {
                btn = DarkThemeButton();
            }

            // A new button is built on every call and replaces the previous one.
            Content = btn;
        }

        private Wpf.Ui.Controls.Button LightThemeButton() {
            Wpf.Ui.Controls.Button btn = new();

            var icon = new SymbolIcon() {
                Symbol = SymbolRegular.WeatherMoon24,
                FontSize = 14,
                Filled = false,
            };
            btn.Content = icon;

            btn.Click += LightButtonClicked;

            return btn;
        }

        private void LightButtonClicked(object sender, RoutedEventArgs e) {
            // Swaps the button before changing the theme, so the icon changes whether or not the
            // theme change raises an event.
            Content = DarkThemeButton();

            ThemeModeController.SetThemeMode(EnumTheme.Dark);
        }

        private Wpf.Ui.Controls.Button DarkThemeButton() {
            Wpf.Ui.Controls.Button btn = new();

            var icon = new SymbolIcon() {
                Symbol = SymbolRegular.WeatherSunny24,
                FontSize = 14,
                Filled = false,
            };
            btn.Content = icon;

            btn.Click += DarkButtonClicked;

            return btn;
        }

        private void DarkButtonClicked(object sender, RoutedEventArgs e) {
            Content = LightThemeButton();

            ThemeModeController.SetThemeMode(EnumTheme.Light);
        }
    }
}
