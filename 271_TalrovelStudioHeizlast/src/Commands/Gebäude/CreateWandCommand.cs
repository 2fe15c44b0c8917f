/*
 * Registers the GripWall command, which creates a wall graphic of the entity type that matches the
 * chosen U-value type and then prepares the points for the next automatic repetition.
 */
#region

using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    /// <summary>
    ///     Befehl zum Setzen einer Wand. Beim Ausführen des Befehls wird das Poylgon durch 2 Punkte
    ///     abgegriffen und gesetzt
    /// </summary>
    [CommandRegistration("GripWall",
        CommandAdapterType = typeof (IsHeizlastRunningAsGrundrissCommandAdapter)
        )]
    public partial class CreateWandCommand : CreateBauteilCommand
    {
        public CreateWandCommand()
        {
            IsAutoRepeatCommand = true;
        }

        /// <summary>
        ///     hier wird die Wand unter Interpretation der 2 definierenden Punkte je nach Wandtyp erfasst
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            // Only AW, IW, WD and GW have a wall graphic; any other type throws.
            switch (CommandOptions.UValueType)
            {
                case BauteilTyp.AW:
                    WandGraphic<AussenwandEntity>.Create(CadEditor, GrippedPoints, CommandOptions);
                    break;
                case BauteilTyp.IW:
                    WandGraphic<InnenwandEntity>.Create(CadEditor, GrippedPoints, CommandOptions);
                    break;
                case BauteilTyp.WD:
                    WandGraphic<VirtuelleWandEntity>.Create(CadEditor, GrippedPoints, CommandOptions);
                    break;
                case BauteilTyp.GW:
                    WandGraphic<GaubenwandEntity>.Create(CadEditor, GrippedPoints, CommandOptions);
                    break;
                default:
                    throw new InvalidUserOperationException("Nicht definierter Wandtyp!");
            }
            // Outside a script, the end point becomes the only held point, so the repeated command
            // asks just for the next point and consecutive walls join; in a script the points are
            // cleared.
            GrippedPoints = CommandInterpreter.IsExecutingScript ? null : new[] { GrippedPoints[1] };
        }

        public override string ToCommandString()
        {
            // The fields follow the argument positions read by GetUserInput: type, designation, M
            // or G for the direction, '-' or '+' for the deduction flag, thickness in cm, then the
            // points or '-'.
            return string.Format("{0} {1} {2} {3} {4} {5} {6}", CommandRegistration.CommandString, CommandOptions.UValueType, CommandOptions.UValueKurzBezeichnung, CommandOptions.MitUhrzeigersinn ? "M" : "G", CommandOptions.Abzugsflaeche ? "-" : "+", CommandOptions.WandstaerkeCm, GrippedPoints != null ? Talrovel.Studio.CadApi.Commands.CadApiCommand.Point3dToString(GrippedPoints) : "-");
        }
    }
}
