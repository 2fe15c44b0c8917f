/*
 * Builds closed outlines, in metres, of the Revit areas in a document, for the Heating trade only.
 * GetAllRevitAreas collects placed Area elements and takes the first boundary loop of each. It
 * keeps only loops made entirely of straight lines, which HasOnlyLineSegments checks. Each loop
 * becomes the origin of each line plus the first point repeated. Every point is then converted,
 * rounded and wrapped in a RevitArea with the element's unique id, name and number.
 */
using Autodesk.Revit.DB;
using CalHydraConnect.Ui.AreaMapping.Contracts;
using Talrovel.Api.CalHydra;
using Talrovel.Api.Upw;
using System.Collections.Generic;
using System.Linq;


namespace CallHydraConnect.UpwConverter.Services
{
    public static class AreaService
    {
        public static IReadOnlyList<RevitArea> GetAllRevitAreas(Document document, CalHydraTrade trade)
        {
            // Every trade other than Heating gets an empty list without reading the document.
            if (trade != CalHydraTrade.Heating)
            {
                return new List<RevitArea>();
            }

            FilteredElementCollector collector = new FilteredElementCollector(document);
            collector.OfCategory(BuiltInCategory.OST_Areas).WhereElementIsNotElementType();

            SpatialElementBoundaryOptions options = new SpatialElementBoundaryOptions();
            // Boundaries are taken at the centre location of their bounding elements.
            options.SpatialElementBoundaryLocation = SpatialElementBoundaryLocation.Center;

            List<RevitArea> revitAreas = new List<RevitArea>();
            foreach (Element element in collector)
            {
                if (element is not Area area)
                {
                    continue;
                }

                IList<IList<BoundarySegment>> boundarySegments = area.GetBoundarySegments(options);
                if (boundarySegments == null || boundarySegments.Count == 0)
                {
                    continue;
                }

                // Only the first loop is used; any further loops of the same area are ignored.
                IList<BoundarySegment> boundary = boundarySegments[0];
                // An area with an arc or any other non-line segment is skipped entirely rather
                // than approximated.
                if (!HasOnlyLineSegments(boundary))
                {
                    continue;
                }

                XYZ? startPosition = null;
                List<XYZ> positions = new List<XYZ>();
                foreach (Line line in boundary
                    .Select(segment => segment.GetCurve() as Line)
                    .Where(line => line != null))
                {
                    XYZ origin = line!.Origin;
                    if (startPosition == null)
                    {
                        startPosition = origin;
                    }

                    positions.Add(origin);
                }

                // Repeating the first point closes the polygon, so a four-sided area yields five
                // positions.
                positions.Add(startPosition!);

                List<UpwPosition> convertedPositions = new List<UpwPosition>();

                foreach (XYZ point in positions)
                {
                    // Revit stores lengths in feet internally; for example 32.8084 ft converts to
                    // 10.0 m, then rounding to three decimals keeps millimetre precision.
                    double x = UnitUtils.ConvertFromInternalUnits(point.X, UnitTypeId.Meters);
                    double y = UnitUtils.ConvertFromInternalUnits(point.Y, UnitTypeId.Meters);
                    double z = UnitUtils.ConvertFromInternalUnits(point.Z, UnitTypeId.Meters);
                    x = System.Math.Round(x, 3);
                    y = System.Math.Round(y, 3);
                    z = System.Math.Round(z, 3);
                    UpwPosition position = new UpwPosition(x, y, z);

                    convertedPositions.Add(position);
                }

                RevitArea revitArea = new RevitArea(element.UniqueId, element.Name, area.Number, convertedPositions);
                revitAreas.Add(revitArea);
            }

            return revitAreas;
        }

        private static bool HasOnlyLineSegments(IList<BoundarySegment> boundary)
        {
            // Returns true only when every segment's curve is a Line; an empty loop also gives
            // true.
            return boundary
            .Select(segment => segment.GetCurve() as Line)
            .All(line => line != null);
        }
    }
}
