// Stand-in for Syncfusion.Themes.FluentDark.WPF and Syncfusion.Themes.FluentLight.WPF: the settings of the two themes.
using System.Windows.Media;
using Syncfusion.SfSkinManager;

namespace Syncfusion.Themes.FluentDark.WPF
{
    public class FluentDarkThemeSettings : IThemeSetting
    {
        public double BodyFontSize { get; set; }

        public FontFamily FontFamily { get; set; }

        public Brush PrimaryBackground { get; set; }
    }
}

namespace Syncfusion.Themes.FluentLight.WPF
{
    public class FluentLightThemeSettings : IThemeSetting
    {
        public double BodyFontSize { get; set; }

        public FontFamily FontFamily { get; set; }

        public Brush PrimaryBackground { get; set; }
    }
}
