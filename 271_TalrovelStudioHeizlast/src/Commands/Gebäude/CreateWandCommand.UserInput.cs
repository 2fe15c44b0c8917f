/*
 * Gathers wall input from positional arguments 1 to 7: type, short designation, direction,
 * deduction flag and wall thickness, then up to two points at 6 and 7, with any missing point
 * picked interactively. SetGrippedPointFromArgs and GetUserInputGrippedPointsInteractive both
 * build on whatever GrippedPoints already holds, so a single point left from the previous run
 * becomes the wall's start. After the points are known, changed CAD objects are registered with
 * the heating-load provider.
 */
#region

using Talrovel.Common.Exceptions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.ViewModels;

#endregion

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    /// <summary>
    ///     Befehl zum Setzen einer Wand. Beim Ausführen des Befehls wird das Poylgon durch 2 Punkte
    ///     abgegriffen und gesetzt
    /// </summary>
    public partial class CreateWandCommand
    {
        protected override void GetUserInputUValueType(int argumentNr)
        {
            CommandOptions.UValueType = BauteilTypExtensions.GetTypeFromString(this.GetCommandArgs(argumentNr)) ?? CommandOptions.UValueType ?? BauteilTyp.AW;

            // Any type outside the Wand group is replaced by AW.
            if (CommandOptions.UValueType.Value.GetBauteilTypGruppe() != BauteilTypGruppe.Wand)
            {
                CommandOptions.UValueType = BauteilTyp.AW;
            }
        }


        protected override bool SetGrippedPointFromArgs(int argumentNr)
        {
            var point = this.GetCommandArgsAsPoint(argumentNr);

            if (point != null)
            {
                if (GrippedPoints == null)
                {
                    GrippedPoints = new[] { point.Value };
                }
                else if (GrippedPoints.Length == 1)
                {
                    GrippedPoints = new[] { GrippedPoints[0], point.Value };
                }
            }

            return (point != null);
        }

        /// <summary>
        ///     Erfasst die abzugreifenden Punkte interaktiv im Cad
        /// </summary>
        private bool GetUserInputGrippedPointsInteractive()
        {
            CommandOptions.UserInputWallEnabled = true;
            try
            {
                // With no point held the user picks both; with one held only the end point is
                // asked for; with two held nothing is asked and true is returned.
                if (GrippedPoints == null)
                {
                    GrippedPoints = CadDocument.UserActions.StartTwoPointSelection("Erster Punkt", "Zweiter Punkt");
                    return GrippedPoints != null;
                }

                if (GrippedPoints.Length == 1)
                {
                    var point = CadDocument.UserActions.StartOnePointSelection("Nächster Punkt");
                    if (point == null)
                    {
                        return false;
                    }

                    GrippedPoints = new[] { GrippedPoints[0], point.Value };
                }

                return true;
            }
            finally
            {
                // The flag is reset even when the selection throws.
                CommandOptions.UserInputWallEnabled = false;
            }
        }

        /// <summary>
        ///     Erfasst die übergebenen Argumente zu Punkten
        /// </summary>
        private bool GetUserInputGrippedPoints()
        {
            SetGrippedPointFromArgs(6);
            SetGrippedPointFromArgs(7);

            if (GrippedPoints == null || GrippedPoints.Length == 1)
            {
                return GetUserInputGrippedPointsInteractive();
            }

            return true;
        }

        public override bool GetUserInput()
        {
            GetUserInputUValueType(1);
            GetUserInputUValueKurzBezeichnung(2);
            GetUserInputUhrzeigersinn(3);
            GetUserInputAbzugsflaeche(4);
            GetUserInputWandstaerke(5);
            if (!GetUserInputGrippedPoints()) return false;

            using (this.UiServices.CreateWaitCursor())
            {
                // Runs under a wait cursor once the points are known and reports progress through
                // ProgressIndicator.
                HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.RegisterCadObjectsIfHaveBeenChanged(ProgressIndicator);
            }

            // When the points came from arguments, the command runs once and does not repeat.
            if (this.GetCommandArgsAsPoint(6) != null)
            {
                IsAutoRepeatCommand = false;
            }
            return true;
        }
    }
}
