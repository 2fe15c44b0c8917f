using System.Windows.Input;
using Talrovel.Common.Graphics;

namespace Talrovel.Common.Commands
{
  /// <summary>
  /// Offers a WPF command, bound to a fixed parameter, as a named command with a hint and an image
  /// (for example in a document's command list).
  /// </summary>
  public class WpfCommandAdapter : Command
  {
    private readonly ICommand _command;
    private readonly object _parameter;
    private readonly LazyLoadedImage _image;

    public WpfCommandAdapter(string id, string name, string description, ICommand command, object parameter, LazyLoadedImage image)
      : base(id)
    {
      Name = name;
      Description = description;
      _command = command;
      _parameter = parameter;
      _image = image;
    }

    public override System.Windows.Media.ImageSource Image
    {
      get { return _image?.Image; }
      set { }
    }

    public override bool CanExecute(object parameter)
    {
      return _command.CanExecute(_parameter);
    }

    public override void Execute(object parameter)
    {
      _command.Execute(_parameter);
    }
  }
}
