/*
 * Defines a polyline that also draws parallel offset lines, one per entry in its layer-name and
 * distance arrays. SetProperties fills the names, distances and colours. Offsetcurves builds the
 * offset curves from LineDistances and caches them, and BoundingBox, Draw and Explode all read
 * that cache. Update clears the cache after geometry changes. Names, distances and the line count
 * are serialized but LineColors is not, so Draw calls RestoreLineColors to rebuild the colours
 * from layer pen colours when they are null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using VectorDraw.Geometry;
using VectorDraw.Generics;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    public class VectorDrawMultiLine : VectorDraw.Professional.vdFigures.vdPolyline, IvdProxyFigure, IVDSerialise, IvdProxySerializer
    {
        /// <summary>
        /// This cache holds one vdCurves per line, in the same order as LineDistances. A null value
        /// means the cache must be rebuilt.
        /// </summary>
        public vdArray<vdCurves> MOffsetcurves;

        private double[] _multiLineDistances;
        private string[] _multiLineLayerNames;
        /// <summary>
        /// Every per-line loop runs up to this count, so the name, distance and colour arrays must
        /// each have at least this many entries.
        /// </summary>
        private int _numberOfLines;

        /// <summary>
        /// The box is rebuilt only when mBoundBox is empty. It covers both the polyline vertexes
        /// and the sampled points of every offset curve, so the offset lines fall inside it.
        /// </summary>
        public override Box BoundingBox
        {
            get
            {
                if (!mBoundBox.IsEmpty)
                {
                    return mBoundBox;
                }

                mBoundBox = new Box();
                foreach (var vertex in VertexList)
                {
                    var gPoint = (Vertex) vertex;
                    mBoundBox.AddPoint(gPoint);
                }

                foreach (var curvesObj in Offsetcurves())
                {
                    var vdCurves = (vdCurves) curvesObj;
                    foreach (var vdCurveObj in vdCurves)
                    {
                        var vdCurve = (vdCurve) vdCurveObj;
                        var gPoints = vdCurve.GetSamplePoints(0, 0);
                        // Curves that yield no sample points add nothing to the box.
                        if (gPoints.Count > 0)
                        {
                            mBoundBox.AddPoints(gPoints);
                        }
                    }
                }

                return mBoundBox;
            }
        }

        /// <summary>
        /// These colours are not serialized and stay null after loading until RestoreLineColors
        /// runs.
        /// </summary>
        public vdColor[] LineColors { get; set; }

        public double[] LineDistances
        {
            get { return _multiLineDistances; }
            set
            {
                // AddHistory receives the new value before the field changes. Its key matches the
                // name that Serialize writes.
                AddHistory("LinesDistances", value);
                _multiLineDistances = value;
            }
        }

        public string[] LineLayerNames
        {
            get { return _multiLineLayerNames; }
            set
            {
                AddHistory("LineLayers", value);
                _multiLineLayerNames = value;
            }
        }

        public int NumOfLines
        {
            get { return _numberOfLines; }
            set
            {
                AddHistory("NumOfLines", value);
                _numberOfLines = value;
            }
        }

        [Browsable(false)]
        public override VdConstSplineFlag SPlineFlag
        {
            get { return VdConstSplineFlag.SFlagNONE; }
            set { base.SPlineFlag = VdConstSplineFlag.SFlagNONE; }
        }

        [Browsable(false)]
        public new vdXProperties XProperties => base.XProperties;

        public override bool DeSerialize(
            DeSerializer deserializer,
            string fieldname,
            object value)
        {
            // The base class handles its own fields first. Only names it does not recognise reach
            // the checks below, and unknown names return false.
            if (base.DeSerialize(deserializer, fieldname, value))
            {
                return true;
            }

            if (fieldname == "LineLayerNames")
            {
                _multiLineLayerNames = (string[]) value;
            }
            else if (fieldname == "LineDistances" || fieldname == "LinesDistances")
            {
                _multiLineDistances = (double[]) value;
            }
            else if (fieldname == "NumOfLines")
            {
                _numberOfLines = (int) value;
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            // Only the names, distances and count are written, so loading must rebuild LineColors.
            serializer.Serialize(_multiLineLayerNames, "LineLayerNames");
            serializer.Serialize(_multiLineDistances, "LinesDistances");
            serializer.Serialize(_numberOfLines, "NumOfLines");
        }

        public override vdRender.DrawStatus Draw(vdRender render)
        {
            // Offset lines are drawn only when the base polyline drew successfully, and the base
            // status is returned unchanged.
            var drawStatus = base.Draw(render);

            if (drawStatus == vdRender.DrawStatus.Successed)
            {
                var offsetcurves = Offsetcurves();
                // This must run before LineColors is indexed, because the colours are null after
                // loading.
                RestoreLineColors();

                var curveIndex = 0;

                var pen = new vdGdiPenStyle();
                // The pen is copied from the current one so that only its colour changes. Each
                // push is matched by a pop that restores it after the line is drawn.
                pen.CopyFrom(render.PenStyle);

                foreach (vdCurves curves in offsetcurves)
                {
                    // curveIndex follows the same order as Offsetcurves, so line i is drawn with
                    // LineColors[i].
                    pen.color = LineColors[curveIndex].SystemColor;
                    render.PushPenstyle(pen);

                    foreach (vdCurve vdCurve in curves)
                    {
                        var samplePoints = vdCurve.GetSamplePoints(0, 0);
                        var goodSamplePoints = new gPoints();
                        foreach (gPoint p in samplePoints)
                        {
                            // Points with any NaN coordinate are dropped. If every point of a
                            // curve is dropped, that curve is not drawn.
                            if (!double.IsNaN(p.x) && !double.IsNaN(p.y) && !double.IsNaN(p.z))
                            {
                                goodSamplePoints.Add(p);
                            }
                        }

                        if (goodSamplePoints.Count > 0)
                        {
                            render.DrawPLine(this, goodSamplePoints);
                        }
                    }

                    render.PopPenstyle();
                    curveIndex++;
                }
            }

            return drawStatus;
        }

        public override vdEntities Explode()
        {
            var vdEntities = new vdEntities();
            vdEntities.SetUnRegisterDocument(Document);
            
            // Undo recording is switched off while the clones are made and restored afterwards by
            // PopEnable. With no document, both calls are skipped.
            Document?.UndoHistory.PushEnable(false);
            foreach (var curvesObj in Offsetcurves())
            {
                foreach (vdCurve curve in (vdCurves) curvesObj)
                {
                    vdEntities.AddItem(curve.Clone(Document) as vdFigure);
                }
            }

            // The offset curves are added first, followed by the clones of the base polyline's own
            // exploded parts.
            foreach (vdFigure primary in base.Explode())
            {
                vdEntities.AddItem(primary.Clone(Document) as vdFigure);
            }

            Document?.UndoHistory.PopEnable();

            return vdEntities;
        }

        public override bool IsTableObjectDependOn(vdPrimary table)
        {
            // A deleted figure reports no dependence on any table.
            if (Deleted)
            {
                return false;
            }

            if (base.IsTableObjectDependOn(table))
            {
                return true;
            }

            // Besides the base checks, each non-null line colour is asked whether it depends on
            // the table.
            for (int i = 0; i < _numberOfLines; i++)
            {
                if (LineColors[i] != null && LineColors[i].IsTableObjectDependOn(table))
                {
                    return true;
                }
            }

            return false;
        }

        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            // Extra data is copied only from another multiline. The arrays are assigned by
            // reference, so both figures share them.
            var partition = _from as VectorDrawMultiLine;
            if (partition == null)
            {
                return;
            }

            _multiLineLayerNames = partition.LineLayerNames;
            _multiLineDistances = partition.LineDistances;
            _numberOfLines = partition.NumOfLines;
            LineColors = partition.LineColors;
        }

        private void RestoreLineColors()
        {
            // The method returns early when colours already exist or there are no layer names.
            // Otherwise each line takes the pen colour of its layer.
            if (LineColors != null || _multiLineLayerNames == null)
            {
                return;
            }

            LineColors = new vdColor[_numberOfLines];
            for (int i = 0; i < _numberOfLines; i++)
            {
                vdLayer layer = Document.Layers.FindName(_multiLineLayerNames[i]);
                LineColors[i] = layer.PenColor;
            }
        }

        public void SetProperties(ICadLayer[] cadLayers, double[] distances)
        {
            // The line count comes from cadLayers. CopyTo throws ArgumentException if distances is
            // longer than this count, and if it is shorter, the remaining entries stay 0. For
            // example, 3 layers with 2 distances gives {d0, d1, 0}.
            _numberOfLines = cadLayers.Count();

            _multiLineLayerNames = new string[_numberOfLines];
            _multiLineDistances = new double[_numberOfLines];

            int i = 0;
            foreach (var cadLayer in cadLayers)
            {
                // The layer's LayerId is stored and later passed to Layers.FindName as the layer
                // name.
                _multiLineLayerNames[i] = cadLayer.LayerId;
                i++;
            }

            distances.CopyTo(_multiLineDistances, 0);

            LineColors = new vdColor[_numberOfLines];
            i = 0;
            for (; i < _numberOfLines; i++)
            {
                LineColors[i] = new vdColor();
                LineColors[i].SetUnRegisterDocument(Document);
                // Each line takes its layer's pen colour as it stands when this method is called.
                vdLayer layer = Document.Layers.FindName(_multiLineLayerNames[i]);
                vdColor pencolor = layer.PenColor;
                LineColors[i] = pencolor;
            }
        }

        public override void Update()
        {
            base.Update();
            // The cache is cleared after the base update so the next read rebuilds the offsets
            // from the new vertexes.
            MOffsetcurves = null;
        }

        private vdArray<vdCurves> Offsetcurves()
        {
            if (MOffsetcurves != null)
            {
                return MOffsetcurves;
            }

            MOffsetcurves = new vdArray<vdCurves>();
            for (int i = 0; i < _numberOfLines; i++)
            {
                // A null offset result is stored as an empty vdCurves, which keeps indexes aligned
                // with LineColors. For example, if the second of three offsets fails, the entries
                // are curves, empty, curves.
                var vdCurves = getOffsetCurve(LineDistances[i]);
                MOffsetcurves.AddItem(vdCurves ?? new vdCurves());
            }

            return MOffsetcurves;
        }

        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            // Collection stops early once the object being searched for has already been found.
            if (args.BreakOnObject != null && args.IsObjectFound)
            {
                return;
            }

            if (Deleted)
            {
                return;
            }

            base.GetTableDependecies(args);

            for (var i = 0; i < _numberOfLines; i++)
            {
                // Each non-null line colour adds its own table dependencies.
                if (LineColors[i] != null)
                {
                    LineColors[i].GetTableDependecies(args);
                }
            }

            base.GetTableDependecies(args);
        }
    }
}
