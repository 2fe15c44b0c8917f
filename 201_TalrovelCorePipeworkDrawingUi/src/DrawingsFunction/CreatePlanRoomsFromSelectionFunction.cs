using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction

{
    /// <summary>
    /// Erstellt einen Raum aus den selektierten Polylines.
    /// </summary>
    public class CreatePlanRoomsFromSelectionFunction : DrawingFunction
    {
        /// <summary>
        /// Layer that receives the generated rooms. Objects already on this layer are skipped, so
        /// selecting an existing room never produces a duplicate.
        /// </summary>
        private const string RoomLayer = "DEND_RAUM";

        /// <summary>
        ///     Erstellt einen Raum aus den selektierten Polylines.
        /// </summary>
        /// <param name="cadEditor">The cad editor.</param>
        public CreatePlanRoomsFromSelectionFunction(ICadEditor cadEditor) : base(cadEditor)
        {
            CadEditor = cadEditor;
            // All the work runs in the constructor, before Execute opens its transaction, so rooms
            // added here are not wrapped by the base class's auto-undo.
            var ids = cadEditor.GetSelectedHandles();

            // Falls keine Objekte selektiert sind, startet man die manuelle Selektion
            if (ids == null || !ids.Any())
            {
                var collection = cadEditor.UserActions.StartMultipleSelection("Raumpolygone auswählen");
                if (collection == null)
                {
                    // Cancelling the manual selection leaves the function without creating any
                    // room; ExecuteInternal still reports success.
                    return;
                }

                ids = collection.Select(c => c).ToArray();
            }

            // Einlesen der Räume (Polylines und Rechtecke)
            foreach (var cadObjectWithEntity in Drawing.CadObjects.TryGetCadObjects(ids))
            {
                if (cadObjectWithEntity.LayerID == RoomLayer)
                {
                    continue;
                }

                // Es ist gleich ob man ein Polyline oder Rechteck bekommt,
                // da man lediglich die Vertices benötigt
                CadPolyLine polyLine = null;
                // Only the vertices are copied into a fresh polyline, so the source object is
                // never modified.
                if (cadObjectWithEntity is CadPolyLine test)
                {
                    polyLine = new CadPolyLine(test.GetPoints());
                }
                else if (cadObjectWithEntity is CadRect rect)
                {
                    polyLine = new CadPolyLine(rect.BoundingBox.AsPointArray());
                }
                // Any selected object that is neither a polyline nor a rectangle is silently
                // ignored.
                if (polyLine == null)
                {
                    continue;
                }

                polyLine.LayerID = RoomLayer;

                // Erstellen eins neuen RaumePlanEntity aus der selektierte PolyLines. Der Z-Wert darf auf keinen
                // Fall manipuliert werden, da der Raum immer auf dem Niveau des Raumlayers liegen muss.
                var raum = new RoomPlanSymbol(polyLine.GetPoints());

                // Defaults are set before the room is added, so it enters the drawing with
                // initialised data.
                raum.DataEntity.SetDefaults();
                raum.AddToDrawing(Drawing);
            }
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            return DrawingFunctionReturnValue.Success;
        }
    }
}
