// Stand-in for Syncfusion.SfSkinManager.WPF (Syncfusion.SfSkinManager): gives elements a named theme, with the font
// and primary (selection) colour registered for that theme.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.SfSkinManager;

/// <summary>The settings of a theme.</summary>
public interface IThemeSetting
{
    double BodyFontSize { get; set; }

    FontFamily FontFamily { get; set; }

    Brush PrimaryBackground { get; set; }
}

public class Theme(string themeName)
{
    public string ThemeName { get; } = themeName;
}

public static class SfSkinManager
{
    public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached(
        "Theme", typeof(Theme), typeof(SfSkinManager), new PropertyMetadata(null));

    private static readonly Dictionary<string, IThemeSetting> Settings = new();

    public static void RegisterThemeSettings(string themeName, IThemeSetting themeSetting)
    {
        Settings[themeName] = themeSetting;
    }

    public static Theme GetTheme(DependencyObject obj) => (Theme)obj.GetValue(ThemeProperty);

    /// <summary>Marks the element with the theme and applies the theme's registered font and primary colour.</summary>
    public static void SetTheme(DependencyObject obj, Theme theme)
    {
        obj.SetValue(ThemeProperty, theme);
        if (theme == null || obj is not Control control || !Settings.TryGetValue(theme.ThemeName, out var setting))
        {
            return;
        }

        if (setting.FontFamily != null)
        {
            control.FontFamily = setting.FontFamily;
        }

        if (setting.BodyFontSize > 0)
        {
            control.FontSize = setting.BodyFontSize;
        }

        if (setting.PrimaryBackground != null)
        {
            control.Resources[SystemColors.HighlightBrushKey] = setting.PrimaryBackground;
        }
    }
}
