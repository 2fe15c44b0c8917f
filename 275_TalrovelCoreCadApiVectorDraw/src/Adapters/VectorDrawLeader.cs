/*
 * Converts between CadLeader primitives and VectorDraw vdLeader figures in both directions.
 * CreateFigure builds a new spline leader and ChangeFigure looks up an existing one by handle;
 * both copy the base data and then call CopySpecificDataToFigure, which scales the CAD points by
 * ScaleFactor and can attach a multi-line text found by handle. CreateGraphicObject goes the other
 * way: it stores the given figure and calls CopyDataToCadObject, which reads the vertices, arrow
 * size and text handle into a new CadLeader and divides by ScaleFactor. The copy methods read
 * _figureLeader, so one of those entry points must run first.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawLeader : VectorDrawAdapter
    {
        /// <summary>
        /// Figure being written or read, set by CreateFigure, ChangeFigure or CreateGraphicObject
        /// before any copy method uses it.
        /// </summary>
        protected vdLeader _figureLeader;
        /// <summary>
        /// Text figure found by handle in CopySpecificDataToFigure; PostAddItemAction removes this
        /// object from the active layout's entities before adding the leader's own text.
        /// </summary>
        private vdMText _mText;

        /// <summary>
        /// Casts GraphicPrimitive, so it is null when the primitive is not a CadLeader, and every
        /// member read through it then throws.
        /// </summary>
        public CadLeader LeaderToCAD
        {
            get
            {
                return base.GraphicPrimitive as CadLeader;
            }
        }

        /// <summary>
        /// New leader created in CreateGraphicObject and filled by CopyDataToCadObject.
        /// </summary>
        protected CadLeader LeaderFromCAD { get; set; }

        /// <summary>
        /// Throws when the handle is empty or the object found under it is not a vdLeader; Update
        /// is called only after all properties have been copied.
        /// </summary>
        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(LeaderToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");
  
            vdObject o = doc.FindFromHandle(new vdHandle(LeaderToCAD.Handle), typeof(vdFigure));
            this._figureLeader = o as vdLeader;

            if (_figureLeader != null)
            {
                this._figureLeader.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.LeaderToCAD, this._figureLeader, doc);
                this.CopySpecificDataToFigure(doc);
                this._figureLeader.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdLeader");
        }

        /// <summary>
        /// Requires _figureLeader and LeaderFromCAD to be set, as CreateGraphicObject does; the
        /// point array is sized to the vertex count so each vertex fills one slot, e.g. three
        /// vertices fill indices 0 to 2.
        /// </summary>
        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(_figureLeader, LeaderFromCAD);
        
            LeaderFromCAD._scaleData._numberOfPoints = _figureLeader.VertexList.Count;
            LeaderFromCAD._scaleData._pointArray = new Teigha.Geometry.Point3d[LeaderFromCAD._scaleData._numberOfPoints];
            LeaderFromCAD.LeaderScaleData.LeaderArrowSize = _figureLeader.ArrowSize;

            // Without attached text, MultiTextHandle keeps the value a new CadLeader starts with.
            if (_figureLeader.LeaderMText != null)
            {
                LeaderFromCAD.MultiTextHandle = _figureLeader.LeaderMText.Handle.ToStringValue();
            }

            int counter = 0;
            foreach (Vertex aVertex in _figureLeader.VertexList)
            {
                LeaderFromCAD._scaleData._pointArray[counter++] = aVertex.VertexPoint.AsTeighaPoint();
            }

            // Dividing comes after every _scaleData field is filled, and AssignScaleData comes
            // last, mirroring InitScaleData and MultiplyScaleData in CopySpecificDataToFigure.
            this.LeaderFromCAD.DivideScaleData(ScaleFactor);
            this.LeaderFromCAD.AssignScaleData();
        }

        /// <summary>
        /// Scale data is initialised and multiplied before _pointArray is read, and the vertex list
        /// is then replaced as a whole, in array order.
        /// </summary>
        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            this.LeaderToCAD.InitScaleData();
            this.LeaderToCAD.MultiplyScaleData(base.ScaleFactor);

            Vertexes vertexes = new Vertexes();
            foreach (Teigha.Geometry.Point3d item in LeaderToCAD._scaleData._pointArray)
            {
                vertexes.Add(item.AsVdrawPoint());
            }

            this._figureLeader.VertexList = vertexes;

            // A blank handle leaves the leader's text untouched; a handle that does not resolve to
            // a vdMText throws with the leader's handle in the message.
            if (!string.IsNullOrWhiteSpace(LeaderToCAD.MultiTextHandle))
            {
                this._mText = doc.FindFromHandle(new vdHandle(LeaderToCAD.MultiTextHandle), typeof(vdMText)) as vdMText;
                if (this._mText == null)
                {
                    throw new InvalidOperationException($"Invalid vdMText Handle in CadLeader {LeaderToCAD.Handle}");
                }

                this._figureLeader.LeaderMText = this._mText;
                this._figureLeader.Update();
                this._figureLeader.Invalidate();
            }

            this._figureLeader.ArrowSize = LeaderToCAD.LeaderScaleData.LeaderArrowSize;
            // Line color is always set to ByBlock last, replacing any color set earlier in the
            // copy.
            this._figureLeader.LineColor = new global::VectorDraw.Professional.vdObjects.vdColor(global::VectorDraw.Professional.vdObjects.vdColor.ColorType.ByBlock);
        }

        /// <summary>
        /// Document defaults are applied before the base data so the copied values win; the leader
        /// type is set to SplineLeader only here, ChangeFigure leaves it as found.
        /// </summary>
        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureLeader = new vdLeader() { };

            _figureLeader.SetUnRegisterDocument(doc);
            _figureLeader.setDocumentDefaults();
            _figureLeader.LeaderType = vdLeader.DimLeaderType.SplineLeader;
            
            this.CopyBaseDataToFigure(LeaderToCAD, _figureLeader, doc);
            this.CopySpecificDataToFigure(doc);

            return _figureLeader;
        }

        /// <summary>
        /// The scale-factor flag is set on the new leader before copying, so CopyDataToCadObject
        /// already sees it.
        /// </summary>
        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            this._figureLeader = figure as vdLeader;
            LeaderFromCAD = new CadLeader() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);

            return LeaderFromCAD;
        }

        /// <summary>
        /// When the added leader has text, the active layout's entity list swaps _mText for the
        /// leader's LeaderMText.
        /// </summary>
        public override void PostAddItemAction(vdDocument doc, vdFigure figure)
        {
            vdLeader le = figure as vdLeader;
            if (le.LeaderMText != null)
            {
                doc.ActionLayout.Entities.RemoveItem(this._mText);
                doc.ActionLayout.Entities.AddItem(le.LeaderMText);
            }
        }
    }
}
