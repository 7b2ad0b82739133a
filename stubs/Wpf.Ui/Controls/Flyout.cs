// Stand-in for WPF-UI (Wpf.Ui.Controls.Flyout): content shown in a popup while IsOpen is set, built on the WPF Popup.
using System.Windows.Controls.Primitives;

namespace Wpf.Ui.Controls;

public class Flyout : Popup
{
    public Flyout()
    {
        StaysOpen = false;
        AllowsTransparency = true;
        Placement = PlacementMode.Bottom;
    }
}
