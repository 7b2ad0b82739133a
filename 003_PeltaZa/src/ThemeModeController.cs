/*
 * Switches the UI between light and dark by applying the same choice to WPF-UI, to WPF's own
 * ThemeMode and to the Syncfusion theme controller, then records it in CurrentTheme. SetThemeMode
 * is the full path: it applies the theme, notifies ThemeChangeEvent subscribers, saves the choice
 * in user settings and then reapplies the Syncfusion settings. The brush getters read keys from
 * the application resources, so they return whatever the last applied theme put there, or null.
 */
using System.Windows;
using System.Windows.Media;
using PeltaZa.BL;
using PeltaZa.BL.Common.UserSettings;
using PeltaZa.BL.Enums;
using Syncfusion.SfSkinManager;
using Syncfusion.Themes.FluentDark.WPF;
using Syncfusion.Themes.FluentLight.WPF;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Appearance;

namespace PeltaZa.Handlers.Themes
{
    internal static class ThemeModeController
    {
        #region Public Methods

        public static void SetLightMode()
        {
            // A Mica backdrop is applied along with the theme, and SetDarkMode mirrors these
            // steps. Calling either method on its own neither raises ThemeChangeEvent nor saves
            // the setting.
            ApplicationThemeManager.Apply(Wpf.Ui.Appearance.ApplicationTheme.Light, Wpf.Ui.Controls.WindowBackdropType.Mica);

            Application.Current.ThemeMode = ThemeMode.Light;
            SfThemesController.SetLightMode();
            CurrentTheme = EnumTheme.Light;
        }

        public static void SetDarkMode()
        {
            ApplicationThemeManager.Apply(Wpf.Ui.Appearance.ApplicationTheme.Dark, Wpf.Ui.Controls.WindowBackdropType.Mica);

            Application.Current.ThemeMode = ThemeMode.Dark;
            SfThemesController.SetDarkMode();
            CurrentTheme = EnumTheme.Dark;
        }
        #endregion Public Methods

        #region Public Methods

        public static void SetThemeMode(EnumTheme enumTheme)
        {
            switch (enumTheme)
            {
                case EnumTheme.Dark:
                    SetDarkMode();
                    // The sender is null because the class is static; subscribers get the new
                    // theme as the event argument.
                    ThemeChangeEvent(null, EnumTheme.Dark);
                    break;

                case EnumTheme.Light:
                    SetLightMode();
                    ThemeChangeEvent(null, EnumTheme.Light);
                    break;
            }

            // Values other than Dark and Light skip both the apply step and the event, but they
            // are still saved and followed by ApplyThemeSettings. A failure while saving is
            // swallowed, so the rest of the change still runs.
            try
            {
                UserSettingsManager.SetThemeMode(enumTheme);
            }
            catch
            {
            }

            SfThemesController.ApplyThemeSettings();
        }

        public static Brush? GetCurrentThemeBackgroundBrush()
        {
            return Application.Current.Resources["ApplicationBackgroundBrush"] as Brush;
        }

        public static Brush? GetCurrentThemeBackgroundTertiaryBrush()
        {
            return Application.Current.Resources["SolidBackgroundFillColorTertiaryBrush"] as Brush;
        }

        public static Brush? GetCurrentThemeCardBackgroundBrush()
        {
            return Application.Current.Resources["CardBackgroundFillColorDefaultBrush"] as Brush;
        }

        public static Brush? GetCurrentThemeStrokeBrush()
        {
            return Application.Current.Resources["SurfaceStrokeColorDefaultBrush"] as Brush;
        }

        public static Brush? GetCurrentThemeAccentBrush()
        {
            return Application.Current.Resources["AccentTextFillColorTertiaryBrush"] as Brush;
        }

        public static ApplicationTheme GetCurrentTheme()
        {
            return ApplicationThemeManager.GetAppTheme();
        }

        public static Brush? GetCurrentThemeSelectionGrayBrush()
        {
            // Checks WPF-UI's reported theme rather than CurrentTheme. Any theme other than dark
            // gets a fixed light gray, 242 on each channel at about 95% opacity, built anew on
            // every call.
            if (GetCurrentTheme() == Wpf.Ui.Appearance.ApplicationTheme.Dark)
            {
                return Application.Current.Resources["CardBackgroundFillColorDefaultBrush"] as Brush;
            }

            return new SolidColorBrush(Color.FromArgb(242, 242, 242, 242));
        }

        public static Brush? GetCurrentThemeTextBrush()
        {
            if (GetCurrentTheme() == Wpf.Ui.Appearance.ApplicationTheme.Dark)
            {
                return Brushes.White;
            }

            return Brushes.Black;
        }

        public static void UnsubscribeFromThemeChange(EventHandler<EnumTheme> handler)
        {
            if (handler != null)
            {
                ThemeChangeEvent -= handler;
            }
        }
        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// Starts with an empty delegate, so raising the event never fails, even when nothing has
        /// subscribed.
        /// </summary>
        public static event EventHandler<EnumTheme> ThemeChangeEvent = delegate { };
        #endregion Event Handlers

        #region Public Properties

        /// <summary>
        /// Initialised from the saved user setting when the class is initialised, before any theme
        /// has been applied.
        /// </summary>
        public static EnumTheme CurrentTheme { get; private set; } = UserSettingsManager.ThemeMode;
        #endregion Public Properties
    }
}
