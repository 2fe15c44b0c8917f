/*
 * Provides an interactive VectorDraw action that previews a multiline while the user moves the
 * cursor. The constructor builds a VectorDrawMultiLine from the given layers, offset distances and
 * picked vertexes, then appends one more vertex. OnMyPositionChanged overwrites that last vertex
 * with each new cursor position, so only the final segment follows the cursor.
 */
using Talrovel.Common.Ext;
using Talrovel.Core.CadApi.GraphicPrimitives;
using VectorDraw.Geometry;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    internal class VectorDrawActionMultiline : ActionEntity
    {
        private readonly VectorDrawMultiLine _multiLine;

        /// <summary>
        /// The action is anchored at the last picked vertex, which is passed to the base
        /// constructor.
        /// </summary>
        public VectorDrawActionMultiline(
            ICadLayer[] cadLayers,
            double[] distances,
            Vertexes vertexes,
            vdLayout layout)
            : base(vertexes.Last(), layout)
        {
            _multiLine = new VectorDrawMultiLine();
            // The document is attached first because SetProperties looks up each layer through
            // Document.Layers.
            _multiLine.SetUnRegisterDocument(layout.Document);
            _multiLine.SetProperties(cadLayers, distances);
            _multiLine.InitializeProperties();
            _multiLine.setDocumentDefaults();

            // This extra vertex is the moving end that OnMyPositionChanged updates.
            vertexes.Add(vertexes.Last());

            _multiLine.VertexList = vertexes;
        }

        public VectorDrawMultiLine MultiLine
        {
            get { return _multiLine; }
        }

        /// <summary>
        /// The multiline preview itself shows the pending segment, so the default rubber line is
        /// suppressed.
        /// </summary>
        public override bool HideRubberLine
        {
            get { return true; }
        }

        public override vdFigure Entity => _multiLine;

        public override bool needUpdate => true;
        protected override void OnMyPositionChanged(gPoint newPosition)
        {
            _multiLine.VertexList.Last().CopyFrom(newPosition);
        }
    }
}
