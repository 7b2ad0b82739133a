// Stand-in for WPF-UI (Wpf.Ui.Input.RelayCommand<T>): a command that runs the given action.
using System.Windows.Input;

namespace Wpf.Ui.Input;

public class RelayCommand<T>(Action<T> execute, Predicate<T> canExecute = null) : ICommand
{
    public event EventHandler CanExecuteChanged
    {
        add => CommandManager.RequerySuggested += value;
        remove => CommandManager.RequerySuggested -= value;
    }

    public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter is T t ? t : default);

    public void Execute(object parameter) => execute(parameter is T t ? t : default);
}
