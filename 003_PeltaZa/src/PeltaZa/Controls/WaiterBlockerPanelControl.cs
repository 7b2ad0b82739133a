/*
 * A full-size overlay, hidden by default, made of a translucent grid holding an indeterminate
 * progress ring. The grid's background follows the theme: light grey in the light theme and dim
 * grey otherwise.
 */
using PeltaZa.BL.Enums;
using PeltaZa.Handlers.Themes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls {
    internal class WaiterBlockerPanelControl : UserControl {
        private Grid _grid;
        /// <summary>
        /// The ring is collapsed separately from the control, so showing the spinner needs both
        /// made visible.
        /// </summary>
        public ProgressRing _progressRing = new() {
            IsIndeterminate = true,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Visibility = Visibility.Collapsed
        };

        public WaiterBlockerPanelControl() {
            Visibility = Visibility.Collapsed;
            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;

            _grid = new();
            _grid.VerticalAlignment = VerticalAlignment.Stretch;
            _grid.HorizontalAlignment = HorizontalAlignment.Stretch;

            ThemeModeController.ThemeChangeEvent += ThemeModeController_ThemeChangeEvent;

            _grid.Background = Brushes.Gray;
            // Opacity applies to the whole grid, so the progress ring is also drawn at 40%.
            _grid.Opacity = 0.4;
            _grid.Children.Add(_progressRing);
            Content = _grid;

            // Replaces the Gray set above with the current theme's colour.
            ThemeModeController_ThemeChangeEvent(this, ThemeModeController.CurrentTheme);
        }

        private void ThemeModeController_ThemeChangeEvent(object? sender, EnumTheme e) {
            if (e == EnumTheme.Light) {
                _grid.Background = Brushes.LightGray;
            }
            else {
                _grid.Background = Brushes.DimGray;
            }
        }
    }
}
