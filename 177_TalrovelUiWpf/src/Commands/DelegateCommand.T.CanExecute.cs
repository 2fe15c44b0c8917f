using System;

namespace Talrovel.Ui.Wpf.Commands
{
  public partial class DelegateCommand<T>
  {
    private readonly Func<T, bool> _canExecute;

    /// <summary>
    /// A command that may be executed with a parameter only while canExecute allows it.
    /// </summary>
    public DelegateCommand(Action<T> execute, Func<T, bool> canExecute) : this(execute)
    {
      _canExecute = canExecute;
    }

    public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);
  }
}
