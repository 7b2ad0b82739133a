/*
 * Theme brushes and Syncfusion SfDataGrid cell and header styles for the light and dark themes.
 * The brushes are built and frozen once, when the type initializes. Each of the four Style
 * properties builds a new sealed Style on every read rather than caching one, so every caller gets
 * its own instance.
 */
using Syncfusion.UI.Xaml.Grid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PeltaZa.Resources.Styles;
internal static class SfDatagridStyle
{
    /// <summary>
    /// A transparent brush, so the current cell gets no visible border color from this setting.
    /// </summary>
    public static Brush CurrentCellBorderBrush = CreateFrozenBrush(Colors.Transparent);

    public static Brush DarkRowSelectionBrush = CreateFrozenBrush(Color.FromArgb(255, 33, 67, 130)); // #214382
    public static Brush DarkBorderBrushProperty = CreateFrozenBrush(Color.FromArgb(255, 49, 52, 56)); // #313438
    public static Brush DarkBackground = CreateFrozenBrush(Color.FromArgb(255, 30, 31, 34)); // #1e1f22

    public static Brush LightBorderBrushProperty = CreateFrozenBrush(Color.FromArgb(255, 235, 236, 240)); // #ebecf0
    public static Brush LightRowSelectionBrush = CreateFrozenBrush(Color.FromArgb(255, 166, 210, 255)); // #a6d2ff
    /// <summary>
    /// Uses the stock white brush, which WPF already provides frozen.
    /// </summary>
    public static Brush LightBackground = Brushes.White;

    /// <summary>
    /// Expression-bodied, so every access calls the factory and allocates a new Style.
    /// </summary>
    public static Style DarkCellStyle => CreateDarkCellStyle();
    public static Style DarkHeaderStyle => CreateDarkHeaderStyle();
    public static Style LightCellStyle => CreateLightCellStyle();
    public static Style LightHeaderStyle => CreateLightHeaderStyle();

    private static Brush CreateFrozenBrush(Color color)
    {
        var brush = new SolidColorBrush(color);
        // Freezing makes the brush read-only, so it can be shared across styles and threads.
        // Trying to change its Color afterwards throws.
        brush.Freeze();
        return brush;
    }

    private static Style CreateDarkCellStyle()
    {
        var style = new Style(typeof(GridCell));
        // Only the left padding is 5, which moves cell text off the left border while the other
        // sides stay at 0.
        style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(5, 0, 0, 0)));
        style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1)));
        style.Setters.Add(new Setter(Control.BorderBrushProperty, DarkBorderBrushProperty));
        // Sealing locks the setters; adding one afterwards throws.
        style.Seal();
        return style;
    }

    private static Style CreateDarkHeaderStyle()
    {
        var style = new Style(typeof(GridHeaderCellControl));
        style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1)));
        style.Setters.Add(new Setter(Control.BorderBrushProperty, DarkBorderBrushProperty));
        // The header background and foreground brushes are frozen again on each call rather than
        // taken from shared fields.
        style.Setters.Add(new Setter(Control.BackgroundProperty, CreateFrozenBrush(Color.FromArgb(255, 22, 22, 22))));
        style.Setters.Add(new Setter(Control.ForegroundProperty, CreateFrozenBrush(Colors.White)));
        style.Seal();
        return style;
    }

    private static Style CreateLightCellStyle()
    {
        var style = new Style(typeof(GridCell));
        style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(5, 0, 0, 0)));
        style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1)));
        style.Setters.Add(new Setter(Control.BorderBrushProperty, LightBorderBrushProperty));
        style.Seal();
        return style;
    }

    private static Style CreateLightHeaderStyle()
    {
        var style = new Style(typeof(GridHeaderCellControl));
        // Unlike the dark header, this style sets no foreground, so header text keeps whatever the
        // grid otherwise supplies.
        style.Setters.Add(new Setter(Control.BackgroundProperty, CreateFrozenBrush(Color.FromArgb(255, 245, 245, 245))));
        style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1)));
        style.Setters.Add(new Setter(Control.BorderBrushProperty, LightBorderBrushProperty));
        style.Seal();
        return style;
    }
}
