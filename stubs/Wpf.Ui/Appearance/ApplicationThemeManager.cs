// Stand-in for WPF-UI (Wpf.Ui.Appearance.ApplicationThemeManager, ApplicationTheme): switches the application's
// theme dictionary between light and dark and tells the listeners.
using System.Windows;
using System.Windows.Media;
using Wpf.Ui.Controls;
using Wpf.Ui.Markup;

namespace Wpf.Ui.Appearance;

public enum ApplicationTheme
{
    Unknown,
    Dark,
    Light,
    HighContrast,
}

public delegate void ThemeChangedEvent(ApplicationTheme currentApplicationTheme, Color systemAccent);

public static class ApplicationThemeManager
{
    private static ApplicationTheme _current = ApplicationTheme.Unknown;

    public static event ThemeChangedEvent Changed;

    /// <summary>
    /// Puts the theme's brushes (and the control styles) into the application resources and tells the listeners.
    /// The backdrop is left to the window: WPF draws Mica itself under its own Fluent theme.
    /// </summary>
    public static void Apply(ApplicationTheme applicationTheme, WindowBackdropType backgroundEffect = WindowBackdropType.Mica, bool updateAccent = true)
    {
        var resources = Application.Current?.Resources;
        if (resources == null)
        {
            return;
        }

        var themes = resources.MergedDictionaries.OfType<ThemesDictionary>().FirstOrDefault();
        if (themes == null)
        {
            themes = new ThemesDictionary();
            resources.MergedDictionaries.Add(themes);
        }

        if (!resources.MergedDictionaries.OfType<ControlsDictionary>().Any())
        {
            resources.MergedDictionaries.Add(new ControlsDictionary());
        }

        themes.Theme = applicationTheme;
        _current = applicationTheme;
        Changed?.Invoke(applicationTheme, SystemColors.AccentColor);
    }

    public static ApplicationTheme GetAppTheme()
    {
        if (_current == ApplicationTheme.Unknown)
        {
            var themes = Application.Current?.Resources.MergedDictionaries.OfType<ThemesDictionary>().FirstOrDefault();
            return themes?.Theme ?? ApplicationTheme.Unknown;
        }

        return _current;
    }
}
