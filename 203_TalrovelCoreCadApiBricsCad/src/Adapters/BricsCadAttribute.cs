/*
 * Adapts attribute definitions by reusing the text adapter and reporting itself as
 * CadObjectType.Attribute. Going to BricsCAD, the scaled position and height are written, rotation
 * is converted from degrees to radians, text and tag are copied, the text style is looked up by
 * name, and the alignment modes are set before the alignment point. Coming back, text, tag, style,
 * justification, position, height and rotation are read from the entity. Position and height are
 * then divided by ScaleFactor before being assigned.
 */
using System;
using Teigha.DatabaseServices;
using Bricscad.Runtime;
using Teigha.Geometry;
using BricscadApp;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Represents a Bricscad implementation of the Attribute adapter.
    /// </summary>
    public class BricsCadAttribute : BricsCadText
    {
        public BricsCadAttribute(Bricscad.ApplicationServices.Document document)
            : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Attribute;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            return new AttributeDefinition();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadAttribute();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadAttribute cadAttribute = cadGraphicObject as CadAttribute;

            if (cadAttribute == null)
                return;

            AttributeDefinition bricsCadAttribute = entity as AttributeDefinition;

            if (bricsCadAttribute == null)
                return;

            cadAttribute.InitScaleData();
            cadAttribute.MultiplyScaleData(ScaleFactor);

            bricsCadAttribute.Position = cadAttribute._scaleData._position;
            bricsCadAttribute.Height = cadAttribute._scaleData._height;
            // The CAD API side keeps rotation in degrees and the entity uses radians, so 90
            // becomes about 1.5708.
            bricsCadAttribute.Rotation = CadMath.DegToRad(cadAttribute.Rotation);
            bricsCadAttribute.TextString = cadAttribute.Text;
            bricsCadAttribute.Tag = cadAttribute.TagText;

            // The table is opened only to look up the style. If StyleID is not in it, the entity
            // keeps the style id it already has.
            using (TextStyleTable table = (TextStyleTable)transaction.GetObject(Document.Database.TextStyleTableId, OpenMode.ForRead))
            {
                string nameDesired = cadAttribute.Style.StyleID;

                if (table.Has(cadAttribute.Style.StyleID))
                {
                    ObjectId id = table[nameDesired];

                    // The id is only written when it differs, which avoids a needless change to
                    // the entity.
                    if (bricsCadAttribute.TextStyleId != id)
                        bricsCadAttribute.TextStyleId = id;
                }

                AssignAlignmentToBricsCadEntity(bricsCadAttribute, cadAttribute.HorizontalAlignment, cadAttribute.VerticalAlignment);  // HorizontalMode & VerticalMode must be set before the alignment point!

                // The alignment point gets the same scaled position as Position, and only after
                // the alignment modes have been set above.
                bricsCadAttribute.AlignmentPoint = cadAttribute._scaleData._position;
            }
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Teigha.DatabaseServices.Entity entity, Teigha.DatabaseServices.Transaction transaction)
        {
            CadAttribute cadAttribute = cadGraphicObject as CadAttribute;

            if (cadAttribute == null)
                return;

            AttributeDefinition bricsCadAttribute = entity as AttributeDefinition;

            if (bricsCadAttribute == null)
                return;

            cadAttribute.Text = bricsCadAttribute.TextString;
            cadAttribute.TagText = bricsCadAttribute.Tag;

            // The style record is opened through the entity's TextStyleId, and its font typeface
            // and text size build the CadTextStyle.
            using (TextStyleTableRecord record = (TextStyleTableRecord)transaction.GetObject(bricsCadAttribute.TextStyleId, OpenMode.ForRead))
            {
                if (record != null)  // Possibly some unsupported font (BricsCad MIDM font for example).
                    cadAttribute.Style = new CadTextStyle(bricsCadAttribute.TextStyleName, record.Font.TypeFace) { Height = record.TextSize };
            }

            // Alignment is recovered from the entity's Justify value rather than from separate
            // horizontal and vertical modes.
            AssignAlignmentToCadApiObject(cadAttribute, bricsCadAttribute.Justify);

            cadAttribute._scaleData._position = bricsCadAttribute.Position;
            cadAttribute._scaleData._height = bricsCadAttribute.Height;
            // Rotation is converted straight back to degrees and is not scaled, while position and
            // height go through DivideScaleData.
            cadAttribute.Rotation = CadMath.RadToDeg(bricsCadAttribute.Rotation);
            cadAttribute.DivideScaleData(ScaleFactor);
            cadAttribute.AssignScaleData();
        }
    }
}
