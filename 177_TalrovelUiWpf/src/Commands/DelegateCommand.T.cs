using System;
using System.Windows.Input;

namespace Talrovel.Ui.Wpf.Commands
{
  /// <summary>
  /// Command that calls the given delegate with the command parameter (for example the list item a
  /// button of an item template stands for), like <see cref="DelegateCommand"/> does without one.
  /// </summary>
  public partial class DelegateCommand<T> : ICommand
  {
    private readonly Action<T> _execute;

    public DelegateCommand(Action<T> execute)
    {
      _execute = execute ?? throw new ArgumentNullException(nameof(execute));
    }

    public event EventHandler CanExecuteChanged
    {
      add => CommandManager.RequerySuggested += value;
      remove => CommandManager.RequerySuggested -= value;
    }

    public void Execute(T parameter)
    {
      _execute(parameter);
    }

    bool ICommand.CanExecute(object parameter) => CanExecute(parameter is T t ? t : default);

    void ICommand.Execute(object parameter) => Execute((T)parameter);
  }
}
