/*
 * Looks up, activates and defines line types in a VectorDraw drawing. Line types are found by name
 * in the document's line type collection. Extension helpers map CadLineType values to a name or to
 * a library line type. Two private builders define dashed and dash-dot patterns whose segment
 * lengths scale with the drawing scale read at construction.
 */
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using vdLineType = VectorDraw.Professional.vdPrimaries.vdLineType;
using vdLineTypeSegment = VectorDraw.Render.LineTypeSegment;

namespace Talrovel.Core.CadApi.VectorDraw
{
    internal class VectorDrawLineTypeRepository : ILineTypeRepository
    {
        /// <summary>
        /// Base segment length is 100 times the drawing scale read in the constructor, so a scale
        /// of 0.5 gives 50. It is not recomputed if the drawing scale changes later.
        /// </summary>
        private double _lineSegmentScale;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        /// <param name="document">Das zugehörige Dokument.</param>
        internal VectorDrawLineTypeRepository(VectorDrawDrawing document)
        {
            Document = document;
            _lineSegmentScale = 100 * Document.DrawingInfo.DrawingScale;
        }

        /// <summary>
        /// Gets the document associated with this repository.
        /// </summary>
        public VectorDrawDrawing Document { get; }

        /// <inheritdoc />
        public void ActivateLineType(CadLineType lineType)
        {
            // When the conversion yields null, the active line type stays as it was and no error
            // is raised.
            var foundLineType = lineType.AsVDrawLineType(Document.VdDocument);
            if (foundLineType != null)
            {
                Document.VdDocument.ActiveLineType = foundLineType;
            }
        }

        /// <inheritdoc/>
        public bool ExistsLineType(CadLineType lineType)
        {
            // The enum value is first mapped to its line type name, and the document is then
            // searched by that name.
            var lineTypeName = CadLineTypes.GetLineTypeName(lineType);
            var vDlineType = Document.VdDocument.LineTypes.FindName(lineTypeName);
            return vDlineType != null;
        }

        /// <inheritdoc/>
        public bool ExistsLineType(string lineTypeID)
        {
            // The string is used directly as the name, with no mapping from CadLineType.
            var vDlineType = Document.VdDocument.LineTypes.FindName(lineTypeID);
            return vDlineType != null;
        }

        /// <summary>
        /// Erstellt eine strichpunktierte Linientypdefinition.
        /// </summary>
        /// <param name="lineTypeID">Name des Linientyps.</param>
        private void CreateDashDotLineType(string lineTypeID)
        {
            var newCadLineType = new vdLineType();
            newCadLineType.SetUnRegisterDocument(Document.VdDocument);
            newCadLineType.setDocumentDefaults();
            newCadLineType.Name = lineTypeID;
            newCadLineType.Comment = "Custom _ . _ . _ . _ . _ . _ . _ . _ . _ . _ . . _ . _ ";

            // Positive lengths are drawn dashes, negative lengths are gaps and zero is a dot. The
            // pattern is therefore dash, gap, dot, gap, repeated twice; with a base length of 100
            // it totals 600 units.
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(0));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(0));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            // Recomputes the pattern length after the last segment is added, so the stored total
            // covers all eight segments before the line type enters the document.
            newCadLineType.Segments.UpdateLength();
            Document.VdDocument.LineTypes.AddItem(newCadLineType);
        }

        /// <summary>
        /// Erstellt einen LienTypeDefinition LTYPE_DASHED.
        /// </summary>
        /// <param name="lineTypeID">Name des Linientyps.</param>
        private void CreateDashedLineType(string lineTypeID)
        {
            var newCadLineType = new vdLineType();
            newCadLineType.SetUnRegisterDocument(Document.VdDocument);
            newCadLineType.setDocumentDefaults();
            newCadLineType.Name = lineTypeID;
            newCadLineType.Comment = "Custom _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ ";

            // Four dash-gap pairs of equal length; with a base length of 100 the pattern totals
            // 800 units.
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(_lineSegmentScale));
            newCadLineType.Segments.AddItem(new vdLineTypeSegment(-_lineSegmentScale));

            // Run after all eight segments are in place, for the same reason as in the dash-dot
            // builder.
            newCadLineType.Segments.UpdateLength();
            Document.VdDocument.LineTypes.AddItem(newCadLineType);
        }
    }
}
