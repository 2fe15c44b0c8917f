/*
 * Registers a visible "ChangeManufacturer" command that, when asked for user input, passes the
 * calculation document's current IsManufacturerSelected value to its SelectManufacturer via
 * ExecuteInUiThread on the calling thread's dispatcher; non-interactive execution does nothing.
 */
using System.Windows.Threading;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Commands;
using Talrovel.Ui.Wpf;

namespace Talrovel.Studio.Dpni.Commands
{
  [CommandRegistration("ChangeManufacturer", Hidden = false)]
  internal class ChangeManufacturerCommand : HaustechnikCommand
  {
    private readonly DocumentContext _documentContext;

    public ChangeManufacturerCommand(DocumentContext documentContext)
    {
      _documentContext = documentContext;
      IsExecutedAsync = false;
    }

    public override bool GetUserInput()
    {
      Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => _documentContext.CalculationDocument.SelectManufacturer(_documentContext.CalculationDocument.IsManufacturerSelected));
      // True is returned whatever the selection call did.
      return true;
    }
    public override void ExecuteNonInteractive()
    {
    }
  }
}
