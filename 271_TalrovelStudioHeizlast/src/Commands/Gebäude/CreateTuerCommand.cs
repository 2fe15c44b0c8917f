#region

using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

#endregion

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    /// <summary>
    ///     Befehl zum Setzen einer Tür mit 5 Punkten
    /// </summary>
    [CommandRegistration("GripDoor",
        CommandAdapterType = typeof (IsHeizlastRunningAsGrundrissCommandAdapter)
        )]
    public partial class CreateTuerCommand : CreateFensterCommand
    {
        /// <summary>
        ///     hier wird das Bauteil unter Interpretation der 5 definierenden Punkte je nach Bauteiltyp erfasst
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            // Only AT and IT are handled; GetUserInputUValueType normally ensures one of them,
            // otherwise the command fails with a user error.
            switch (CommandOptions.UValueType)
            {
                case BauteilTyp.AT:
                    TuerGraphic<AussentuerEntity>.Create(CadDocument.Drawing, GrippedPoints, CommandOptions);
                    break;
                case BauteilTyp.IT:
                    TuerGraphic<InnentuerEntity>.Create(CadDocument.Drawing, GrippedPoints, CommandOptions);
                    break;
                default:
                    throw new InvalidUserOperationException("Nicht definierter Türentyp!");
            }
            // GrippedPoints zurücksetzen, um evtl. Nachfolger-Befehle kontrolliert auszuführen
            GrippedPoints = null;
        }
    }
}
