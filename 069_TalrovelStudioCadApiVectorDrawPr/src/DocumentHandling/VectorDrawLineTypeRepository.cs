/*
 * Manages line types in the drawing: activating one, checking by name whether one exists, and
 * creating two default dash patterns when they are missing. Segment lengths come from
 * _lineSegmentScale, which the constructor computes once from the drawing scale. Line types this
 * instance creates later therefore use the scale in effect when it was built.
 * CreateDefaultLineTypes calls the two private builders only when their IDs are absent, so
 * repeated calls add nothing.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Geometry;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using VectorDraw.Professional.vdPrimaries;
using Geom = VectorDraw.Geometry;
using VectorDraw.Render;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    internal class VectorDrawLineTypeRepository : ILineTypeRepository
    {
        /// <summary>
        /// Length of one dash or gap: 100 times the drawing scale, e.g. a scale of 0.5 gives 50.
        /// </summary>
        private double _lineSegmentScale;
        public VectorDrawDocument Document { get; }

        internal VectorDrawLineTypeRepository(VectorDrawDocument document)
        {
            this.Document = document;
            this._lineSegmentScale = 100 * Document.Drawing.DrawingInfo.DrawingScale;
        }

        public void ActivateLineType(CadLineType lineType)
        {
            // When the conversion returns null, the active line type stays as it was.
            var vdrawLineType = lineType.AsVDrawLineType(Document.vdDocument);
            if (vdrawLineType != null)
            {
                Document.vdDocument.ActiveLineType = vdrawLineType;
            }
        }

        public bool ExistsLineType(CadLineType lineType)
        {
            // Looks up the name that CadLineTypes maps the type to, so it agrees with the string
            // overload below when given that same name.
            return Document.vdDocument.LineTypes.FindName(CadLineTypes.GetLineTypeName(lineType)) != null;
        }

        public bool ExistsLineType(string lineTypeID)
        {
            return Document.vdDocument.LineTypes.FindName(lineTypeID) != null;
        }
        
        public void CreateDefaultLineTypes()
        {
            // Each default is created only if its ID is not yet in the document. An existing
            // definition under that name is kept as it is, whatever its segments.
            string id = CadLineTypes.DASHED.linetypeID;
            if(!this.ExistsLineType(id))
            {
                this.CreateDashedLineType(id);
            }

            id = CadLineTypes.DASHDOT.linetypeID;
            if(!this.ExistsLineType(id))
            {
                this.CreateDashDotLineType(id);
            }
        }

        private void CreateDashedLineType(string lineTypeID)
        {
            var ltype = new vdLineType();
            ltype.SetUnRegisterDocument(Document.vdDocument);
            ltype.setDocumentDefaults();
            ltype.Name = lineTypeID;
            ltype.Comment = "Custom _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ ";
            // add all the LineSegments to the new LineType
            ltype.Segments.AddItem(new LineTypeSegment(this._lineSegmentScale));
            // Positive lengths draw and negative ones leave a gap, so this repeats an equal dash
            // and gap four times. At scale 1 each segment is 100, spanning 800 in total.
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));

            // ask for an update of the length of the LineType
            // and add it into the collection of LineTypes
            ltype.Segments.UpdateLength();
            Document.vdDocument.LineTypes.AddItem(ltype);
        }

        private void CreateDashDotLineType(string lineTypeID)
        {
            var ltype = new vdLineType();
            ltype.SetUnRegisterDocument(Document.vdDocument);
            ltype.setDocumentDefaults();
            ltype.Name = lineTypeID;
            ltype.Comment = "Custom _ . _ . _ . _ . _ . _ . _ . _ . _ . _ . . _ . _ ";
            // add all the LineSegments to the new LineType
            ltype.Segments.AddItem(new LineTypeSegment(this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));
            // A zero-length segment draws a dot, giving dash, gap, dot, gap twice. At scale 1 that
            // spans 100+100+0+100 twice, which is 600.
            ltype.Segments.AddItem(new LineTypeSegment(0));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));
            ltype.Segments.AddItem(new LineTypeSegment(0));
            ltype.Segments.AddItem(new LineTypeSegment(-this._lineSegmentScale));

            // ask for an update of the length of the LineType
            // and add it into the collection of LineTypes
            ltype.Segments.UpdateLength();
            Document.vdDocument.LineTypes.AddItem(ltype);
        }
    }
}
