/*
 * Declares the label placement service: the drawing comes in through LoadCadDocument, three
 * overloads return a nullable position for the box, and Redraw and ClearDebugData act on the
 * service's own state.
 */
using System;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung
{
    /// <summary>
    /// Finds the position for a label box where it covers the least of the drawing.
    /// </summary>
    public interface IPositionierungsService
    {
        void LoadCadDocument(IDrawing cadDocument);

        Point3d? ErmittleOptimalePosition(BoundingBox zuPositionierendeBox, IPositionierungsStrategie positionierungsStrategie);

        Point3d? ErmittleOptimalePosition(BoundingBox bauteilBoundingBox, BoundingBox zuPositionierendeBox, Point3d fahnenAnfangsPunkt, string positionierungsStrategieId);

        /// <summary>
        /// This overload takes an explicit search region, an optional preferred point and an
        /// optional cost function of position and covered pixel count, the same shape as
        /// IPositionierungsStrategie.KostenFunction.
        /// </summary>
        Point3d? ErmittleOptimalePosition(BoundingBox zuPositionierendeBox, BoundingBox searchRegion, Point3d? preferredPosition = null, Func<Point3d, int, double> KostenFunction = null);

        void Redraw();

        void ClearDebugData();
    }
}
