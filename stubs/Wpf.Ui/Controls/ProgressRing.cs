// Stand-in for WPF-UI (Wpf.Ui.Controls.ProgressRing): shown as the WPF ProgressBar, which also runs indeterminate.
namespace Wpf.Ui.Controls;

public class ProgressRing : System.Windows.Controls.ProgressBar
{
    public ProgressRing()
    {
        MinWidth = 40;
        MinHeight = 6;
    }
}
