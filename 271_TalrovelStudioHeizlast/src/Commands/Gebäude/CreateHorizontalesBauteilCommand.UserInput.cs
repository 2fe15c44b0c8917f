/*
 * Collects the input for placing a horizontal building component. The U-value type is narrowed to
 * the floor or ceiling groups. The outline points come from consecutive command arguments or, when
 * none are given, from an interactive polyline. While points are gathered, the flag
 * UserInputHorizontalesBauteilEnabled is set and a PropertyChanged handler on
 * HeizlastGewerkViewModelAlt clears UValueKurzBezeichnung whenever that property changes; a
 * finally block undoes both. The points end up in GrippedPoints, which SetGrippedPointFromArgs
 * grows by one element per point.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.ViewModels;

#endregion

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{

    /// <summary>
    ///     Befehl zum Setzen eines horizontalen Bauteils. Beim Ausführen des Befehls wird das Polygon
    ///     abgegriffen und gesetzt
    /// </summary>
    public partial class CreateHorizontalesBauteilCommand
    {
        protected override void GetUserInputUValueType(int argumentNr)
        {
            // Precedence is the parsed argument, then the type kept from an earlier run, then FB,
            // so UValueType is never null after this line.
            CommandOptions.UValueType = BauteilTypExtensions.GetTypeFromString(this.GetCommandArgs(argumentNr)) ?? CommandOptions.UValueType ?? BauteilTyp.FB;

            // Any type outside the Boden and Decke groups, for example a wall type, is replaced by
            // FB.
            if (CommandOptions.UValueType.Value.GetBauteilTypGruppe() != BauteilTypGruppe.Boden
                && CommandOptions.UValueType.Value.GetBauteilTypGruppe() != BauteilTypGruppe.Decke)
            {
                CommandOptions.UValueType = BauteilTyp.FB;
            }
        }

        /// <summary>
        ///     Erfasst die übergebenen Argumente zu Punkten
        /// </summary>
        /// <param name="argumentNr"></param>
        protected bool GetUserInputGrippedPoints(int argumentNr)
        {
            CommandOptions.UserInputHorizontalesBauteilEnabled = true;

            HeizlastGewerkViewModelAlt.PropertyChanged += this.HeizlastGewerk_PropertyChanged;
            try
            {
                // Each call reads the next argument position, and the loop stops at the first
                // argument that is not a point: with points at arguments 3, 4 and 5 and none at 6,
                // GrippedPoints holds three points.
                while (SetGrippedPointFromArgs(argumentNr++))
                {
                }
                // The outline is asked for interactively only when no argument gave a point; the
                // handler and the flag stay active during that call because the finally block runs
                // after it.
                if (GrippedPoints == null)
                {
                    return GetUserInputGrippedPointsInteractive();
                }
            }
            finally
            {
                HeizlastGewerkViewModelAlt.PropertyChanged -= this.HeizlastGewerk_PropertyChanged;
                CommandOptions.UserInputHorizontalesBauteilEnabled = false;
            }
            return true;
        }

        /// <summary>
        ///     Falls zu einem Befehl keine Variablen Überegeben wurdem, so kann der Befehl auch interaktiv ausgeführt werden.
        /// </summary>
        protected virtual bool GetUserInputGrippedPointsInteractive()
        {
            try
            {
                var poly = this.CadDocument.UserActions.StartPolyLineCreation("Startpunkt", "Nächster Punkt, Anfangspunkt bzw. rechte Maustaste schließt das Polygon.");

                if (poly == null)
                {
                    return false;
                }

                var points = poly.GetPoints().ToList();
                // The last vertex returned by the polyline is dropped. An empty point list makes
                // RemoveAt(-1) throw ArgumentOutOfRangeException, which the catch turns into an
                // InvalidUserOperationException.
                points.RemoveAt(points.Count - 1);

                GrippedPoints = points.ToArray();

                // alle Z-Koordinaten auf Ursprung setzen
                for (var i = 0; i < GrippedPoints.Length; i++)
                {
                    // Flattens the outline onto Z = 0, whatever elevation the points were picked
                    // at.
                    GrippedPoints[i] = new Teigha.Geometry.Point3d(GrippedPoints[i].X, GrippedPoints[i].Y, 0);
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                throw new InvalidUserOperationException(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Reaktion auf Eingabe in der Eigenschaftentabellte.
        /// Wurde die Kurzbezeichnung des U-Werts geändert, wird sie in den Befehlsoptionen zurückgesetzt.
        /// <see cref="GetUserInputGrippedPoints(int)"/>
        /// </summary>
        private void HeizlastGewerk_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UValueKurzBezeichnung")
            {
                CommandOptions.UValueKurzBezeichnung = null;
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
                else
                {
                    // Appending copies the points into a new array one element longer, so
                    // GrippedPoints gets a fresh array for every point.
                    var arr = new Teigha.Geometry.Point3d[GrippedPoints.Length + 1];
                    GrippedPoints.CopyTo(arr, 0);
                    arr[GrippedPoints.Length] = point.Value;
                    GrippedPoints = arr;
                }
            }

            return (point != null);
        }
    }
}
