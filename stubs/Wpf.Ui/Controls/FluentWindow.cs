// Stand-in for WPF-UI (Wpf.Ui.Controls.FluentWindow): a WPF Window whose content reaches into the title bar,
// where the program puts its own TitleBar.
using System.Windows;
using System.Windows.Shell;

namespace Wpf.Ui.Controls;

public enum WindowBackdropType
{
    None,
    Auto,
    Mica,
    Acrylic,
    Tabbed,
}

public class FluentWindow : Window
{
    public FluentWindow()
    {
        WindowChrome.SetWindowChrome(this, new WindowChrome
        {
            CaptionHeight = 0,
            GlassFrameThickness = new Thickness(-1),
            ResizeBorderThickness = new Thickness(4),
            UseAeroCaptionButtons = false,
        });
        SetResourceReference(BackgroundProperty, "ApplicationBackgroundBrush");
    }
}
