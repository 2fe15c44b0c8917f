/*
 * Registers the "SetRoomSymbol" command, enabled through the Grundriss command adapter. It inserts
 * the library symbol with component id "RS" and repeats automatically. It runs synchronously, and
 * the base class does the rest.
 */
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Hydraulic.Cad;
using Talrovel.Studio.Hydraulic.Cad.Commands;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
  [CommandRegistration("SetRoomSymbol", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
  public class AddRaumSymbolCommand : AddComponentCommand
  {
    #region Public Constructors

    public AddRaumSymbolCommand()
    {
      IsAutoRepeatCommand = true;
      IsExecutedAsync     = false;
      BauteilToAdd = BauteilLibrary.Instance.GetSymbol(new ComponentId("RS"));
    }

    #endregion
  }
}
