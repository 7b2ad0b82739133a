// Stand-in for WPF-UI (Wpf.Ui.Controls.TypedEventHandler): an event handler that names its sender's type.
namespace Wpf.Ui.Controls;

public delegate void TypedEventHandler<in TSender, in TArgs>(TSender sender, TArgs args)
    where TSender : System.Windows.DependencyObject
    where TArgs : System.Windows.RoutedEventArgs;
