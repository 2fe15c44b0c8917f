/*
 * Defines marker entities that draw a visible mark into a CAD drawing for another CadEntity,
 * either as a block reference placed at one point or as a styled outline or object. AddMarkerTo is
 * the entry point: it copies the marked entity's Drawing onto the marker, lets the subclass draw
 * through DrawMarker, then stores the marked entity's handle. Block-based markers look up a named
 * block definition in Drawing.Blocks and create it only when it is missing, so all markers of one
 * kind in a drawing share that definition. Each DrawMarker passes its new CAD object to Save and
 * then adds it to Drawing.CadObjects on the layer returned by GetLayer.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Enities.MarkerEntities
{
    public abstract class MarkerEntity : CadEntity
    {
        /// <summary>
        /// Called by AddMarkerTo after Drawing has been set, so implementations can use
        /// Drawing.Blocks, Drawing.CadObjects and GetLayer on the marked entity's drawing.
        /// </summary>
        protected abstract void DrawMarker(CadEntity markedEntity);


        /// <summary>
        /// Filled by AddMarkerTo with the marked CAD object's handle as a string; it is hidden from
        /// property grids but, unlike Layer, carries no XmlIgnore.
        /// </summary>
        [Browsable(false)]
        public string MarkedEntityHandle { get; set; }

        /// <summary>
        /// Setzt den Layer, auf dem die Marker gezeichnet werden. Bleibt diese Eigenschaft unbefüllt, wird ein temporärer Layer verwendet
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public ICadLayer Layer { get; set; }

        /// <summary>
        /// Order matters: Drawing must be copied first because DrawMarker reads it, and the handle
        /// is assigned last, so it is not updated if DrawMarker throws.
        /// </summary>
        internal void AddMarkerTo(CadEntity markedEntity)
        {
            this.Drawing = markedEntity.Drawing;
            this.DrawMarker(markedEntity);
            MarkedEntityHandle = (string)markedEntity.GetCadObject().Handle;
        }

        /// <summary>
        /// A null Layer falls back to the drawing's temporary layer, which is fetched on each call
        /// and never stored in Layer.
        /// </summary>
        protected ICadLayer GetLayer() => this.Layer ?? this.Drawing.Layers.GetTemporaryLayer();


    }
    /// <summary>
    /// Base for markers drawn at one point; a null MarkerPosition lets each subclass pick its own
    /// default position while drawing.
    /// </summary>
    public abstract class PositionMarkerEntity : MarkerEntity
    {
        [Browsable(false)]
        public Point3d? MarkerPosition { get; set; }
    }

    /// <summary>
    /// Draws a green check-shaped block near the largest-X edge of the marked entity, and
    /// MoveEntity can reposition it.
    /// </summary>
    [CadEntityRegistration("CheckedMarker", TempMarkerType)]
    public class CheckedMarkerEntity : PositionMarkerEntity
    {
        internal const string TempMarkerType = "<CheckedMarker>";
        const string BlockName = "CheckedMarkerBlock";

        /// <summary>
        /// Picks the bounding-line point with the largest X and sets the marker 0.2 units from it
        /// toward the CAD object's center point. Example: points (0,0), (2,1), (2,-1) with center
        /// (1,0): (2,1) wins because a later equal X does not replace it, the direction is (1,1)/√2
        /// ≈ (0.707,0.707), and the position is ≈ (1.859,0.859).
        /// </summary>
        public void SetMarkerposition(CadEntity relatedEntity)
        {

            Point3d? LinkerPunkt = null;
            foreach (Point3d PunktBoundingBox in relatedEntity.GetBoundingLine2d().GetPoints())
            {
                LinkerPunkt = LinkerPunkt == null || PunktBoundingBox.X > LinkerPunkt.Value.X ? PunktBoundingBox : LinkerPunkt;
            }
            // Needs at least one bounding point: with none, LinkerPunkt stays null and .Value
            // throws InvalidOperationException.
            Vector3d diffVector = (LinkerPunkt.Value - relatedEntity.GetCadObject().CenterPoint).GetNormal();
            this.MarkerPosition = LinkerPunkt.Value - diffVector * 0.2;

        }
        protected override void DrawMarker(CadEntity relatedEntity)
        {

            // The definition is created once per drawing: two green continuous LW_100 segments
            // from (0,0) down to (0.05,-0.05) and up to (0.15,0.1).
            CadBlock blockDefinition = Drawing.Blocks[BlockName];
            if (blockDefinition == null)
            {
                blockDefinition = new CadBlock(BlockName);
                var format = new CadFormat(CadColors.Green, CadLineTypes.Continuous, CadLineWeights.LW_100);
                CadLine line1 = new CadLine(new Point3d(0, 0, 0), new Point3d(0.05, -0.05, 0)) { Format = format };
                blockDefinition.Add(line1);
                CadLine line2 = new CadLine(new Point3d(0.05, -0.05, 0), new Point3d(0.15, 0.1, 0)) { Format = format };
                blockDefinition.Add(line2);
                Drawing.Blocks.Add(blockDefinition);
            }
            // The position is computed only when none was set beforehand, so a preset
            // MarkerPosition is kept, whereas MoveEntity always recomputes it.
            if (!this.MarkerPosition.HasValue) { this.SetMarkerposition(relatedEntity); }
            var blockReference = new CadBlockReference(blockDefinition, MarkerPosition.Value, 1) { Layer = this.GetLayer() };
            this.Save(blockReference);
            Drawing.CadObjects.Add(blockReference, true);
        }


        /// <summary>
        /// die MakierungsPosition wird neu berechnet und auch das Symbol verschoben.
        /// </summary>
        public void MoveEntity(CadEntity relatedEntity)
        {
            // Needs the marker's CAD object to be the CadBlockReference that DrawMarker saved;
            // otherwise the as-cast yields null and setting Position throws
            // NullReferenceException.
            CadBlockReference blockReference = this.GetCadObject() as CadBlockReference;

            SetMarkerposition(relatedEntity);

            blockReference.Position = MarkerPosition.Value;
            Drawing.CadObjects.Update(blockReference, true);

        }
    }

    /// <summary>
    /// Shows Text as a block attribute at MarkerPosition or, if that is unset, at the marked
    /// object's center point.
    /// </summary>
    [CadEntityRegistration("TextMarker", EntityTypeName)]
    public class TextMarkerEntity : PositionMarkerEntity
    {

        internal const string EntityTypeName = "<TextMarker>";
        public const string BlockName = "TextMarkerBlock";
        public const double FontHeight = 0.08;
        [CadTextAttributeBinding]
        public string Text { get; set; }
        [XmlIgnore]
        public CadColor TextColor { get; set; }
        /// <summary>
        /// Appended to BlockName so that markers can use separate block definitions; the
        /// constructor sets it to empty, which gives plain TextMarkerBlock.
        /// </summary>
        [XmlIgnore]
        public string BlockNamePostfix { get; set; }
        protected override void DrawMarker(CadEntity markedEntity)
        {
            // TextColor and the attribute's initial text come from whichever marker first creates
            // this definition, and later markers with the same postfix reuse it unchanged.
            var blockname = BlockName + this.BlockNamePostfix;
            CadBlock blockDefinition = Drawing.Blocks[blockname];
            if (blockDefinition == null)
            {
                blockDefinition = new CadBlock(blockname);
                // Attribute tag "Text" sits at offset (0.05,-0.03) with height FontHeight 0.08;
                // only the color is set in its format, with line type and weight left null.
                CadAttribute attribute = new CadAttribute("Text", Text, new Point3d(0.05, -0.03, 0), FontHeight)
                { Format = new CadFormat(this.TextColor, null, null) };
                blockDefinition.Add(attribute);
                Drawing.Blocks.Add(blockDefinition);
            }
            var position = MarkerPosition ?? markedEntity.GetCadObject().CenterPoint;
            var blockReference = new CadBlockReference(blockDefinition, position, 1) { Layer = this.GetLayer() };
            this.Save(blockReference);
            Drawing.CadObjects.Add(blockReference, true);

            // Runs only after the block reference has been saved and added to the drawing.
            UpdateTextAttributes(false);
        }
        public TextMarkerEntity()
        {
            this.BlockNamePostfix = String.Empty;
        }


    }

    [CadEntityRegistration("CircleMarker", EntityTypeName)]
    public class CircleMarkerEntity : PositionMarkerEntity
    {

        internal const string EntityTypeName = "<CircleMarker>";
        const string BlockName = "CircleMarkerBlock";
        protected override void DrawMarker(CadEntity relatedEntity)
        {
            CadBlock blockDefinition = Drawing.Blocks[BlockName];
            if (blockDefinition == null)
            {
                blockDefinition = new CadBlock(BlockName);
                // Circle of radius 0.1 centered on the insertion point, with no format set
                // explicitly.
                CadCircle line2 = new CadCircle(new Point3d(0, 0, 0), 0.1);
                blockDefinition.Add(line2);
                Drawing.Blocks.Add(blockDefinition);
            }
            var position = MarkerPosition ?? relatedEntity.GetCadObject().CenterPoint;
            var blockReference = new CadBlockReference(blockDefinition, position, 1) { Layer = this.GetLayer() };
            this.Save(blockReference);
            Drawing.CadObjects.Add(blockReference, true);
        }
    }

    [CadEntityRegistration("CrossMarker", EntityTypeName)]
    public class CrossMarkerEntity : PositionMarkerEntity
    {

        internal const string EntityTypeName = "<CrossMarker>";
        const string BlockName = "CrossMarkerBlock";

        protected override void DrawMarker(CadEntity relatedEntity)
        {
            CadBlock blockDefinition = Drawing.Blocks[BlockName];
            if (blockDefinition == null)
            {
                blockDefinition = new CadBlock(BlockName);
                // The two diagonals span from -0.15 to 0.15 on both axes, giving an X 0.3 wide
                // centered on the insertion point.
                CadLine line1 = new CadLine(new Point3d(-0.15, -0.15, 0), new Point3d(0.15, 0.15, 0));
                CadLine line2 = new CadLine(new Point3d(-0.15, 0.15, 0), new Point3d(0.15, -0.15, 0));
                blockDefinition.Add(line1);
                blockDefinition.Add(line2);
                Drawing.Blocks.Add(blockDefinition);
            }
            var position = MarkerPosition ?? relatedEntity.GetCadObject().CenterPoint;
            var blockReference = new CadBlockReference(blockDefinition, position, 1) { Layer = this.GetLayer() };
            this.Save(blockReference);
            Drawing.CadObjects.Add(blockReference, true);
        }
    }

    /// <summary>
    /// Outlines the marked entity with its 2D bounding line, in red by default or in the color
    /// passed to the constructor.
    /// </summary>
    [CadEntityRegistration("BoundingLine2dMarker", _ENTITY_TYPE_NAME)]
    public class BoundingLine2dMarkerEntity : MarkerEntity
    {
        internal const string _ENTITY_TYPE_NAME = "<BoundingLine2dMarker>";

        CadFormat _Format;
        public BoundingLine2dMarkerEntity()
            : this(CadColors.Red)
        {
        }
        public BoundingLine2dMarkerEntity(CadColor cadColor)
        {
            _Format = new CadFormat(cadColor, CadLineTypes.Continuous, CadLineWeights.LW_100);
        }
        protected override void DrawMarker(CadEntity markedEntity)
        {
            // The polyline from GetBoundingLine2d gets the stored format and the marker layer via
            // LayerID, then is saved and added as the marker's own object.
            var polyline = markedEntity.GetBoundingLine2d();
            polyline.Format = _Format;
            polyline.LayerID = this.GetLayer().LayerId;
            this.Save(polyline);
            Drawing.CadObjects.Add(polyline, true);
        }
    }

    /// <summary>
    /// Draws a caller-supplied CadGraphicObject as the marker; CadObject must be set before
    /// AddMarkerTo, and the marked entity itself is not read.
    /// </summary>
    [CadEntityRegistration("CadObjectMarker", _ENTITY_TYPE_NAME)]
    public class CadObjectMarkerEntity : MarkerEntity
    {
        internal const string _ENTITY_TYPE_NAME = "<CadObjectMarker>";
        [XmlIgnore]
        public CadGraphicObject CadObject { get; set; }

        [XmlIgnore]
        public CadColor Color { get; set; }

        protected override void DrawMarker(CadEntity markedEntity)
        {
            // The supplied object itself is restyled dashed with weight LW_158 in Color and moved
            // to the marker layer; because CadObject and Color are XmlIgnore, XmlSerializer does
            // not write them.
            CadGraphicObject gObject = CadObject;
            CadFormat format = new CadFormat(this.Color, CadLineTypes.DASHED, CadLineWeights.LW_158);
            gObject.Format = format;
            gObject.LayerID = this.GetLayer().LayerId;
            this.Save(gObject);
            Drawing.CadObjects.Add(gObject, true);
        }
    }

    /// <summary>
    /// Frames the marked entity's CAD object with its bounding box, drawn as a cyan dash-dot
    /// polyline.
    /// </summary>
    [CadEntityRegistration("HighlightMarker", EntityTypeName)]
    public class HighlightMarkerEntity : MarkerEntity
    {

        internal const string EntityTypeName = "<HighlightMarker>";
        protected override void DrawMarker(CadEntity relatedEntity)
        {
            var poly = relatedEntity.GetCadObject().GetBoundingBox().AsPolyLine();
            poly.Layer = this.GetLayer();
            poly.Format = new CadFormat(CadColors.Cyan, CadLineTypes.DASHDOT, CadLineWeights.LW_100);
            this.Save(poly);
            Drawing.CadObjects.Add(poly, true);
        }
    }
}
