using System;
using System.Windows.Input;
using System.Windows.Media;

namespace Talrovel.Common.Commands
{
  /// <summary>
  /// A command of the application: an id, a display name, a description and an image, and the
  /// <see cref="ICommand"/> members through which menus, tool bars and documents run it.
  /// </summary>
  public abstract class Command : ICommand
  {
    protected Command(string id)
    {
      this.ID = id;
    }

    public string ID { get; set; }

    public virtual string Name { get; set; }

    public virtual string Description { get; set; }

    public virtual ImageSource Image { get; set; }

    public event EventHandler CanExecuteChanged
    {
      add => CommandManager.RequerySuggested += value;
      remove => CommandManager.RequerySuggested -= value;
    }

    public virtual bool CanExecute(object parameter) => true;

    public abstract void Execute(object parameter);

    /// <summary>Whether the command can run without a parameter.</summary>
    public bool CanExecute() => this.CanExecute(null);

    /// <summary>Runs the command without a parameter.</summary>
    public void Execute() => this.Execute(null);

    public override string ToString() => this.Name ?? this.ID;
  }
}
