/*
 * Shared brushes for button states in light and dark themes: hover and pressed backgrounds,
 * default foregrounds, a gray for pressed icons and a dim gray for disabled content. The fields
 * are static and assignable, so reassigning one changes it for every later reader.
 */
using System.Windows.Media;

namespace PeltaZa.Resources.Styles;
internal static class ButtonStyle
{
    /// <summary>
    /// The pressed shade is six steps darker than the hover shade in both themes: 241 to 235 in
    /// light, and 52 to 46 in dark.
    /// </summary>
    public static SolidColorBrush LightHoverBackgroundBrush = new(Color.FromArgb(255, 241, 241, 241)); // #f1f1f1
    public static SolidColorBrush LightClickedBackgroundBrush = new(Color.FromArgb(255, 235, 235, 235)); // #ebebeb
    public static SolidColorBrush LightBasicForegroundBrush = Brushes.Black;

    public static SolidColorBrush DarkHoverBackgroundBrush = new(Color.FromArgb(255, 52, 52, 52)); // #343434
    public static SolidColorBrush DarkClickedBackgroundBrush = new(Color.FromArgb(255, 46, 46, 46));// #2e2e2e
    public static SolidColorBrush DarkBasicForegroundBrush = Brushes.White;

    public static SolidColorBrush IconicLeftMouseDownForegroundBrush = Brushes.Gray;

    public static SolidColorBrush DisabledForegroundBrush = Brushes.DimGray;

    public static SolidColorBrush BasicBorderBackgroundBrush = Brushes.Transparent;
}
