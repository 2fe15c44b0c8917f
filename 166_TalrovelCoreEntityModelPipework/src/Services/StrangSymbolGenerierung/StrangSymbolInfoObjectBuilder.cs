/*
 * Collects the input for riser symbol generation: the vertical pipe lines on the active trade
 * layers and one FloorInfo per drawn floor. BuildInfoObjects opens a DrawnBuilding over the
 * drawing, which is disposed when the method returns, after both lists have been fully built.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Core.CadApi;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.EntityModel.Pipework.Entities;
    using Talrovel.Core.EntityModel.Pipework.Entities.Building;
    using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

    public class StrangSymbolInfoObjectBuilder
    {
        public (IEnumerable<LineInfo>, IEnumerable<FloorInfo>) BuildInfoObjects(IDrawing drawing, BuildingData buildingData, IEnumerable<string> aktivesGewerkLayer)
        {
            using var drawnBuilding = new DrawnBuilding(drawing);
            var lineInfoObjects = BuildLineInfoObjects(drawing, aktivesGewerkLayer);
            var floorInfoObjects = BuildFloorInfoObjects(buildingData, drawnBuilding);
            return (lineInfoObjects, floorInfoObjects);
        }

        public static List<LineInfo> BuildLineInfoObjects(IDrawing drawing,
            IEnumerable<string> aktivesGewerkLayer)
        {
            return BuildLineInfoObjects(drawing.GetEntityRepository()
                .GetEntities<RohrsegmentEntity>(searchedLayers: aktivesGewerkLayer.ToArray()));
        }

        public static List<FloorInfo> BuildFloorInfoObjects(BuildingData buildingData, DrawnBuilding drawnBuilding)
        {
            var result = new List<FloorInfo>();
            foreach (EtagenEntity etage in drawnBuilding.EtagenEntities)
            {
                var referencePoint = etage.GetReferencePoint();
                var etagenDaten = drawnBuilding.GetEtagenDaten(etage.FloorNr);
                var height = etagenDaten.Hoehe;
                // The floor surface level is computed relative to the building's reference floor
                // number and that floor's surface level.
                var okffb = drawnBuilding.GetHoeheFussbodenOberkante(etage.FloorNr, buildingData.BezugsGeschossnummer, buildingData.BezugsHoeheFussbodenOberkante);
                var floorInfo = new FloorInfo(etage.GetBoundingBox(), referencePoint.X, referencePoint.Y, okffb, etage.FussbodenAufbau, height);
                result.Add(floorInfo);
            }

            return result;
        }

        public static List<LineInfo> BuildLineInfoObjects(IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
        {
            var result = new List<LineInfo>();

            foreach (RohrsegmentEntity rohrsegmentEntity in rohrsegmentEntities)
            {
                if (rohrsegmentEntity.GetCadObject() is CadLine cadLine)
                {
                    // A segment counts as vertical when its Z values differ by more than 0.01
                    // while X and Y each differ by less than 0.001. For example, (1, 2, 0) to
                    // (1.0005, 2, 3) is kept, but (1, 2, 0) to (1, 2, 0.005) is not. Segments
                    // whose CAD object is not a line are skipped.
                    if (Math.Abs(cadLine.StartPoint.Z - cadLine.EndPoint.Z) > 0.01)
                    {
                        if (Math.Abs(cadLine.StartPoint.X - cadLine.EndPoint.X) < 0.001)
                        {
                            if (Math.Abs(cadLine.StartPoint.Y - cadLine.EndPoint.Y) < 0.001)
                            {
                                // The line keeps the start point's X and Y, both Z values in
                                // start-to-end order, and the CAD handle, so a segment drawn
                                // downward has the higher Z first.
                                var verticalLine = new VerticalLine(cadLine.StartPoint.X, cadLine.StartPoint.Y, cadLine.StartPoint.Z, cadLine.EndPoint.Z, cadLine.Handle);
                                var lineInfo = new LineInfo(verticalLine, cadLine.LayerID);
                                result.Add(lineInfo);
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
