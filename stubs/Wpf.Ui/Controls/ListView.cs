// Stand-in for WPF-UI (Wpf.Ui.Controls.ListView): the program uses it as the WPF ListView.
namespace Wpf.Ui.Controls;

public class ListView : System.Windows.Controls.ListView
{
}
