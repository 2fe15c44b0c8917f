/*
 * Registers the GripFloor command, which reads the type, the short designation and the outline
 * points, creates the manual horizontal component graphic from them and clears the points; it
 * repeats automatically after each run.
 */
#region

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;

using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
#endregion

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    /// <summary>
    ///     Befehl zum Setzen eines horizontalen Bauteils. Beim Ausführen des Befehls wird das Polygon
    ///     abgegriffen und gesetzt
    /// </summary>
    [CommandRegistration("GripFloor", CommandAdapterType = typeof (IsHeizlastRunningAsGrundrissCommandAdapter)
        )]
    public partial class CreateHorizontalesBauteilCommand : CreateBauteilCommand
    {
        public CreateHorizontalesBauteilCommand()
        {
            IsAutoRepeatCommand = true;
        }

        public override void ExecuteNonInteractive()
        {
            HorizontalesBauteilGraphicFactory.CreateManuelleGraphic(CommandOptions.UValueType.Value, CommandOptions.UValueKurzBezeichnung, GrippedPoints, default(Teigha.Geometry.Point3d), 0,
                CommandOptions.Abzugsflaeche);
            // GrippedPoints zurücksetzen, um evtl. Nachfolger-Befehle kontrolliert auszuführen
            GrippedPoints = null;
        }

        public override bool GetUserInput()
        {
            CommandOptions.UserInputHorizontalesBauteilEnabled = false;

            GetUserInputUValueType(1);
            // Abzugsflaeche is derived from the type alone: only AB marks the component as a
            // deduction area.
            CommandOptions.Abzugsflaeche = CommandOptions.UValueType == BauteilTyp.AB;
            GetUserInputUValueKurzBezeichnung(2);
            // Arguments are positional: 1 is the type, 2 the short designation, and 3 onward the
            // outline points.
            return GetUserInputGrippedPoints(3);
        }

        public override string ToCommandString()
        {
            // Placeholder {4} (the points, or '-' when none) comes before {3} (the sign), so the
            // string reads command, type, designation, points, sign; GetUserInput never reads the
            // sign back and takes Abzugsflaeche from the type.
            return string.Format("{0} {1} {2} {4} {3}", CommandRegistration.CommandString, CommandOptions.UValueType, CommandOptions.UValueKurzBezeichnung,
                CommandOptions.Abzugsflaeche ? "-" : "+", GrippedPoints != null ? Talrovel.Studio.CadApi.Commands.CadApiCommand.Point3dToString(GrippedPoints) : "-");
        }
    }
}
