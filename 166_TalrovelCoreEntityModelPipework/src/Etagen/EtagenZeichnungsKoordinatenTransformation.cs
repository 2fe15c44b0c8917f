/*
 * Maps points between the drawing, where each EtagenEntity occupies its own bounding box, and the
 * 3D model. Each box is paired with an offset that moves the floor's reference point to the X/Y
 * origin and lifts it to that floor's height from EtagenHöhenErmittlungsService. To3dModel adds
 * the offset of the first box that contains the point. ToDrawing reverses this, trying offsets
 * from the highest Z downward. With ignore set, every method returns the point unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Etagen
{
    public class EtagenZeichnungsKoordinatenTransformation : IZeichnungsKoordinatenTransformation
    {
        /// <summary>
        /// Floor drawing box mapped to its drawing-to-model offset; it stays null when ignore is
        /// true.
        /// </summary>
        private readonly IDictionary<BoundingBoxInfo, Vector3d> _boundingBoxDict;

        private readonly bool _ignore;

        public EtagenZeichnungsKoordinatenTransformation(ICadEntityRepository cadEntityRepository, bool ignore = false) :
            this(CreateBoundingBoxDictionary(cadEntityRepository), ignore)
        {
        }

        public EtagenZeichnungsKoordinatenTransformation(IDictionary<BoundingBoxInfo, Vector3d> boundingBoxDict, bool ignore = false)
        {
            _ignore = ignore;
            // Returns before the dictionary is stored, so in ignore mode every method must test
            // _ignore before touching _boundingBoxDict. The repository constructor still builds
            // the dictionary first.
            if (_ignore)
            {
                return;
            }

            _boundingBoxDict = boundingBoxDict;
        }

        private static IDictionary<BoundingBoxInfo, Vector3d> CreateBoundingBoxDictionary(ICadEntityRepository cadEntityRepository)
        {
            var etagenEntities =
                cadEntityRepository.GetEntities<EtagenEntity>().ToArray();
            var boundingBoxDict = new Dictionary<BoundingBoxInfo, Vector3d>();
            var fussbodenOberkantenHoehenDict = EtagenHöhenErmittlungsService.GetFussbodenOberkantenHöhen(
                etagenEntities.Select(e => e.ToEtage()));

            foreach (var etagenEntity in etagenEntities)
            {
                var bb = etagenEntity.GetBoundingBox();
                var referencePoint = etagenEntity.ReferencePoint;
                // The offset is (0, 0, height) minus (refX, refY, 0), rounded to 3 decimals. For
                // example, reference point (100, 50) at height 3 gives (-100, -50, 3), so drawing
                // point (110, 60, 0) maps to (10, 10, 3). The height lookup succeeds because the
                // height dictionary was built from these same floors.
                var matrixInv = (-1d * new Point3d(referencePoint.X, referencePoint.Y, 0) +
                                 new Vector3d(0, 0,
                                     fussbodenOberkantenHoehenDict[etagenEntity.FloorNr])).RoundPoint3d(3)
                    .GetAsVector();
                boundingBoxDict.Add(new BoundingBoxInfo(bb, etagenEntity), matrixInv);
            }

            return boundingBoxDict;
        }

        /// <summary>
        ///     Überführt im gegebenen Punkt von der Zeichnungs- zur Modellkoordinate.
        /// </summary>
        /// <param name="drawingPoint">Punkt in der Zeichnung.</param>
        /// <returns>Punkt im 3D-Model.</returns>
        public Point3d To3dModel(Point3d drawingPoint)
        {
            if (_ignore)
            {
                return drawingPoint;
            }

            // If boxes overlap, the box that the enumeration yields first decides the result.
            foreach (var kvp in _boundingBoxDict)
            {
                if (kvp.Key.BoundingBox.IsPointInside(drawingPoint))
                {
                    return drawingPoint + kvp.Value;
                }
            }

            // Points outside every floor box pass through unchanged.
            return drawingPoint;
        }

        /// <summary>
        ///     Überführt im gegebenen Punkt von der Zeichnungs- zur Modellkoordinate.
        /// </summary>
        /// <param name="drawingPoint">Punkt in der Zeichnung.</param>
        /// <returns>Punkt im 3D-Model und die zugehörige EtagenEntity</returns>
        public (Point3d point, EtagenEntity etagenEntity) To3dModelWithEtagenInfo(Point3d drawingPoint)
        {
            if (_ignore)
            {
                return (drawingPoint, null);
            }

            foreach (var kvp in _boundingBoxDict)
            {
                var bb = kvp.Key;
                var ee = bb.EtagenEntity;
                if (bb.BoundingBox.IsPointInside(drawingPoint))
                {
                    return (drawingPoint + kvp.Value, ee);
                }
            }

            // No containing box means the point is returned unchanged and the floor is null.
            return (drawingPoint, null);
        }

        /// <summary>
        ///     Überführt im gegebenen Punkt von der Modell- zur Zeichnungskoordinate.
        /// </summary>
        /// <param name="modelPoint">Punkt im 3D-Model.</param>
        /// <returns>Punkt in der Zeichnung.</returns>
        public Point3d ToDrawing(Point3d modelPoint)
        {
            if (_ignore)
            {
                return modelPoint;
            }

            // Floors are tried from the highest offset Z down, skipping any above the point, so a
            // point is assigned to the topmost floor at or below its Z. For example, with floors
            // at Z 0 and 3, a point at Z 4 tries the Z 3 floor first.
            foreach (var kvp in _boundingBoxDict.OrderBy(kvp => -kvp.Value.Z))
            {
                var bb = kvp.Key;
                var vec3d = kvp.Value;
                if (vec3d.Z <= modelPoint.Z)
                {
                    // Undoes the offset and accepts the result only if it falls inside that
                    // floor's drawing box; otherwise the next lower floor is tried.
                    var p = modelPoint - vec3d;
                    if (bb.BoundingBox.Contains(p))
                    {
                        return p;
                    }
                }
            }

            return modelPoint;
        }

        /// <summary>
        /// Pairs a floor's drawing box with its EtagenEntity so that To3dModelWithEtagenInfo can
        /// report which floor was hit.
        /// </summary>
        public class BoundingBoxInfo
        {
            public BoundingBoxInfo(BoundingBox boundingBox, EtagenEntity etagenEntity)
            {
                BoundingBox = boundingBox;
                EtagenEntity = etagenEntity;
            }

            public BoundingBox BoundingBox { get; }
            public EtagenEntity EtagenEntity { get; }
        }
    }
}
