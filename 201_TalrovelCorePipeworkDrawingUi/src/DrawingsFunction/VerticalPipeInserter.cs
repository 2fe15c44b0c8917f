/*
 * Inserts a vertical pipe between heights z1 and z2 at a plan point by splitting it along the
 * building's floors. InsertPipe finds the floor that contains the point at height z1 and expresses
 * the point relative to that floor's reference point. It then hands the floors and heights to a
 * LineSplitter, which uses the supplied ILineInserter.
 */
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
  public class VerticalPipeInserter
  {
    private readonly BuildingData _buildingData;
    private readonly IDrawing _drawing;

    public VerticalPipeInserter(IDrawing drawing, BuildingData buildingData)
    {
      this._drawing = drawing;
      this._buildingData = buildingData;
    }

    public IEnumerable<LineInfo> InsertPipe(
      LineSplitter.ILineInserter lineInserter,
      Point2d pt,
      double z1,
      double z2)
    {
      using (DrawnBuilding drawnBuilding = new DrawnBuilding(this._drawing))
      {
        LineSplitter lineSplitter = new LineSplitter(lineInserter);
        EtagenEntity etage = drawnBuilding.GetEtageFromPoint(new Point3d(pt.X, pt.Y, z1));

        // If no floor contains the start point, nothing is inserted and an empty sequence is
        // returned.
        if (etage == null)
        {
          return Enumerable.Empty<LineInfo>();
        }

        // Offset from the floor's reference point: a point at (1050, 2000) with reference (1000,
        // 1500) gives 50 and 500.
        double deltaX = pt.X - etage.ReferencePoint.X;
        double deltaY = pt.Y - etage.ReferencePoint.Y;
        return lineSplitter.InsertLine(
            (from f in this._drawing.GetFloors(this._buildingData)
             where f.Height > 0
             select new LineSplitter.Floor(f.FinishedFloorLevel, f.FloorConstructionThickness, f.Height, f.DeltaX, f.DeltaY)).ToArray(),
            deltaX,
            deltaY,
            z1,
            z2);
      }
    }

    private IEnumerable<FloorInfo> GetFloorInfos(BuildingData buildingData)
    {
      using (DrawnBuilding drawnBuilding = new DrawnBuilding(this._drawing))
        return StrangSymbolInfoObjectBuilder.BuildFloorInfoObjects(buildingData, drawnBuilding);
    }
  }
}
