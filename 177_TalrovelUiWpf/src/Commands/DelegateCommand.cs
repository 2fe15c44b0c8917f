using System;
using System.Windows.Input;

namespace Talrovel.Ui.Wpf.Commands
{
  /// <summary>
  /// Command that calls the given delegates. Like the WPF commands, it is asked again whether it
  /// can execute whenever the command manager suggests it, or when RaiseCanExecuteChanged is called.
  /// </summary>
  public class DelegateCommand : ICommand
  {
    private readonly Action _execute;
    private readonly Func<bool> _canExecute;

    public DelegateCommand(Action execute) : this(execute, null)
    {
    }

    public DelegateCommand(Action execute, Func<bool> canExecute)
    {
      _execute = execute ?? throw new ArgumentNullException(nameof(execute));
      _canExecute = canExecute;
    }

    public event EventHandler CanExecuteChanged
    {
      add => CommandManager.RequerySuggested += value;
      remove => CommandManager.RequerySuggested -= value;
    }

    public bool CanExecute()
    {
      return _canExecute == null || _canExecute();
    }

    public void Execute()
    {
      _execute();
    }

    public void RaiseCanExecuteChanged()
    {
      CommandManager.InvalidateRequerySuggested();
    }

    bool ICommand.CanExecute(object parameter) => CanExecute();

    void ICommand.Execute(object parameter) => Execute();
  }
}
