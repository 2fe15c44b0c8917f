/*
 * Interactive action that shows a polyline while the user places points. The constructor takes the
 * points already placed and appends a copy of the last one as a floating end vertex. Each cursor
 * move writes the position into that end vertex and records it as LastPosition. Area and Length
 * are computed live from the polyline, so they include the floating segment.
 */
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    /// <summary>
    /// Represents a VectorDraw ActionEntity showing a polyline
    /// </summary>
    internal class VectorDrawActionPolyLine : ActionEntity
    {
        private vdPolyline polyLine;
	    private gPoint lastPosition;
        private double area;
        private double length;

		private vdDocument _vectorDrawDocument;

		public Keys ExitKey;

        public vdPolyline PolyLine
        {
            get
            {
                return this.polyLine;
            }

            set
            {
                this.polyLine = value;
            }
        }

	    public gPoint LastPosition
	    {
		    get
		    {
				return lastPosition;
		    }

		    set
		    {
			    lastPosition = value;
		    }
	    }

        /// <summary>
        /// Temporarily sets the closed flag so the area is measured as if the shape were closed,
        /// then restores the caller's flag. For example, open vertices (0,0),(4,0),(4,3) give the
        /// closing triangle, area 6.
        /// </summary>
        public double Area
        {
            get
            {
                if (this.PolyLine != null)
                {
                    var previousFlag = this.PolyLine.Flag;
                    this.PolyLine.Flag = VdConstPlineFlag.PlFlagCLOSE;
                    double result = this.PolyLine.Area();
                    this.PolyLine.Flag = previousFlag;
                    return result;
                }

                return 0.0;
            }

            set
            {
                this.area = value;
            }
        }

        public double Length
        {
            get
            {
                if (this.PolyLine != null)
                {
                    return this.PolyLine.Length();
                }

                return 0.0;
            }

            set
            {
                this.length = value;
            }
        }

        /// <summary>
        /// Last() is called on the vertex list, so the list must hold at least one vertex.
        /// </summary>
        public VectorDrawActionPolyLine(Vertexes vertexes, vdLayout layout) : base(null, layout)
        {
            ValueTypeProp |= valueType.DISTANCE;
	        _vectorDrawDocument = layout.Document;

			PolyLine = new vdPolyline();
            PolyLine.SetUnRegisterDocument(layout.Document); // Haargenau 5 Stunden gebraucht, bis die die richtige Methode gefunden habe - das war tatsächlich das entscheidende wenn man vektoren zeichnet
			PolyLine.InitializeProperties();
            PolyLine.setDocumentDefaults();

            // The duplicate becomes the floating vertex. For example, two clicked points give
            // three vertices, and the third follows the cursor.
            vertexes.Add(vertexes.Last());

            this.PolyLine.VertexList = vertexes;
        }

	    /// <summary>
	    /// The polyline's last segment already tracks the cursor, so the default rubber line is
	    /// suppressed.
	    /// </summary>
	    public override bool HideRubberLine { get { return true; } }

	    public override vdFigure Entity { get { return PolyLine;} }

	    protected override void OnMyPositionChanged(gPoint newPositionInUserCoordinates)
	    {
		    // Updates the end vertex in place, so the drawn polyline moves without rebuilding its
		    // vertex list.
		    PolyLine.VertexList.Last().CopyFrom(newPositionInUserCoordinates);
		    LastPosition = newPositionInUserCoordinates;
	    }

	    #region Overrides of Action

	    /// <summary>
	    /// Required to tell Teigha not to reset position after callback has been executed.
	    /// </summary>
	    public override bool needUpdate { get { return true; } }

	    #endregion
    }
}
