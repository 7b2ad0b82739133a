/*
 * Keeps a static list of UI elements that use Syncfusion Fluent themes and switches all of them
 * together between the FluentLight and FluentDark themes. Nothing in this class removes an element
 * from the list. ApplyThemeSettings registers the main app font, a body font size of 15 and the
 * current accent brush as settings for both themes.
 */
using System.Collections.Generic;
using System.Windows;
using Syncfusion.SfSkinManager;
using Syncfusion.Themes.FluentDark.WPF;
using Syncfusion.Themes.FluentLight.WPF;

namespace PeltaZa.Handlers.Themes;
 internal static class SfThemesController
{
    private static List<UIElement> _themedElements = new List<UIElement>();
    private static Theme _darkTheme = new Theme("FluentDark");
    private static Theme _lightTheme = new Theme("FluentLight");
    public static void AddThemedElement(UIElement element)
    {
        _themedElements.Add(element);
        // Re-applies the current theme mode through ThemeModeController every time an element is
        // added.
        ThemeModeController.SetThemeMode(ThemeModeController.CurrentTheme);
    }
    public static void SetLightMode()
    {
        ApplyTheme(_lightTheme);  
    }
    public static void SetDarkMode()
    {
        ApplyTheme(_darkTheme);
    }
    private static void ApplyTheme(Theme theme)
    {
        foreach (var element in _themedElements)
        {
            SfSkinManager.SetTheme(element, theme);
        }
    }
    /// <summary>
    /// Both themes get the same settings, registered under the same names used for the Theme
    /// objects above.
    /// </summary>
    public static void ApplyThemeSettings()
    {
        FluentDarkThemeSettings darkThemeSettings = new FluentDarkThemeSettings();
        darkThemeSettings.BodyFontSize = 15;
        darkThemeSettings.FontFamily = PeltaZa.Handlers.Fonts.FontsController.MainAppFont;
        darkThemeSettings.PrimaryBackground =ThemeModeController.GetCurrentThemeAccentBrush();
        SfSkinManager.RegisterThemeSettings("FluentDark", darkThemeSettings);

        FluentLightThemeSettings lightThemeSettings = new FluentLightThemeSettings();
        lightThemeSettings.BodyFontSize = 15;
        lightThemeSettings.FontFamily = PeltaZa.Handlers.Fonts.FontsController.MainAppFont;
        lightThemeSettings.PrimaryBackground = ThemeModeController.GetCurrentThemeAccentBrush();
        SfSkinManager.RegisterThemeSettings("FluentLight", lightThemeSettings);
    }
}
