using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Talrovel.Common.Commands
{
  /// <summary>The commands an object offers, in the order they were added.</summary>
  public class CommandCollection : Collection<Command>
  {
  }

  /// <summary>An object that offers commands (a document in the project tree, ...).</summary>
  public interface ICommands
  {
    IEnumerable<Command> Commands { get; }
  }
}
