// Stand-in for WPF-UI (Wpf.Ui.Markup.ThemesDictionary, ControlsDictionary): the theme brushes and the control styles
// that the program looks up by key.
using System.Windows;
using System.Windows.Media;
using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;

namespace Wpf.Ui.Markup;

/// <summary>The brushes of the light or dark theme.</summary>
public class ThemesDictionary : ResourceDictionary
{
    private ApplicationTheme _theme;

    public ThemesDictionary()
    {
        Theme = ApplicationTheme.Light;
    }

    public ApplicationTheme Theme
    {
        get => _theme;
        set
        {
            // Only these five brushes are set, and every theme other than Dark gets the light
            // values. WPF-UI's ThemesDictionary instead loads a full theme resource dictionary for
            // the chosen theme.
            _theme = value;
            var dark = value == ApplicationTheme.Dark;
            this["ApplicationBackgroundBrush"] = Brush(dark ? Color.FromRgb(0x20, 0x20, 0x20) : Color.FromRgb(0xFA, 0xFA, 0xFA));
            this["SolidBackgroundFillColorTertiaryBrush"] = Brush(dark ? Color.FromRgb(0x28, 0x28, 0x28) : Color.FromRgb(0xF9, 0xF9, 0xF9));
            this["CardBackgroundFillColorDefaultBrush"] = Brush(dark ? Color.FromArgb(0x0D, 0xFF, 0xFF, 0xFF) : Color.FromArgb(0xB3, 0xFF, 0xFF, 0xFF));
            this["SurfaceStrokeColorDefaultBrush"] = Brush(Color.FromArgb(0x66, 0x75, 0x75, 0x75));
            this["AccentTextFillColorTertiaryBrush"] = Brush(dark ? SystemColors.AccentColorLight3 : SystemColors.AccentColorDark2);
        }
    }

    private static SolidColorBrush Brush(Color color)
    {
        var brush = new SolidColorBrush(color);
        brush.Freeze();
        return brush;
    }
}

/// <summary>The named control styles.</summary>
public class ControlsDictionary : ResourceDictionary
{
    public ControlsDictionary()
    {
        this["DefaultUiNumberBoxStyle"] = new Style(typeof(NumberBox));
        var dot = new Style(typeof(InfoBadge));
        dot.Setters.Add(new Setter(FrameworkElement.WidthProperty, 8.0));
        dot.Setters.Add(new Setter(FrameworkElement.HeightProperty, 8.0));
        dot.Setters.Add(new Setter(InfoBadge.ValueProperty, string.Empty));
        this["DotInfoBadgeStyle"] = dot;
    }
}
