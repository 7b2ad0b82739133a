/*
 * Shows a single icon inside a rounded, padded Border and recolors the border background and the
 * icon foreground as the mouse enters, presses, releases and leaves. Releasing the left button
 * raises Clicked and, when PauseMilliseconds is positive, disables the control for that long.
 * Theme changes swap the hover, pressed and normal foreground brushes. A non-null
 * OverrideForegroundBrush outranks both the themed and the disabled foreground. Every enable
 * change runs CheckEnabled, which restores the normal visuals and attaches or detaches the mouse
 * handlers.
 */
using PeltaZa.BL.Enums;
using PeltaZa.Handlers.Themes;
using PeltaZa.Resources.Styles;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls
{
    internal class IconicButton : UserControl
    {
        private Border _border;

        protected IconElement _iconElement;

        /// <summary>
        /// Null means the foreground follows the theme and enabled state; the setter applies a new
        /// value to the icon immediately.
        /// </summary>
        private Brush? _overrideForegroundBrush;

        public Brush? OverrideForegroundBrush
        {
            get => _overrideForegroundBrush;
            set
            {
                _overrideForegroundBrush = value;

                ApplyNormalForeground();
            }
        }

        private Brush basicBackgroundBrush = ButtonStyle.BasicBorderBackgroundBrush;

        /// <summary>
        /// These defaults for hover, pressed and normal foreground are replaced by the theme
        /// handler the constructor runs, but only for the Light or Dark theme.
        /// </summary>
        private Brush hoverBackgroundBrush = Brushes.Gray;

        private Brush clickedBackgroundBrush = Brushes.DimGray;

        private Brush basicForegroundBrush = Brushes.DimGray;

        private Brush disabledForegroundBrush = ButtonStyle.DisabledForegroundBrush;

        /// <summary>
        /// Zero or negative means no pause after a click; a positive value disables the button for
        /// about that many milliseconds.
        /// </summary>
        public int PauseMilliseconds;

        public event EventHandler? Clicked = (a, b) => { };

        protected Grid grid;

        public IconicButton(IconElement iconElement)
        {
            _iconElement = iconElement;

            CreateBorder();

            Content = _border;

            IsEnabledChanged += IconicButton_IsEnabledChanged;
            MouseEnter += IconicButton_MouseEnter;
            MouseLeave += IconicButton_MouseLeave;
            MouseLeftButtonDown += IconicButton_MouseLeftButtonDown;
            MouseLeftButtonUp += IconicButton_MouseLeftButtonUp;

            ThemeModeController.ThemeChangeEvent += ThemeModeController_ThemeChangeEvent;
            // Calling the handler directly with CurrentTheme applies the current theme's brushes
            // now rather than waiting for the next theme change.
            ThemeModeController_ThemeChangeEvent(null, ThemeModeController.CurrentTheme);
        }

        public void SetIcon(IconElement iconElement)
        {
            if (grid == null)
            {
                return;
            }

            // Clearing first keeps exactly one icon in the grid; CheckEnabled then gives the new
            // icon the right foreground.
            grid.Children.Clear();

            _iconElement = iconElement;
            _iconElement.VerticalAlignment = VerticalAlignment.Center;
            _iconElement.HorizontalAlignment = HorizontalAlignment.Center;

            grid.Children.Add(_iconElement);

            CheckEnabled();
        }

        private void IconicButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            CheckEnabled();
        }

        protected void CheckEnabled()
        {

            // Removing each handler before adding it keeps it attached once, because the
            // constructor already attached them and this method runs on every enable change and
            // icon swap.
            if (IsEnabled)
            {
                MouseEnter -= IconicButton_MouseEnter;
                MouseLeave -= IconicButton_MouseLeave;
                MouseLeftButtonDown -= IconicButton_MouseLeftButtonDown;
                MouseLeftButtonUp -= IconicButton_MouseLeftButtonUp;

                ApplyNormalForeground();

                MouseEnter += IconicButton_MouseEnter;
                MouseLeave += IconicButton_MouseLeave;
                MouseLeftButtonDown += IconicButton_MouseLeftButtonDown;
                MouseLeftButtonUp += IconicButton_MouseLeftButtonUp;
            }
            else
            {
                // Resetting the background clears a hover or pressed color left when the button is
                // disabled under the pointer, as RaisePause does right after a release.
                ApplyNormalForeground();
                _border.Background = basicBackgroundBrush;

                MouseEnter -= IconicButton_MouseEnter;
                MouseLeave -= IconicButton_MouseLeave;
                MouseLeftButtonDown -= IconicButton_MouseLeftButtonDown;
                MouseLeftButtonUp -= IconicButton_MouseLeftButtonUp;
            }
        }

        private void ApplyNormalForeground()
        {
            if (_iconElement == null)
            {
                return;
            }

            // Example: with no override and IsEnabled false, the icon gets
            // disabledForegroundBrush; any override wins regardless of state.
            Brush desired =
                OverrideForegroundBrush
                ?? (IsEnabled ? basicForegroundBrush : disabledForegroundBrush);

            _iconElement.Foreground = desired;
        }

        private void ThemeModeController_ThemeChangeEvent(object? sender, EnumTheme e)
        {
            if (e == EnumTheme.Light)
            {
                hoverBackgroundBrush = ButtonStyle.LightHoverBackgroundBrush;
                clickedBackgroundBrush = ButtonStyle.LightClickedBackgroundBrush;
                basicForegroundBrush = ButtonStyle.LightBasicForegroundBrush;
            }
            else if (e == EnumTheme.Dark)
            {
                hoverBackgroundBrush = ButtonStyle.DarkHoverBackgroundBrush;
                clickedBackgroundBrush = ButtonStyle.DarkClickedBackgroundBrush;
                basicForegroundBrush = ButtonStyle.DarkBasicForegroundBrush;
            }

            ApplyNormalForeground();
        }

        private void IconicButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The pointer is still over the control, so the hover background returns and the
            // pressed foreground set on mouse-down is undone.
            _border.Background = hoverBackgroundBrush;
            ApplyNormalForeground();
            Clicked?.Invoke(this, e);

            // Clicked has already run while the button was enabled; with PauseMilliseconds at 500,
            // further clicks are then blocked for about half a second.
            if (PauseMilliseconds > 0)
            {
                RaisePause();
            }
        }

        /// <summary>
        /// ConfigureAwait(true) resumes on the UI thread, which setting the IsEnabled dependency
        /// property requires; both the disable and the re-enable pass through CheckEnabled.
        /// </summary>
        private async void RaisePause()
        {
            IsEnabled = false;
            await Task.Delay(PauseMilliseconds).ConfigureAwait(true);
            IsEnabled = true;
        }

        private void IconicButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The pressed foreground ignores OverrideForegroundBrush; mouse-up or mouse-leave
            // restores the normal one.
            _border.Background = clickedBackgroundBrush;

            _iconElement.Foreground = ButtonStyle.IconicLeftMouseDownForegroundBrush;
        }

        private void IconicButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // No mouse capture is taken, so pressing and then leaving cancels the pressed look,
            // and a release made elsewhere raises no Clicked.
            _border.Background = basicBackgroundBrush;
            ApplyNormalForeground();
        }

        private void IconicButton_MouseEnter(object sender, MouseEventArgs e)
        {
            _border.Background = hoverBackgroundBrush;
        }

        private void CreateBorder()
        {
            _border = new Border();

            grid = new Grid();
            grid.Children.Add(_iconElement);

            _iconElement.VerticalAlignment = VerticalAlignment.Center;
            _iconElement.HorizontalAlignment = HorizontalAlignment.Center;

            grid.VerticalAlignment = VerticalAlignment.Center;
            grid.HorizontalAlignment = HorizontalAlignment.Center;

            _border.CornerRadius = new CornerRadius(5);
            _border.Padding = new Thickness(5);

            _border.Child = grid;
            _border.Background = basicBackgroundBrush;
            _border.VerticalAlignment = VerticalAlignment.Center;
            _border.HorizontalAlignment = HorizontalAlignment.Center;
        }
    }
}
