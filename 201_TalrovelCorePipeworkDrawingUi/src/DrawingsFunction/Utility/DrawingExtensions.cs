/*
 * Builds an array of Floor records from the floor entities drawn in a drawing, sorted by ascending
 * floor number. Each floor's finished floor top height is worked out from the reference floor
 * number and reference height held in the building data.
 */
using System.Linq;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility
{
    public static class DrawingExtensions
    {
        public static Floor[] GetFloors(this IDrawing drawing, BuildingData buildingData)
        {
            using (DrawnBuilding drawnBuilding = new DrawnBuilding(drawing))
            {
                // The final ToArray runs the whole query inside the using block, so no floor is
                // read from drawnBuilding after it has been disposed.
                return drawnBuilding.EtagenEntities.OrderBy(e => e.FloorNr).ToArray()
                    .Select((e, index) => new Floor(e.FloorNr, e.Bezeichnung, e.Hoehe,
                        drawnBuilding.GetHoeheFussbodenOberkante(e.FloorNr, buildingData.BezugsGeschossnummer, buildingData.BezugsHoeheFussbodenOberkante),
                        e.FussbodenAufbau, e.ReferencePoint.X, e.ReferencePoint.Y))
                    .ToArray();
            }
        }
    }
}
