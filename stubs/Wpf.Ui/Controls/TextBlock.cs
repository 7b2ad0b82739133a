// Stand-in for WPF-UI (Wpf.Ui.Controls.TextBlock): the program uses it as the plain WPF TextBlock.
namespace Wpf.Ui.Controls;

public class TextBlock : System.Windows.Controls.TextBlock
{
}
