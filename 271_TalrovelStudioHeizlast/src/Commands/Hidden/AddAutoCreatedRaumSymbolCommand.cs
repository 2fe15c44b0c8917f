using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Hydraulic.Cad.Commands;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Command zum Hinzufügen eines Raums, bei dem die Eigenschaft AutoCreated automatisch auf true gesetzt wird.
    /// Die Eigenschaft darf später nicht mehr auf true gesetzt werden!
    /// </summary>
    [CommandRegistration("ADDAUTORS", Hidden = true)]
    class AddAutoCreatedRaumSymbolCommand : AddComponentCommand
    {
        public override bool GetUserInput()
        {
            // If the base command's input is cancelled, no room is marked. Otherwise the new room
            // gets IsAutoCreated set before it is returned.
            if (!base.GetUserInput())
            {
                return false;
            }

            (SelectedEntity as RaumEntity).IsAutoCreated = true;

            return true;
        }

        public AddAutoCreatedRaumSymbolCommand() 
        {
            IsExecutedAsync = false;
        }
    }
}
